/*
 * Opens and closes the case-upload panel in response to panel events and tells it when an upload
 * has completed. An open event carries either a NewCheckPeople or a CheckListItem. OnOpen stores
 * it in the matching field, and Active passes that field to UIPanelManager.ShowPanel and keeps the
 * resulting view. The open listener is registered in Init and removed in Remove, while the close
 * and upload-complete listeners are paired in InitEvent and RemoveEvent.
 */
using IxriTro.Account;
using UnityEngine;

namespace JalsaTia.Scripts
{
    public class UpCasesLogic : BasePanelLogic
    {
        private UpCasesView mUpCasesView;
        private NewCheckPeople mParam;
        private IxriTro.Record.CheckListItem mParam_New;
        /// <summary>
        /// True when the open parameter was not a NewCheckPeople, so Active passes mParam_New
        /// instead of mParam.
        /// </summary>
        private bool mIsAdd;
        public UpCasesLogic() : base(E_LogicName.UpCasesLogic) 
        {
       
        }

        public static E_LogicSceneType LogicType
        {
            get { return E_LogicSceneType.Usering; }
        }
        public override void Active()
        {
            base.Active();
            if (mIsAdd)
            {
                mView = UIPanelManager.ShowPanel(this, UpCasesView.PanelName, mParam_New);
            }
            else
            {
                mView = UIPanelManager.ShowPanel(this, UpCasesView.PanelName, mParam);
            }
            
            // Null if the shown panel is not an UpCasesView, which OnPeopleCaseImagesUpComplete
            // checks before using it.
            mUpCasesView = mView as UpCasesView;
        }
        public override void Init()
        {
            base.Init();
            PanelEventsCenter.sNotifier.Regist("PANEL_UP_CASES_VIEW_OPEN", OnOpen);
        }
        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove("PANEL_UP_CASES_VIEW_OPEN", OnOpen);
        }
        public override void InitEvent()
        {
            base.InitEvent();
            PanelEventsCenter.sNotifier.Regist("PANEL_PERSONAL_CENTER_PAGE_CLOSE", OnClose);
            VREvent.sPipe.Regist("TCP_PEOPLE_CASE_IMAGES_UP_COMPLETE", OnPeopleCaseImagesUpComplete);
    
        }
        public override void RemoveEvent()
        {
            base.RemoveEvent();
            PanelEventsCenter.sNotifier.Remove("PANEL_PERSONAL_CENTER_PAGE_CLOSE", OnClose);
            VREvent.sPipe.Remove("TCP_PEOPLE_CASE_IMAGES_UP_COMPLETE", OnPeopleCaseImagesUpComplete);
      
        }
        private void OnPeopleCaseImagesUpComplete(ref EventArguments ea)
        {
            // The view dispatches PANEL_LOADING_OPEN before uploading, so the loading panel is
            // closed here before the success result is shown.
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_LOADING_CLOSE", null);
            if (mUpCasesView != null)
                mUpCasesView.ShowUpCasesResult(true);
        }
    
        private void OnOpen(ref EventArguments e)
        {
            mParam = e.param as NewCheckPeople;
            this.mIsAdd = false;
            // If the parameter is neither type, both fields end up null and Active shows the panel
            // with a null parameter.
            if (null == mParam)
            {
                mParam_New = e.param as IxriTro.Record.CheckListItem;
                this.mIsAdd = true;

            }
            Active();
        }

        private void OnClose(ref EventArguments e)
        {
            // The panel is destroyed only when it is the one GetFirstShowPanel returns; otherwise
            // this close event is ignored here.
            if (UIPanelManager.GetFirstShowPanel() != mView)
                return;

            UIPanelManager.DestroyPanel(mView);
        }
    }
}
