using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using ClinicServerStub;
using GlobalFunction;
using IxriTro.Account;
using JalsaTia.Scripts;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

// The program's state is global (singletons, the engine's scene): tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    /// <summary>Runs frames of the engine stand-in until done() or the seconds pass.</summary>
    public static bool Until(Func<bool> done, double seconds = 10)
    {
        var clock = Stopwatch.StartNew();
        while (clock.Elapsed.TotalSeconds < seconds)
        {
            Player.Frame();
            if (done())
            {
                return true;
            }
            Thread.Sleep(5);
        }
        return false;
    }

    /// <summary>Runs frames and ticks GTimer (what GameControl does each frame) until done() or the seconds pass.</summary>
    public static bool Pump(Func<bool> done, double seconds = 10)
    {
        return Until(() =>
        {
            GTimer.Update(0.02f);
            return done();
        }, seconds);
    }

    public static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>The server stand-in's data file.</summary>
    public static string ServerData => File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json"));

    /// <summary>A clinic server stand-in started on a free port, with the data file (changed by data).</summary>
    public static ClinicServer StartServer(Action<JObject> data = null, TextWriter log = null)
    {
        var json = JObject.Parse(ServerData);
        data?.Invoke(json);
        var server = new ClinicServer(0, "doctor", "123456", json.ToString(), log ?? TextWriter.Null) { HeartbeatDelay = TimeSpan.FromSeconds(0.5) };
        server.Start();
        return server;
    }

    /// <summary>Requests of that id the server has handled.</summary>
    public static int Requests(this ClinicServer server, ushort cmd)
    {
        lock (server.RequestLog)
        {
            return server.RequestLog.Count(r => r.Cmd == cmd);
        }
    }

    /// <summary>
    /// Drops the requests that the link keeps to send again after the next login: an earlier
    /// test's, left unanswered or answered before the thread that sent them recorded them (the
    /// upload threads send too), or still queued when its link closed, which the next login would
    /// send to this test's server.
    /// </summary>
    public static void ForgetRequests()
    {
        var kept = typeof(NetWorkManager).GetField("mDictReqBufferInfo", BindingFlags.NonPublic | BindingFlags.Instance);
        ((IDictionary)kept.GetValue(NetWorkManager.Instance)).Clear();
        var unsent = typeof(NetWorkManager).GetField("mUnsentReqInfo", BindingFlags.NonPublic | BindingFlags.Instance);
        ((IList)unsent.GetValue(NetWorkManager.Instance)).Clear();
    }

    /// <summary>
    /// Points the program's link at the server, as LoadDll does from the config, and connects it;
    /// wait runs the caller's frames or ticks.
    /// </summary>
    public static void Connect(ClinicServer server, Func<Func<bool>, bool> wait)
    {
        GameConfig.SERVER_IP = "127.0.0.1";
        GameConfig.SERVER_PORT = server.Port;
        GameConfig.SetAPKVersion("1.0.0");
        ClientProxy.Instance.Init();
        NetWorkManager.Instance.Dispose();
        ForgetRequests();
        NetWorkManager.Instance.LoginServer();
        // An operator logged in by an earlier test logs in again on connecting: that is let finish.
        Assert.True(wait(() => NetWorkManager.Instance.NetState == NETSTATE.CONNECTED && !NetWorkManager.Instance.IsRequesting));
    }

    /// <summary>
    /// Sends LoginReq as AutoReconnect builds it, without the login panel, and waits (wait runs the
    /// caller's frames or ticks) for the end of the login or a tip that refuses it; true once logged in.
    /// </summary>
    public static bool SendLogin(string password, Func<Func<bool>, bool> wait)
    {
        bool complete = false, tip = false;
        Notifier.Eventhandler onComplete = (ref EventArguments e) => complete = true;
        Notifier.Eventhandler onTip = (ref EventArguments e) => tip = true;
        VREvent.sPipe.Regist(VREvent.TCP_LOGIN_COMPLETE, onComplete);
        PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_TIP_OPEN, onTip);
        try
        {
            NetWorkManager.Instance.SendCmd(10001, 20002, new LoginReq { Account = "doctor", Password = password, DeviceInf = GameTool.GetDeviceInfo(), Versionstr = "1.0.0" });
            wait(() => complete || tip);
        }
        finally
        {
            VREvent.sPipe.Remove(VREvent.TCP_LOGIN_COMPLETE, onComplete);
            PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_TIP_OPEN, onTip);
        }
        return complete;
    }

    /// <summary>
    /// The installed config, encrypted as VersionCtr reads it: its own address on httpPort, the
    /// clinic server on serverPort, and the settings given (more members of its "Config").
    /// </summary>
    public static void WriteConfig(int httpPort, int serverPort, string settings = null)
    {
        Directory.CreateDirectory("StreamingAssets");
        string config = "{\"Url\":\"http://127.0.0.1:" + httpPort + "/Configuration.scf\",\"Version\":1,"
            + "\"Config\":{\"Apk\":{\"AppVersionCode\":\"1.0.0\"},\"Server\":{\"IP\":\"127.0.0.1\",\"Port\":" + serverPort + "}"
            + (settings == null ? "" : "," + settings) + "}}";
        File.WriteAllBytes("StreamingAssets/Configuration.scf", FileCryptoTool.EncryptBytes(Encoding.UTF8.GetBytes(config)));
    }
}

