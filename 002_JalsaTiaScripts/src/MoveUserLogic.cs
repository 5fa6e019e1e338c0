/*
 * Controls the move-user panel, which is opened for the single user carried by the open
 * notification. OnOpen stores that user, and Active passes it to the panel; search and import
 * results go to the view as in the import flow. The panel is destroyed on its own close
 * notification. It is also destroyed on the personal-centre close notification, but only when this
 * panel is the one UIPanelManager reports as first shown.
 */
using IxriTro.Account;

namespace JalsaTia.Scripts
{
    class MoveUserLogic : BasePanelLogic
    {
        private MoveUserView mMoveUserView;
        /// <summary>
        /// The user from the latest open notification; it is null if that payload is not a
        /// UserItemSuc.
        /// </summary>
        private UserItemSuc mParam;
        public static E_LogicSceneType LogicType
        {
            get
            {
                return E_LogicSceneType.REMOTE;
            }
        }

        public MoveUserLogic() :
            base(E_LogicName.MoveUserLogic)
        {

        }
        public override void Active()
        {
            base.Active();
            this.mView = UIPanelManager.ShowPanel(this, "PANEL_MOVE_USER_VIEW", mParam);
            this.mMoveUserView = this.mView as MoveUserView;
        }
        public override void Init()
        {
            base.Init();
            PanelEventsCenter.sNotifier.Regist("PANEL_MOVE_USER_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Regist("PANEL_MOVE_USER_ClOSE", OnMoveUserClose);
        }
        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove("PANEL_MOVE_USER_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Remove("PANEL_MOVE_USER_ClOSE", OnMoveUserClose);
        }

        public override void InitEvent()
        {
            base.InitEvent();
            // This close subscription is made in InitEvent, not Init, so RemoveEvent removes it
            // along with the network-event subscriptions.
            PanelEventsCenter.sNotifier.Regist("PANEL_PERSONAL_CENTER_PAGE_CLOSE", OnClose);
            VREvent.sPipe.Regist("TCP_USER_SEARCH_COMPLETE", OnUserSearchComplete);
            VREvent.sPipe.Regist("TCP_USER_IMPORT_COMPLETE", OnUserImportComplete);
        }

        public override void RemoveEvent()
        {
            base.RemoveEvent();
            PanelEventsCenter.sNotifier.Remove("PANEL_PERSONAL_CENTER_PAGE_CLOSE", OnClose);
            VREvent.sPipe.Remove("TCP_USER_SEARCH_COMPLETE", OnUserSearchComplete);
            VREvent.sPipe.Remove("TCP_USER_IMPORT_COMPLETE", OnUserImportComplete);
        }

        private void OnUserSearchComplete(ref EventArguments ea)
        {
            mMoveUserView.RefreshList(ea.param as UserListSuc);
        }

        private void OnUserImportComplete(ref EventArguments ea)
        {
            mMoveUserView.RefreshView();
        }

        private void OnOpen(ref EventArguments e)
        {
            // mParam must be set before Active, which hands it to the new panel.
            mParam = e.param as UserItemSuc;
            this.Active();
        }

        /// <summary>
        /// The view closes itself once the second screen is open on top of it.
        /// </summary>
        private void OnMoveUserClose(ref EventArguments e)
        {
            UIPanelManager.DestroyPanel(this.mView);
        }

        private void OnClose(ref EventArguments e)
        {
            // Ignores the notification unless this logic's panel is the one GetFirstShowPanel
            // returns, so a move panel that is not first shown stays open.
            if (UIPanelManager.GetFirstShowPanel() != this.mView)
            {
                return;
            }

            UIPanelManager.DestroyPanel(this.mView);
        }
    }
}
