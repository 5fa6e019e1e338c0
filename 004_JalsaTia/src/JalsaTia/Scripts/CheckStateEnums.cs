namespace JalsaTia.Scripts
{
    /// <summary>The accommodation checks by their check type (CurrentCheckArg.Checktype).</summary>
    public enum CheckTypeEnum
    {
        CHECK_LEFT = SubCheckEnum.CHECK_ADJUST_LEFT,
        CHECK_RIGHT = SubCheckEnum.CHECK_ADJUST_RIGHT,
        CHECK_CONTINUOUS = SubCheckEnum.CHECK_ADJUST_BOTH,
    }

    /// <summary>The lens the glasses hold before the eye (TypeBaseView.GlassState).</summary>
    public enum E_CHECK_TEST_STATE
    {
        E_NEGGLASSSTATE = 1,
    }

    /// <summary>The states of a check on the glasses (TypeBaseView.OnChangeRunningState).</summary>
    public enum E_CHECK_RUNNING_STATE
    {
        E_STOP = 0,
        E_RUNNING = 1,
        E_OVER = 2,
    }
}
