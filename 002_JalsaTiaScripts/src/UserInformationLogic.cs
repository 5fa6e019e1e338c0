/*
 * Shows the user-information panel with the UserItemSuc carried by an open event and routes server
 * completion events into it. The open and close panel events are registered in Init and removed in
 * Remove, while the personal-center close event and all network listeners are paired in InitEvent
 * and RemoveEvent. Most handlers pass the event payload to the view to refresh either its person
 * data or its case list. A user-delete event destroys the panel and asks the user list to refresh.
 */
using IxriTro.Account;
using IxriTro.Record;

namespace JalsaTia.Scripts
{
    public class UserInformationLogic : BasePanelLogic
    {
        private UserInformationView mUserInformationView;
        private UserItemSuc mParam;
        public UserInformationLogic() : base(E_LogicName.UserInformationLogic)
        {
        }

        public static E_LogicSceneType LogicType
        {
            get { return E_LogicSceneType.Usering; }
        }
        public override void Active()
        {
            base.Active();
            // OnOpen sets mParam just before calling Active, so the view receives the user from
            // the latest open event.
            mView = UIPanelManager.ShowPanel(this, UserInformationView.PanelName, mParam);
            mUserInformationView = mView as UserInformationView;
        }
        public override void Init()
        {
            base.Init();
            PanelEventsCenter.sNotifier.Regist("PANEL_USERINFORMATION_VIEW_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Regist("PANEL_USERINFORMATION_VIEW_CLOSE", OnClose);
        }
        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove("PANEL_USERINFORMATION_VIEW_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Remove("PANEL_USERINFORMATION_VIEW_CLOSE", OnClose);
        }
        public override void InitEvent()
        {
            base.InitEvent();
            // OnClose is reached both from this event and from PANEL_USERINFORMATION_VIEW_CLOSE,
            // registered in Init; its first-shown check decides whether anything is destroyed.
            PanelEventsCenter.sNotifier.Regist("PANEL_PERSONAL_CENTER_PAGE_CLOSE", OnClose);
            VREvent.sPipe.Regist("TCP_PEOPLE_INFO_COMPLETE", this.OnPeopleInfoComplete);
            VREvent.sPipe.Regist("TCP_USER_DELETE_COMPLETE", this.OnUserDelComplete);
            VREvent.sPipe.Regist("TCP_USER_DELETE_CASE_COMPLETE", this.OnUserDelCaseComplete);
            VREvent.sPipe.Regist("TCP_PEOPLE_CASE_IMAGE_LIST_COMPLETE", this.OnPeopleCaseImageListComplete);
            // UpCasesLogic also handles this upload-complete event; here it makes the view request
            // the case list again, and a person-info change reuses the same handler.
            VREvent.sPipe.Regist("TCP_PEOPLE_CASE_IMAGES_UP_COMPLETE", this.OnPeopleCaseImagesUpComplete);
            VREvent.sPipe.Regist("TCP_PEOPLE_INFO_CHANGE_COMPLETE", this.OnPeopleCaseImagesUpComplete);
        }
        public override void RemoveEvent()
        {
            base.RemoveEvent();
            PanelEventsCenter.sNotifier.Remove("PANEL_PERSONAL_CENTER_PAGE_CLOSE",OnClose);
            VREvent.sPipe.Remove("TCP_PEOPLE_INFO_COMPLETE", this.OnPeopleInfoComplete);
            VREvent.sPipe.Remove("TCP_USER_DELETE_COMPLETE", this.OnUserDelComplete);
            VREvent.sPipe.Remove("TCP_USER_DELETE_CASE_COMPLETE", this.OnUserDelCaseComplete);
            VREvent.sPipe.Remove("TCP_PEOPLE_CASE_IMAGE_LIST_COMPLETE", this.OnPeopleCaseImageListComplete);
            VREvent.sPipe.Remove("TCP_PEOPLE_CASE_IMAGES_UP_COMPLETE", this.OnPeopleCaseImagesUpComplete);
            VREvent.sPipe.Remove("TCP_PEOPLE_INFO_CHANGE_COMPLETE", this.OnPeopleCaseImagesUpComplete);
        }
        private void OnPeopleCaseImagesUpComplete(ref EventArguments ea)
        {
            // Null-conditional call, so the event is ignored when no view is shown; the other
            // handlers call the view without this check.
            mUserInformationView?.SendCasesListReq();
        }

        private void OnPeopleInfoComplete(ref EventArguments ea)
        {
            // A payload that is not a NewCheckPeople reaches RefreshView as null.
            mUserInformationView.RefreshView(ea.param as NewCheckPeople);
        }
        private void OnPeopleCaseImageListComplete(ref EventArguments ea)
        {
            var datas = ea.param as CheckListSuc;
            mUserInformationView.RefreshList(datas);
        }
        private void OnUserDelComplete(ref EventArguments ea)
        {
            UIPanelManager.DestroyPanel(mView);
            // The deleted user's panel is destroyed first, then PANEL_USERMAIN_REFRESH is
            // dispatched so the user list can update.
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_USERMAIN_REFRESH", null);
        }
        private void OnUserDelCaseComplete(ref EventArguments ea)
        {
            // After a case is deleted, the view refreshes through its parameterless overload.
            mUserInformationView.RefreshView();
        }
        private void OnOpen(ref EventArguments e)
        {
            mParam = e.param as UserItemSuc;
            Active();
        }

        private void OnClose(ref EventArguments e)
        {
            // Only the panel GetFirstShowPanel returns is destroyed, so a close event while
            // another panel is first leaves this one open.
            if (UIPanelManager.GetFirstShowPanel() != mView)
                return;

            UIPanelManager.DestroyPanel(mView);
        }

     
    }
}
