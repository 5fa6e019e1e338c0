namespace JalsaTia.Scripts
{
    /// <summary>
    /// Base of the checks answered with the glasses' remote: the keyboard's arrow keys answer as
    /// the remote's arrow keys do (BInputConfig.GetOrientation: left 4, right 3, up 2, down 1).
    /// </summary>
    public abstract class AdjustCheckBaseView : TypeBaseView
    {
        public override void ResponseLeft()
        {
            base.ResponseLeft();
            OnChangeResultByKeyCode(BInputConfig.GetOrientation(BInputConfig.STATE_KEY_LEFT));
        }

        public override void ResponseRight()
        {
            base.ResponseRight();
            OnChangeResultByKeyCode(BInputConfig.GetOrientation(BInputConfig.STATE_KEY_RIGHT));
        }

        public override void ResponseUp()
        {
            base.ResponseUp();
            OnChangeResultByKeyCode(BInputConfig.GetOrientation(BInputConfig.STATE_KEY_UP));
        }

        public override void ResponseDown()
        {
            base.ResponseDown();
            OnChangeResultByKeyCode(BInputConfig.GetOrientation(BInputConfig.STATE_KEY_DOWN));
        }
    }
}
