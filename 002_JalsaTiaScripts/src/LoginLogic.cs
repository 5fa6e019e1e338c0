namespace JalsaTia.Scripts
{
    /// <summary>
    /// The operator's login: PANEL_LOGIN_VIEW_OPEN shows the login panel; once the server has
    /// accepted the login and sent the check permissions (TCP_LOGIN_COMPLETE), the panel closes
    /// and the menu opens on user management.
    /// </summary>
    public class LoginLogic : BasePanelLogic
    {
        public LoginLogic() : base(E_LogicName.LoginLogic) { }

        public override void Active()
        {
            base.Active();
            mView = UIPanelManager.ShowPanel(this, LoginView.PanelName);
        }

        public override void Init()
        {
            base.Init();
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_LOGIN_VIEW_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_LOGIN_VIEW_CLOSE, OnClose);
        }

        public override void Remove()
        {
            base.Remove();
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_LOGIN_VIEW_OPEN, OnOpen);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_LOGIN_VIEW_CLOSE, OnClose);
        }

        /// <summary>Listens for the login's end only while the panel is open, so a re-login after a reconnect leaves the screens as they are.</summary>
        public override void InitEvent()
        {
            base.InitEvent();
            VREvent.sPipe.Regist(VREvent.TCP_LOGIN_COMPLETE, OnLoginComplete);
        }

        public override void RemoveEvent()
        {
            base.RemoveEvent();
            VREvent.sPipe.Remove(VREvent.TCP_LOGIN_COMPLETE, OnLoginComplete);
        }

        private void OnOpen(ref EventArguments e)
        {
            Active();
        }

        private void OnClose(ref EventArguments e)
        {
            UIPanelManager.DestroyPanel(mView);
        }

        private void OnLoginComplete(ref EventArguments e)
        {
            UIPanelManager.DestroyPanel(mView);
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_MENU_VIEW_OPEN, new MenuBaseModel().Init(MenuEnum.MENU_CONTENT.USER_CONTROL));
        }
    }
}
