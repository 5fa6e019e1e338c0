/*
 * Opens and closes the panel for adding or editing a person, and finishes that flow when
 * completion events arrive. Init registers the open and close commands, and Remove removes them.
 * InitEvent registers a personal-center close and two TCP completion events, and RemoveEvent
 * removes them. OnOpen stores the NewCheckPeople param and calls Active, which shows the view with
 * that param. Either completion closes the loading panel, destroys the view and refreshes the user
 * main panel. An info change also sends a request for the edited person.
 */
using IxriTro.Account;
using System.Collections.Generic;
using UnityEngine;

namespace JalsaTia.Scripts
{
    public class CreateUserLogic : BasePanelLogic
    {
        public static E_LogicSceneType LogicType
        {
            get { return E_LogicSceneType.PAGE; }
        }

        /// <summary>
        /// The shown panel cast to its concrete type. It is reassigned on every Active.
        /// </summary>
        private CreateUserView mCreateUserView;
        /// <summary>
        /// The param from the last OnOpen. It is passed to the view and later identifies the person
        /// after an info change.
        /// </summary>
        private NewCheckPeople mParam;

        public CreateUserLogic() : base(E_LogicName.CreateUserLogic)
        {
        }

        public override void Active()
        {
            base.Active();
            // Active runs from OnOpen after mParam is stored, so the view gets the current param.
            mView = UIPanelManager.ShowPanel(this, "PANEL_USERADDPARAME_VIEW", mParam);
            mCreateUserView = mView as CreateUserView;
        }

        public override void Init()
        {
            base.Init();
            PanelEventsCenter.sNotifier.Regist("PANEL_ADD_USER_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Regist("PANEL_ADD_USER_CLOSE", OnClose);
        }

        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove("PANEL_ADD_USER_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Remove("PANEL_ADD_USER_CLOSE", OnClose);
        }

        public override void InitEvent()
        {
            base.InitEvent();
            PanelEventsCenter.sNotifier.Regist("PANEL_PERSONAL_CENTER_PAGE_CLOSE", OnClose);
            VREvent.sPipe.Regist("TCP_PEOPLE_INFO_CHANGE_COMPLETE", OnPeopleInfoChangeComplete);
            VREvent.sPipe.Regist("TCP_NEW_CHECK_PEOPLE_COMPLETE", OnNewCheckPeopleComplete);
        }

        public override void RemoveEvent()
        {
            base.RemoveEvent();
            PanelEventsCenter.sNotifier.Remove("PANEL_PERSONAL_CENTER_PAGE_CLOSE", OnClose);
            VREvent.sPipe.Remove("TCP_PEOPLE_INFO_CHANGE_COMPLETE", OnPeopleInfoChangeComplete);
            VREvent.sPipe.Remove("TCP_NEW_CHECK_PEOPLE_COMPLETE", OnNewCheckPeopleComplete);
        }

        private void OnNewCheckPeopleComplete(ref EventArguments ea)
        {
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_LOADING_CLOSE");
            UIPanelManager.DestroyPanel(mView);
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_USERMAIN_REFRESH");
        }

        private void OnPeopleInfoChangeComplete(ref EventArguments ea)
        {
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_LOADING_CLOSE");
            // The request uses the current user's ID plus the person ID and type from the last
            // OnOpen.
            UserImportItem req = new UserImportItem
            {
               Userid = SQSingleton<UserManager>.Instance.UserID,
               Peopleid = mParam.Peopleid,
               Peopletype = mParam.Peopletype
            };
            NetWorkManager.Instance.SendCmd(10071, 20071, req);
            UIPanelManager.DestroyPanel(mView);
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_USERMAIN_REFRESH");
        }

        private void OnOpen(ref EventArguments e)
        {
            mParam = e.param as NewCheckPeople;
            Active();
        }

        private void OnClose(ref EventArguments e)
        {
            // Destroys the view only when GetFirstShowPanel returns this logic's view. Otherwise a
            // close command has no effect here.
            if (UIPanelManager.GetFirstShowPanel() != this.mView)
                return;
            UIPanelManager.DestroyPanel(mView);
        }
    }
}
