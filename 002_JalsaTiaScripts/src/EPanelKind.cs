namespace JalsaTia.Scripts
{
    /// <summary>
    /// Panel levels by kind; TopHigh is the deepest layer that PanelLevel names (Second).
    /// </summary>
    public enum EPanelKind
    {
        TopHigh = PanelLevel.Second,
    }
}
