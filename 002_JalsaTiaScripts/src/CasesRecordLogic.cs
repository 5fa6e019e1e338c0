/*
 * Drives the case record panel. An open notification carries a UserItemSuc, which is stored and
 * passed to the panel as its parameter when Active shows it. The event for a finished image-list
 * request is passed on to the view's RefreshList. The panel closes on its own close notification
 * or on a personal-center close, and in either case it is destroyed only while it is the topmost
 * panel on show.
 */
using JalsaTia.Scripts;
using IxriTro.Account;
using IxriTro.Record;

namespace JalsaTia.Scripts
{
    public class CasesRecordLogic : BasePanelLogic
    {
        private CasesRecordView mCasesRecordView;
        UserItemSuc mParam;

        public CasesRecordLogic() : base(E_LogicName.CasesRecordLogic)
        {
        }

        public static E_LogicSceneType LogicType
        {
            get { return E_LogicSceneType.CasesRecordLogic; }
        }
        public override void Active()
        {
            base.Active();
            mView = UIPanelManager.ShowPanel(this, CasesRecordView.PanelName, mParam);
            mCasesRecordView = mView as CasesRecordView;
        }

        public override void Init()
        {
            base.Init();
            // Open and close listeners follow Init and Remove. A second close route, registered in
            // InitEvent, reuses the same OnClose handler.
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_CASES_RECORD_VIEW_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_CASES_RECORD_VIEW_CLOSE, OnClose);
        }
        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_CASES_RECORD_VIEW_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_CASES_RECORD_VIEW_CLOSE, OnClose);
        }
        public override void InitEvent()
        {
            base.InitEvent();
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_PERSONAL_CENTER_PAGE_CLOSE, OnClose);
            VREvent.sPipe.Regist(VREvent.TCP_PEOPLE_CASE_IMAGE_LIST_COMPLETE, OnPeopleCaseImageListComplete);
        }
        public override void RemoveEvent()
        {
            base.RemoveEvent();
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_PERSONAL_CENTER_PAGE_CLOSE, OnClose);
            VREvent.sPipe.Remove(VREvent.TCP_PEOPLE_CASE_IMAGE_LIST_COMPLETE, OnPeopleCaseImageListComplete);
        }

        private void OnPeopleCaseImageListComplete(ref EventArguments ea)
        {
            // A parameter of any other type reaches RefreshList as null.
            CheckListSuc temData = ea.param as CheckListSuc;
            mCasesRecordView.RefreshList(temData);

        }

        void OnOpen(ref EventArguments e)
        {
            // Stored before Active, because Active hands mParam to the panel.
            mParam =(e.param as UserItemSuc);
            Active();
        }
        void OnClose(ref EventArguments e)
        {
            // When another panel is on top, the close is ignored.
            if (UIPanelManager.GetFirstShowPanel() != mView)
            {
                return;
            }
            UIPanelManager.DestroyPanel(mView);
        }
    }
}
