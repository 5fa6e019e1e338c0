/*
 * Links the user-main panel to two event buses: open, close and refresh commands come through
 * PanelEventsCenter, and server replies come through VREvent. Init and Remove pair the panel
 * commands and the visit-sys upload signal, while InitEvent and RemoveEvent pair the user-list,
 * delete and import replies, each Regist matched by a Remove with the same handler. Active shows
 * PANEL_USERMAIN_VIEW and keeps the result in mView, which every view handler checks for null and
 * then casts to UserMainView.
 */
using IxriTro.Account;

namespace JalsaTia.Scripts
{
    public class UserMainLogic : BasePanelLogic
    {
        public static E_LogicSceneType LogicType
        {
            get { return E_LogicSceneType.UserManager; }
        }

        public UserMainLogic() : base(E_LogicName.UserMainLogic)
        {
        }

        public override void Active()
        {
            base.Active();
            mView = UIPanelManager.ShowPanel(this, "PANEL_USERMAIN_VIEW", null, null);
        }

        public override void Init()
        {
            base.Init();
            PanelEventsCenter.sNotifier.Regist("PANEL_USERMAIN_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Regist("PANEL_USERMAIN_CLOSE", OnClose);
            PanelEventsCenter.sNotifier.Regist("PANEL_USERMAIN_REFRESH", OnRefresh);
            VREvent.sPipe.Regist("TCP_RETURN_VISITSYS_UP_COMPLETE", OnReturnVisitsysUpSucc);

        }

        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove("PANEL_USERMAIN_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Remove("PANEL_USERMAIN_CLOSE", OnClose);
            PanelEventsCenter.sNotifier.Remove("PANEL_USERMAIN_REFRESH", OnRefresh);
            VREvent.sPipe.Remove("TCP_RETURN_VISITSYS_UP_COMPLETE", OnReturnVisitsysUpSucc);

        }
        public override void InitEvent()
        {
            base.InitEvent();

            VREvent.sPipe.Regist("TCP_USER_LIST_COMPLETE", OnUserListComplete);
            VREvent.sPipe.Regist("TCP_USER_DELETE_COMPLETE", OnUserDelComplete);
            // An import reply reuses OnRefresh, so the list reloads the same way as after an
            // explicit refresh command.
            VREvent.sPipe.Regist("TCP_USER_IMPORT_COMPLETE", OnRefresh);
        }

        public override void RemoveEvent()
        {
            base.RemoveEvent();

            VREvent.sPipe.Remove("TCP_USER_LIST_COMPLETE", OnUserListComplete);
            VREvent.sPipe.Remove("TCP_USER_DELETE_COMPLETE", OnUserDelComplete);
            VREvent.sPipe.Remove("TCP_USER_IMPORT_COMPLETE", OnRefresh);
        }

        /// <summary>
        /// The reply's param is cast with "as", so a param of any other type reaches RefreshList as
        /// null.
        /// </summary>
        private void OnUserListComplete(ref EventArguments ea)
        {
            if (mView != null)
            {
                (mView as UserMainView).RefreshList(ea.param as UserListSuc);
            }
        }

        private void OnReturnVisitsysUpSucc(ref EventArguments ea)
        {
            if (mView != null)
            {
                (mView as UserMainView).RefreshView();
            }
        }

        private void OnUserDelComplete(ref EventArguments ea)
        {
        }

        private void OnOpen(ref EventArguments e)
        {
            Active();
        }

        private void OnClose(ref EventArguments e)
        {
            UIPanelManager.HidePanel(mView, true);
        }
        private void OnRefresh(ref EventArguments ea)
        {
            if (mView != null)
            {
                (mView as UserMainView).RefreshView();
            }
        }
    }
}
