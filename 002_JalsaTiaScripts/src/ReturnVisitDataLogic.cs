/*
 * Shows the return-visit data panel on its open event and destroys it on either its own close
 * event or the personal-center page close event. Active keeps a typed reference to the view, and
 * visit-list results are passed to that view's chart refresh.
 */
using IxriTro.Record;

namespace JalsaTia.Scripts
{
    public class ReturnVisitDataLogic : BasePanelLogic
    {
        /// <summary>
        /// Assigned only in Active, and OnAccessVisitsysListSucc calls into it.
        /// </summary>
        private ReturnVisitDataView mReturnVisitDataView;

        public ReturnVisitDataLogic() : base(E_LogicName.ReturnVisitDataLogic)
        {
        }

        public static E_LogicSceneType LogicType => E_LogicSceneType.HosRemote;

        public override void Active()
        {
            base.Active();
            mView = UIPanelManager.ShowPanel(this, "PANEL_RETURNVISIT_DATA_VIEW");
            mReturnVisitDataView = mView as ReturnVisitDataView;
        }

        public override void Init()
        {
            base.Init();
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_RETURNVISIT_DATA_VIEW_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_RETURNVISIT_DATA_VIEW_CLOSE, OnClose);
        }

        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_RETURNVISIT_DATA_VIEW_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_RETURNVISIT_DATA_VIEW_CLOSE, OnClose);
        }

        public override void InitEvent()
        {
            base.InitEvent();
            // OnClose is bound to two events, so closing the personal-center page also destroys
            // this panel.
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_PERSONAL_CENTER_PAGE_CLOSE, OnClose);
            VREvent.sPipe.Regist("TCP_ACCESS_VISITSYS_LIST_COMPLETE", OnAccessVisitsysListSucc);
        }

        public override void RemoveEvent()
        {
            base.RemoveEvent();
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_PERSONAL_CENTER_PAGE_CLOSE, OnClose);
            VREvent.sPipe.Remove("TCP_ACCESS_VISITSYS_LIST_COMPLETE", OnAccessVisitsysListSucc);
        }

        void OnAccessVisitsysListSucc(ref EventArguments ea)
        {
            // The payload is cast with as, so a payload that is not an AccessRecordListSuc is
            // passed on as null.
            var araAccessRecordListSuc = ea.param as AccessRecordListSuc;
            mReturnVisitDataView.RefreshChart(araAccessRecordListSuc);
        }

        void OnOpen(ref EventArguments e)
        {
            Active();
        }

        void OnClose(ref EventArguments e)
        {
            UIPanelManager.DestroyPanel(mView);
        }
    }
}
