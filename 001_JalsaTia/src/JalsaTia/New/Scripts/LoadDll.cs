using JalsaTia.Scripts;
using UnityEngine;

namespace JalsaTia.New.Scripts
{
    /// <summary>
    /// Enters the game once the version check is done. No hot-update assembly exists here: the
    /// game's code is already loaded, so this takes the settings of the version config and starts
    /// the UI, the managers and the connection to the clinic server, then opens the login panel.
    /// </summary>
    public class LoadDll : SQSingleton<LoadDll>
    {
        public void Init()
        {
            var config = VersionCtr.Instance.APPVersionConfig.Config;
            GameConfig.SERVER_IP = config.Server.IP;
            GameConfig.SERVER_PORT = config.Server.Port;
            GameConfig.APPConfiguration = config.APPConfiguration;
            GameConfig.AfterSalesUrlConfig = config.AfterSales;
            GameConfig.BaseDataPath = Application.persistentDataPath + "/";
            GameConfig.SetAPKVersion(VersionCtr.Instance.LocalVersionConfig.Config.Apk.AppVersionCode);
            UICanvasManager.Instance.Init(EnterGame);
        }

        private void EnterGame()
        {
            UIPanelManager.Init();
            UILogicController.Instance.Init(E_LogicSceneType.All);
            GameDataManager.Instance.Init();
            BInput.Instance.Init();
            SubCheck.Instance.Init();
            SQSingleton<CheckHelpManager>.Instance.LoadText(null);
            SocketHelper.Instance.Init();
            Peripheral.Instance.Init();
            ClientProxy.Instance.Init();
            NetWorkManager.Instance.LoginServer();
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_LOGIN_VIEW_OPEN);
        }
    }
}
