using System.IO;
using ClinicServerStub;
using JalsaTia.Scripts;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartShowsTheNetworkTipAndRetryEntersTheGameAtTheLoginPanel()
    {
        int httpPort = Play.FreePort();
        // The installed config, encrypted as VersionCtr reads it, pointing at this test's ports.
        Play.WriteConfig(httpPort, Play.FreePort());

        Player.Reset();
        var http = new HttpEndpoint(httpPort, "StreamingAssets/Configuration.scf", TextWriter.Null);
        try
        {
            new GameObject("GameControl").AddComponent<GameControl>();
            // No config server yet: the version check offers retry or quit.
            Assert.True(Play.Until(() => Player.Command("show UpdateTipView").Contains("当前网络异常")));
            Assert.False(UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_LOGIN_VIEW));

            // Started only after the tip is shown, so the login panel can be reached only through
            // the retry click below.
            http.Start();
            // The click command is expected to answer with an empty string; any other text fails
            // the test here.
            Assert.Equal("", Player.Command("click UpdateTipView/UpdateTipPanel(Clone)/SureBtn"));
            Assert.True(Play.Until(() => UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_LOGIN_VIEW)));
            Assert.Equal("127.0.0.1", GameConfig.SERVER_IP);
            Assert.Equal("1.0.0", GameConfig.GetAPKVersion());
            Assert.Contains("LoginBtn [button]", Player.Command("show Canvas"));
        }
        finally
        {
            // This runs even when an assert fails, so the port is stopped and the shared instances
            // are disposed.
            http.Stop();
            LoggerTool.Close();
            UILogicController.Instance.Dispose();
            NetWorkManager.Instance.Dispose();
        }
    }
}
