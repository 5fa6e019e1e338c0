namespace JalsaTia.Scripts
{
    /// <summary>Opens the tip dialog on PANEL_TIP_OPEN (with a TipPanelParam) above the other panels, and hides it on PANEL_TIP_CLOSE.</summary>
    public class TipPanelLogic : BasePanelLogic
    {
        private TipPanelParam mParam;

        public TipPanelLogic() : base(E_LogicName.TipPanelLogic) { }

        public override void Active()
        {
            base.Active();
            mView = UIPanelManager.PopTopPanel(this, TipPanelView.PanelName, mParam);
        }

        public override void Init()
        {
            base.Init();
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_TIP_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_TIP_CLOSE, OnClose);
        }

        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_TIP_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_TIP_CLOSE, OnClose);
        }

        private void OnOpen(ref EventArguments e)
        {
            // TipPanelView reads Title and the other fields from this, so the opener must send a
            // TipPanelParam, e.g. TipPanelParam.Get().Init(...).
            mParam = e.param as TipPanelParam;
            Active();
        }

        private void OnClose(ref EventArguments e)
        {
            // Only hides the tip. The view is kept and shows the new param on the next open; its
            // own buttons also hide it.
            UIPanelManager.HidePanel(mView);
        }
    }
}
