using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using ClinicServerStub;
using GlobalFunction;
using IxriTro.Account;
using IxriTro.Record;
using JalsaTia.Scripts;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The program entered as LoadDll enters it and logged in through the login panel against the
/// server stand-in, with one patient of each kind of training in its list; the tests drive it with
/// the player's commands.
/// </summary>
public abstract class TrainingSession : IDisposable
{
    protected ClinicServer mServer;
    protected readonly List<TipPanelParam> mTips = new List<TipPanelParam>();
    /// <summary>Exceptions the program logged (handlers of events, replies and timers catch them).</summary>
    protected readonly List<string> mFaults = new List<string>();
    protected readonly List<string> mOpened = new List<string>();
    private readonly Notifier.Eventhandler mOnTip;
    private readonly Application.LogCallback mOnLog;

    protected TrainingSession()
    {
        mOnTip = (ref EventArguments e) => mTips.Add(e.param as TipPanelParam);
        mOnLog = (text, stack, type) =>
        {
            if (type == LogType.Exception || type == LogType.Error && text.Contains("Exception"))
            {
                lock (mFaults) mFaults.Add(text);
            }
            if (text.StartsWith("OpenURL: "))
            {
                lock (mOpened) mOpened.Add(text.Substring(9));
            }
        };
    }

    /// <summary>Starts the server with the data file (changed by edit), enters the program and logs in.</summary>
    protected void Enter(Action<JObject> edit = null)
    {
        Player.Reset();
        var data = JObject.Parse(Play.ServerData);
        edit?.Invoke(data);
        mServer = new ClinicServer(0, "doctor", "123456", data.ToString(), TextWriter.Null) { HeartbeatDelay = TimeSpan.FromSeconds(0.5) };
        mServer.Patients.Add(Patient("P1001", "张小明", 1));
        mServer.Patients.Add(Patient("P2001", "陈小华", 2));
        mServer.Patients.Add(Patient("P3001", "王小红", 3));
        mServer.Patients.Add(Patient("P4001", "赵小刚", 4));
        mServer.Patients.Add(Patient("P5001", "孙小丽", 5));
        mServer.Start();
        GameConfig.SERVER_IP = "127.0.0.1";
        GameConfig.SERVER_PORT = mServer.Port;
        GameConfig.SetAPKVersion("1.0.0");
        PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_TIP_OPEN, mOnTip);
        Application.logMessageReceivedThreaded += mOnLog;

        UICanvasManager.Instance.GetUICanvas();
        UIPanelManager.Init();
        UILogicController.Instance.Init(E_LogicSceneType.All);
        ClientProxy.Instance.Init();
        NetWorkManager.Instance.Dispose();
        NetWorkManager.Instance.LoginServer();
        PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_LOGIN_VIEW_OPEN);
        Assert.True(Pump(() => NetWorkManager.Instance.NetState == NETSTATE.CONNECTED && !NetWorkManager.Instance.IsRequesting));
        Pump(() => false, 0.2);
        // An account logged in by an earlier test logs in again on connecting.
        if (UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_LOGIN_VIEW))
        {
            Do("type Account doctor");
            Do("type Password 123456");
            Do("click LoginBtn");
        }
        Assert.True(Pump(() => UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_USERMAIN_VIEW) && !NetWorkManager.Instance.IsRequesting));
    }

    static UserItemSuc Patient(string id, string name, int type)
    {
        return new UserItemSuc { Userid = 1001, Peopleid = id, Name = name, Telphone = "1390000" + id.Substring(1), Account = "A" + id, Peopletype = type, Doctorname = "李医生" };
    }

    public virtual void Dispose()
    {
        PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_TIP_OPEN, mOnTip);
        Application.logMessageReceivedThreaded -= mOnLog;
        UILogicController.Instance.Dispose();
        UIPanelManager.Dispose();
        FoundationConfig.SetIsConnectedIn(false);
        NetWorkManager.Instance.Dispose();
        mServer?.Stop();
    }

    /// <summary>Shows the patients of a people type in the list, as the type filter does.</summary>
    protected void ListPatients(int type)
    {
        Do("pick Up/AcountTypeDropdown " + type);
        Do("click FindBt");
        Settle();
    }

    /// <summary>Runs frames and ticks GTimer (what GameControl does each frame) until done() or the seconds pass.</summary>
    protected static bool Pump(Func<bool> done, double seconds = 10)
    {
        var clock = Stopwatch.StartNew();
        while (clock.Elapsed.TotalSeconds < seconds)
        {
            Player.Frame();
            GTimer.Update(0.02f);
            if (done())
            {
                return true;
            }
            Thread.Sleep(5);
        }
        return false;
    }

    /// <summary>Runs a player command that must print nothing (no missing object, nothing inactive).</summary>
    protected static void Do(string command)
    {
        Assert.Equal("", Player.Command(command));
    }

    protected static string Show(string path)
    {
        return Player.Command("show " + path);
    }

    /// <summary>Waits until the server has answered every request sent so far.</summary>
    protected void Settle()
    {
        Assert.True(Pump(() => !NetWorkManager.Instance.IsRequesting));
        Pump(() => false, 0.2);
    }

    protected int Requests(ushort cmd)
    {
        lock (mServer.RequestLog)
        {
            return mServer.RequestLog.Count(r => r.Cmd == cmd);
        }
    }
}

