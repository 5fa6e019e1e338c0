namespace JalsaTia.Scripts
{
    /// <summary>
    /// Named panel levels (BasePanel.panelLevel): 1 is the fixed layer, 2 the main pages, and
    /// Hight a window over them.
    /// </summary>
    public enum EPanelLevelType
    {
        Hight = 3,
    }
}
