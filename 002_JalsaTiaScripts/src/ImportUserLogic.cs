
/*
 * Controls the user-import panel: it opens the panel on an open notification, destroys it on a
 * close notification and forwards network results to the view. Search results go to RefreshList,
 * and a finished import makes the view request the current page again. Init and Remove pair the
 * notifier subscriptions, and InitEvent and RemoveEvent pair the network-event subscriptions, so
 * each Regist has a matching Remove.
 */
namespace JalsaTia.Scripts
{
    public class ImportUserLogic : BasePanelLogic
    {
        private ImportUserView mImportUserView;
        public static E_LogicSceneType LogicType
        {
            get
            {
                return E_LogicSceneType.REMOTE;
            }
        }

        public ImportUserLogic() :
            base(E_LogicName.ImportUserLogic)
        {

        }
        public override void Active()
        {
            base.Active();
            // mImportUserView must be set before a search or import result arrives, because both
            // handlers call into it directly.
            this.mView = UIPanelManager.ShowPanel(this, ImportUserView.PanelName);
            this.mImportUserView = this.mView as ImportUserView;
        }
        public override void Init()
        {
            base.Init();
            PanelEventsCenter.sNotifier.Regist("PANEL_IMPORT_USER_VIEW_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Regist("PANEL_IMPORT_USER_VIEW_CLOSE", OnClose);
        }
        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove("PANEL_IMPORT_USER_VIEW_OPEN", OnOpen);
            PanelEventsCenter.sNotifier.Remove("PANEL_IMPORT_USER_VIEW_CLOSE", OnClose);
        }

        public override void InitEvent()
        {
            base.InitEvent();
            VREvent.sPipe.Regist("TCP_USER_SEARCH_COMPLETE", OnUserSearchComplete);
            VREvent.sPipe.Regist("TCP_USER_IMPORT_COMPLETE", OnUserImportComplete);
        }

        public override void RemoveEvent()
        {
            base.RemoveEvent();
            VREvent.sPipe.Remove("TCP_USER_SEARCH_COMPLETE", OnUserSearchComplete);
            VREvent.sPipe.Remove("TCP_USER_IMPORT_COMPLETE", OnUserImportComplete);
        }

        private void OnUserSearchComplete(ref EventArguments ea)
        {
            // The payload is cast with as, so a payload of another type reaches RefreshList as
            // null.
            mImportUserView.RefreshList(ea.param as IxriTro.Account.UserListSuc);
        }

        private void OnUserImportComplete(ref EventArguments ea)
        {
            // RefreshView requests the current page again, so the list reflects the import.
            mImportUserView.RefreshView();
        }

        private void OnOpen(ref EventArguments e)
        {
            this.Active();
        }

        private void OnClose(ref EventArguments e)
        {
            UIPanelManager.DestroyPanel(this.mView);
        }
    }
}
