namespace JalsaTia.Scripts
{
    /// <summary>The accommodation checks by their check type (CurrentCheckArg.Checktype).</summary>
    public enum CheckTypeEnum
    {
        CHECK_LEFT = SubCheckEnum.CHECK_ADJUST_LEFT,
        CHECK_RIGHT = SubCheckEnum.CHECK_ADJUST_RIGHT,
        CHECK_CONTINUOUS = SubCheckEnum.CHECK_ADJUST_BOTH,
    }

    /// <summary>
    /// The glasses' lens state (TypeBaseView.GlassState): 1 while the negative lens is before the
    /// eye (counted as a negative answer), 2 while the positive one is, after which the negative
    /// lens is tested.
    /// </summary>
    public enum E_CHECK_TEST_STATE
    {
        E_NEGGLASSSTATE = 2,
    }

    /// <summary>The states of a check on the glasses (TypeBaseView.OnChangeRunningState).</summary>
    public enum E_CHECK_RUNNING_STATE
    {
        E_STOP = 0,
        E_RUNNING = 1,
        E_OVER = 2,
    }
}
