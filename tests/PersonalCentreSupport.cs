using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ClinicServerStub;
using JalsaTia.Scripts;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The program started as its host starts it (GameControl), against a server stand-in of its own,
/// with the operator logged in from the login panel.
/// </summary>
sealed class RunningClinic : IDisposable
{
    public readonly ClinicServer Server;
    private readonly StringWriter mServerLog = new StringWriter();
    private readonly HttpEndpoint mHttp;

    /// <param name="data">changes the server's data file before it starts</param>
    public RunningClinic(Action<JObject> data = null)
    {
        var json = JObject.Parse(Play.ServerData);
        data?.Invoke(json);
        Server = new ClinicServer(0, "doctor", "123456", json.ToString(), mServerLog) { HeartbeatDelay = TimeSpan.FromSeconds(0.5) };
        Server.Start();
        int httpPort = Play.FreePort();
        Directory.CreateDirectory("StreamingAssets");
        string config = "{\"Url\":\"http://127.0.0.1:" + httpPort + "/Configuration.scf\",\"Version\":1,"
            + "\"Config\":{\"Apk\":{\"AppVersionCode\":\"1.0.0\"},\"Server\":{\"IP\":\"127.0.0.1\",\"Port\":" + Server.Port + "}}}";
        File.WriteAllBytes("StreamingAssets/Configuration.scf", FileCryptoTool.EncryptBytes(Encoding.UTF8.GetBytes(config)));
        mHttp = new HttpEndpoint(httpPort, "StreamingAssets/Configuration.scf", TextWriter.Null);
        mHttp.Start();

        // No operator of an earlier test logs in again on connecting.
        SQSingleton<UserManager>.CleanInstance();
        Player.Reset();
        new GameObject("GameControl").AddComponent<GameControl>();
        Assert.True(Play.Until(() => UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_LOGIN_VIEW) && NetWorkManager.Instance.IsConnected()));
        Assert.True(LogIn("123456"));
    }

    /// <summary>Logs in from the login panel; true once the menu shows the patient list it asked for.</summary>
    public bool LogIn(string password)
    {
        Do("type Account doctor", "type Password " + password, "click LoginBtn");
        return Play.Until(() => UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_USERMAIN_VIEW) && !NetWorkManager.Instance.IsRequesting, 5);
    }

    /// <summary>Runs the user's commands, each of which must be taken without a complaint.</summary>
    public void Do(params string[] commands)
    {
        foreach (var command in commands)
        {
            Assert.Equal("", Player.Command(command));
        }
    }

    public static string Show(string path)
    {
        return Player.Command("show \"" + path + "\"");
    }

    /// <summary>Runs frames until the objects under path show the text.</summary>
    public static bool Shows(string path, string text)
    {
        return Play.Until(() => Show(path).Contains(text), 5);
    }

    public static bool Opens(string panelName)
    {
        return Play.Until(() => UIPanelManager.IsOpen(panelName), 5);
    }

    /// <summary>Waits for the tip with that text and closes it with its sure button.</summary>
    public void ConfirmTip(string text)
    {
        Assert.True(Shows("TipPanel(Clone)/Content", text), Show("TipPanel(Clone)"));
        Do("click TipPanel(Clone)/SureBtn");
    }

    public void OpenPersonalCentre()
    {
        Do("click PersonalCenterTg");
        Assert.True(Opens("PANEL_PERSONMIAN_VIEW"));
        // The totals and the order list it asks for on showing.
        Assert.True(Play.Until(() => !NetWorkManager.Instance.IsRequesting));
    }

    /// <summary>The requests the server has handled so far.</summary>
    public List<ClinicServer.LogEntry> Logged()
    {
        lock (Server.RequestLog)
        {
            return Server.RequestLog.ToList();
        }
    }

    /// <summary>The server's own log (where it writes the text messages it sends).</summary>
    public string ServerLog
    {
        get
        {
            lock (mServerLog)
            {
                return mServerLog.ToString();
            }
        }
    }

    public void Dispose()
    {
        mHttp.Stop();
        LoggerTool.Close();
        UILogicController.Instance.Dispose();
        FoundationConfig.SetIsConnectedIn(false);
        NetWorkManager.Instance.Dispose();
        Server.Stop();
        SQSingleton<UserManager>.CleanInstance();
    }
}