public class TrainingTests : TrainingSession
{
    const string Plans = "TherapeuticSchedulePanel_new(Clone)";
    const string AddPanel = "AddProjectPanel(Clone)";

    /// <summary>The plan rows of the plan list: name, time and eye of each shown row.</summary>
    static List<string> PlanRows()
    {
        var content = GameObject.Find(Plans + "/Scroll View/Viewport/Content").transform;
        var rows = new List<string>();
        for (int i = 0; i < content.childCount; i++)
        {
            var row = content.GetChild(i).gameObject;
            if (row.activeSelf)
            {
                rows.Add(string.Join(" ", new[] { "ProjectName", "Time", "Eye" }.Select(n => row.transform.Find(n).GetComponent<TMPro.TextMeshProUGUI>().text)));
            }
        }
        return rows;
    }

    /// <summary>Clicks a button of the n-th plan row, as the operator does on that row.</summary>
    static void ClickRow(int n, string button)
    {
        var content = GameObject.Find(Plans + "/Scroll View/Viewport/Content").transform;
        content.GetChild(n).Find(button).GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
    }

    void Sure()
    {
        Do("click TipPanel(Clone)/SureBtn");
        Settle();
    }

    void OpenPlans(int type)
    {
        ListPatients(type);
        Do("click TrainProjectBtn");
        Settle();
    }

    [Fact]
    public void ClinicPlanIsAddedEditedLockedAndDeleted()
    {
        Enter();
        OpenPlans(1);
        // A new amblyopia patient has the server's default plan.
        Assert.Equal(new[] { "视觉刺激训练 10分钟 双眼", "同时视训练 15分钟 左眼" }, PlanRows());

        Do("click " + Plans + "/AddProject");
        Do("pick TrainType/Dropdown 1");
        Do("pick TrainTime/Dropdown 4");
        Do("pick TrainEye/Dropdown 1");
        Do("click " + AddPanel + "/bg/FixBtn/SureBtn");
        Settle();
        Assert.Equal("添加方案成功！！", mTips.Last().Content);
        Assert.Equal(new[] { "视觉刺激训练 10分钟 双眼", "同时视训练 15分钟 左眼", "视觉精细训练 5分钟 右眼" }, PlanRows());

        ClickRow(2, "EditBtn");
        Settle();
        Assert.Contains("TrainName \"视觉精细训练\"", Show(AddPanel));
        Do("pick TrainTime/Dropdown 19");
        Do("click " + AddPanel + "/bg/FixBtn/SureBtn");
        Settle();
        Assert.Equal("修改方案成功！！", mTips.Last().Content);
        Assert.Equal("视觉精细训练 20分钟 右眼", PlanRows()[2]);

        Do("click " + Plans + "/IsLock/yes");
        Sure();
        Assert.Equal(1, mServer.TrainingPlans["P1001"].Isclock);
        Assert.Contains("yes toggle=on", Show(Plans + "/IsLock"));

        ClickRow(0, "DeleteBtn");
        Sure();
        Assert.Equal(new[] { "同时视训练 15分钟 左眼", "视觉精细训练 20分钟 右眼" }, PlanRows());
        Assert.Empty(mFaults);
    }

    [Fact]
    public void HomePlansAreAddedAndDeletedEachByItsSortNumber()
    {
        Enter();
        // A home-edition member's row (inside its group) opens the plan list with the member.
        PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_PROJECT_LIST_VIEW_OPEN, mServer.Patients.First(p => p.Peopletype == 3));
        Settle();
        Assert.Empty(PlanRows());
        foreach (int kind in new[] { 3, 9 })
        {
            Do("click " + Plans + "/AddProject");
            Do("pick TrainType/Dropdown " + kind);
            Do("click " + AddPanel + "/bg/FixBtn/SureBtn");
            Settle();
        }
        Assert.Equal(new[] { "左眼被抑制训练", "立体视训练" }, PlanRows().Select(r => r.Split(' ')[0]));
        Assert.Equal(new[] { 1, 2 }, mServer.TrainingPlans["P3001"].Home.Select(p => p.Psort));

        ClickRow(0, "DeleteBtn");
        Sure();
        Assert.Equal(new[] { "立体视训练" }, PlanRows().Select(r => r.Split(' ')[0]));
        Assert.Empty(mFaults);
    }
}
