using IxriTro.Account;
using TMPro;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    /// <summary>The login panel: account and password fields and a login button that sends LoginReq (10001 → 20002).</summary>
    public class LoginView : BasePanelAdapter
    {
        public static string PanelName => UI_PANEL_NAME.PANEL_LOGIN_VIEW;

        private TMP_InputField mAccount;
        private TMP_InputField mPassword;
        private Button mLoginBtn;

        public LoginView()
        {
            panelType = EPanelType.Normal;
            panelLevel = 1;
            SetPanelPrefabPath(UIPanelPrefabPathConfig.UI_PANEL_LOGIN_VIEW);
        }

        public override void Init()
        {
            base.Init();
            mAccount = Root.GetChildUIScript<TMP_InputField>("Account");
            mPassword = Root.GetChildUIScript<TMP_InputField>("Password");
            mLoginBtn = Root.GetChildUIScript<Button>("LoginBtn");
        }

        public override void InitEvent()
        {
            base.InitEvent();
            mLoginBtn.onClick.AddListener(OnLoginClick);
        }

        private void OnLoginClick()
        {
            // When the network is down, the tip shows and a new connect starts, but no login is
            // sent. The user must press again once connected.
            if (!NetWorkManager.Instance.IsConnected())
            {
                CommonTools.OneBtnTip("请检查网络是否连接");
                NetWorkManager.Instance.LoginServer();
                return;
            }
            var login = new LoginReq
            {
                Account = mAccount.text,
                Password = mPassword.text,
                DeviceInf = GameTool.GetDeviceInfo(),
                Versionstr = GameConfig.GetAPKVersion(),
            };
            NetWorkManager.Instance.SendCmd(10001, 20002, login);
        }
    }
}
