/*
 * Drives the panel that shows a check record's case images. An open notification carries a
 * CheckListItem, which is stored and handed to the panel as its parameter when Active shows it.
 * The panel then asks the server for the image ids, and the reply event arrives here and is passed
 * to the view's RefreshView. A personal-center close notification destroys the panel, but only
 * while it is the topmost panel on show.
 */
using JalsaTia.Scripts;
using IxriTro.Account;
using IxriTro.Record;

namespace JalsaTia.Scripts
{
    public class CasesInfoLogic : BasePanelLogic
    {
        private CasesInfoView mCasesInfoView;
        CheckListItem mParam;

        public CasesInfoLogic() : base(E_LogicName.CasesInfoLogic)
        {
        }

        public static E_LogicSceneType LogicType
        {
            get { return E_LogicSceneType.Main; }
        }
        public override void Active()
        {
            base.Active();
            mView = UIPanelManager.ShowPanel(this, CasesInfoView.PanelName, mParam);
            mCasesInfoView = mView as CasesInfoView;
        }

        public override void Init()
        {
            base.Init();
            // The open listener is tied to Init and Remove, so it stays registered while the event
            // listeners of InitEvent and RemoveEvent are added and removed.
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_CASES_INFO_VIEW_OPEN, OnOpen);
        }
        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_CASES_INFO_VIEW_OPEN, OnOpen);
        }
        public override void InitEvent()
        {
            base.InitEvent();
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_PERSONAL_CENTER_PAGE_CLOSE, OnClose);
            VREvent.sPipe.Regist(VREvent.TCP_PEOPLE_CASE_IMAGE_ID_COMPLETE, OnPeopleCaseImagesIdComplete);
        }
        public override void RemoveEvent()
        {
            base.RemoveEvent();
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_PERSONAL_CENTER_PAGE_CLOSE, OnClose);
            VREvent.sPipe.Remove(VREvent.TCP_PEOPLE_CASE_IMAGE_ID_COMPLETE, OnPeopleCaseImagesIdComplete);
        }

        private void OnPeopleCaseImagesIdComplete(ref EventArguments ea)
        {
            CaseImagesUp temData = ea.param as CaseImagesUp;
            // The reply can arrive before the panel has been shown, and in that case it is
            // dropped.
            if (mCasesInfoView != null)
            {
                mCasesInfoView.RefreshView(temData);
            }
        }

        void OnOpen(ref EventArguments e)
        {
            // A parameter of any other type becomes null, and the view then logs an error and
            // sends no request.
            mParam =(e.param as CheckListItem);
            Active();
        }
        void OnClose(ref EventArguments e)
        {
            // When another panel sits on top, this one is left in place.
            if(UIPanelManager.GetFirstShowPanel() != mView)
            {
                return;
            }
            UIPanelManager.DestroyPanel(mView);
        }
    }
}
