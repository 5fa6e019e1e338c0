namespace JalsaTia.Scripts
{
    /// <summary>
    /// Panel levels named by the views that take them.
    /// </summary>
    public static class EPanelLevel
    {
        /// <summary>
        /// The windows opened over the personal centre (log list, log entry, copyright): a second
        /// UI layer, so going back from one returns to the panel beneath.
        /// </summary>
        public const int panel_UIRoot_JinShenPingGu = PanelLevel.Second;
    }
}