/// <summary>
/// The program against a clinic server stand-in of its own, logged in from the login panel:
/// started as its host starts it (Start: GameControl, the installed config served over HTTP) or
/// entered as LoadDll enters it (Enter: GTimer ticked by the waits). It keeps the tips the program
/// shows; Dispose closes what the program opened and forgets the operator.
/// </summary>
public class ClinicSession : IDisposable
{
    public ClinicServer Server { get; private set; }
    public readonly int HttpPort = Play.FreePort();
    public readonly List<TipPanelParam> Tips = new List<TipPanelParam>();
    private readonly StringWriter mServerLog = new StringWriter();
    private readonly Notifier.Eventhandler mOnTip;
    private HttpEndpoint mHttp;
    private bool mPumped;

    public ClinicSession()
    {
        mOnTip = (ref EventArguments e) => Tips.Add(e.param as TipPanelParam);
    }

    /// <summary>The settings of the SFTP server of the case images, on that port.</summary>
    public static string AfterSales(int port)
    {
        return "\"AfterSales\":{\"IP\":\"127.0.0.1\",\"Port\":" + port + ",\"User\":\"jalsatia\",\"Password\":\"jalsatia\",\"RootPath\":\"cases/\"}";
    }

    /// <summary>Starts the server with the data file (changed by data), after dropping what earlier tests left.</summary>
    private void Serve(Action<JObject> data)
    {
        // Their logics, panels and link, and their operator, who would log in again on connecting.
        UILogicController.Instance.Dispose();
        UIPanelManager.Dispose();
        FoundationConfig.SetIsConnectedIn(false);
        NetWorkManager.Instance.Dispose();
        Play.ForgetRequests();
        SQSingleton<UserManager>.CleanInstance();
        Player.Reset();
        Server = Play.StartServer(data, mServerLog);
        PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_TIP_OPEN, mOnTip);
    }

    /// <summary>Starts the program from its first scene with the installed config (settings: more members of its "Config") and waits for the login panel, connected.</summary>
    public void Start(Action<JObject> data = null, string settings = null)
    {
        Serve(data);
        Play.WriteConfig(HttpPort, Server.Port, settings);
        mHttp = new HttpEndpoint(HttpPort, "StreamingAssets/Configuration.scf", TextWriter.Null);
        mHttp.Start();
        new GameObject("GameControl").AddComponent<GameControl>();
        AtLogin();
    }

    /// <summary>Enters the program as LoadDll enters it, with the server's address as the config gives it, and waits for the login panel, connected.</summary>
    public void Enter(Action<JObject> data = null)
    {
        mPumped = true;
        Serve(data);
        UICanvasManager.Instance.GetUICanvas();
        UIPanelManager.Init();
        UILogicController.Instance.Init(E_LogicSceneType.All);
        Play.Connect(Server, done => Wait(done));
        PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_LOGIN_VIEW_OPEN);
        AtLogin();
    }

    private void AtLogin()
    {
        Assert.True(Wait(() => UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_LOGIN_VIEW)
            && NetWorkManager.Instance.NetState == NETSTATE.CONNECTED && !NetWorkManager.Instance.IsRequesting));
    }

    /// <summary>
    /// Logs in from the login panel and waits for the server's answer: true once the menu shows
    /// the patient list it asked for, false when the login panel stays.
    /// </summary>
    public bool LogIn(string password = "123456")
    {
        int logins = Requests(10001), lists = Requests(10021);
        Do("type Account doctor", "type Password " + password, "click LoginBtn");
        Assert.True(Wait(() => Requests(10001) > logins && !NetWorkManager.Instance.IsRequesting
            && (UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_LOGIN_VIEW) || UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_USERMAIN_VIEW) && Requests(10021) > lists)));
        Wait(() => false, 0.2);
        return UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_USERMAIN_VIEW);
    }

    /// <summary>Runs frames, and ticks GTimer where no GameControl does, until done() or the seconds pass.</summary>
    public bool Wait(Func<bool> done, double seconds = 20)
    {
        return mPumped ? Play.Pump(done, seconds) : Play.Until(done, seconds);
    }

    /// <summary>Waits until the server has answered every request sent so far.</summary>
    public void Settle()
    {
        Assert.True(Wait(() => !NetWorkManager.Instance.IsRequesting));
        Wait(() => false, 0.2);
    }

    /// <summary>Runs a command that sends a request and waits until its reply has been handled.</summary>
    public void Send(string command, ushort cmd)
    {
        int before = Requests(cmd);
        Do(command);
        Assert.True(Wait(() => Requests(cmd) > before && !NetWorkManager.Instance.IsRequesting));
        Wait(() => false, 0.1);
    }

    /// <summary>Requests of that id the server has handled.</summary>
    public int Requests(ushort cmd)
    {
        return Server.Requests(cmd);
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

    /// <summary>The texts of the tips shown so far.</summary>
    public List<string> TipTexts => Tips.Select(t => t?.Content).ToList();

    /// <summary>Runs the user's commands, each of which must be taken without a complaint (no missing object, nothing inactive).</summary>
    public static void Do(params string[] commands)
    {
        foreach (var command in commands)
        {
            Assert.Equal("", Player.Command(command));
        }
    }

    public static string Show(string path)
    {
        return Player.Command("show " + (path.Contains(" ") && !path.StartsWith("\"") ? "\"" + path + "\"" : path));
    }

    /// <summary>Runs frames until the objects under path show the text.</summary>
    public static bool Shows(string path, string text)
    {
        return Play.Until(() => Show(path).Contains(text), 20);
    }

    public static bool Opens(string panelName)
    {
        return Play.Until(() => UIPanelManager.IsOpen(panelName), 20);
    }

    /// <summary>Confirms the tip on top and returns its text.</summary>
    public string ConfirmTip()
    {
        Assert.True(Wait(() => Show("TopCanvas").Contains("SureBtn")));
        string tip = Show("TipPanel(Clone)/Content");
        Do("click TipPanel(Clone)/SureBtn");
        return tip;
    }

    /// <summary>Waits for the tip with that text and closes it with its sure button.</summary>
    public void ConfirmTip(string text)
    {
        Assert.True(Wait(() => Show("TipPanel(Clone)/Content").Contains(text)), Show("TipPanel(Clone)"));
        Do("click TipPanel(Clone)/SureBtn");
    }

    public virtual void Dispose()
    {
        if (Server != null)
        {
            // The link keeps a request still unanswered to send it again after the next login,
            // which would be the next test's: its reply is taken first.
            Wait(() => !NetWorkManager.Instance.IsRequesting, 5);
        }
        PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_TIP_OPEN, mOnTip);
        mHttp?.Stop();
        LoggerTool.Close();
        UILogicController.Instance.Dispose();
        UIPanelManager.Dispose();
        FoundationConfig.SetIsConnectedIn(false);
        NetWorkManager.Instance.Dispose();
        Server?.Stop();
        SQSingleton<UserManager>.CleanInstance();
        Player.Reset();
    }
}

/// <summary>The speech evaluation's stand-in (IseEndpoint) on a free port, with ISEConfig.URL pointing at it until Dispose.</summary>
sealed class IseService : IDisposable
{
    public readonly IseEndpoint Endpoint = new IseEndpoint(0, ISEConfig.APIKey, ISEConfig.APISecret, TextWriter.Null);
    private readonly string mUrl = ISEConfig.URL;

    public IseService()
    {
        Endpoint.Start();
        ISEConfig.URL = "ws://127.0.0.1:" + Endpoint.Port + "/v2/open-ise";
    }

    public void Dispose()
    {
        Endpoint.Stop();
        ISEConfig.URL = mUrl;
    }
}
