namespace JalsaTia.Scripts
{
    /// <summary>
    /// Panel levels beyond those of PanelLevel, for the panels that open over a second-level one.
    /// </summary>
    public static class EPanelLevel
    {
        public const int Fourth = 4;
    }
}
