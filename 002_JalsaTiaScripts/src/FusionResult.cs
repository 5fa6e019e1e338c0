namespace JalsaTia.Scripts
{
    /// <summary>
    /// The grade of a follow check's result (FollowTheInspectionCheck.Result holds the number):
    /// 4+, 3+, 2+ (as GenSuiHTML grades 0, 1, 2), or an error.
    /// </summary>
    public enum FusionResult
    {
        FuNormal = 0,
        FuFuzzy = 1,
        FuBinoculars = 2,
        FuError = 3,
    }
}
