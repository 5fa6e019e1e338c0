using IxriTro.Check;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// Opens the check panel on PANEL_CHECK_OPEN (with the check's NextCheckArgSuc) and ticks it
    /// every frame; PANEL_CHECK_CLOSE destroys it with its screen.
    /// </summary>
    public class CheckPanelLogic : BasePanelLogic
    {
        /// <summary>
        /// A param of another type leaves this null, and the view then shows no screen and logs an
        /// error.
        /// </summary>
        private NextCheckArgSuc mCheckArg;

        public CheckPanelLogic() : base(E_LogicName.CheckPanelLogic) { }

        public override void Active()
        {
            base.Active();
            mView = UIPanelManager.ShowPanel(this, CheckPanelView.PanelName, mCheckArg);
            SetIsNeedUpdate(true);
        }

        public override void Init()
        {
            base.Init();
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_CHECK_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_CHECK_CLOSE, OnClose);
        }

        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_CHECK_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_CHECK_CLOSE, OnClose);
        }

        private void OnOpen(ref EventArguments e)
        {
            mCheckArg = e.param as NextCheckArgSuc;
            Active();
        }

        private void OnClose(ref EventArguments e)
        {
            // Close can arrive before any open, while mView is still null.
            if (mView != null)
            {
                UIPanelManager.DestroyPanel(mView);
            }
        }
    }
}
