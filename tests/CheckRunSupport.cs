using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ClinicServerStub;
using GlobalFunction;
using IxriTro.Account;
using IxriTro.Check;
using IxriTro.Record;
using JalsaTia.Scripts;
using UnityEngine;
using Xunit;

/// <summary>Ticks GTimer once a frame inside the player's frames, as GameControl does in the program.</summary>
public class TimerTicker : MonoBehaviour
{
    private void Update()
    {
        GTimer.Update(Time.deltaTime);
    }
}

/// <summary>
/// The program logged in to a server stand-in with the UI, the logics, the glasses' link
/// (GlassesRig, not connected) and the check run started, shared by the check tests; each test
/// seeds the server's check run and arguments.
/// </summary>
public class CheckRunFixture : IDisposable
{
    public const string PeopleId = "P100";
    public readonly ClinicServer Server;
    public readonly List<TipPanelParam> Tips = new List<TipPanelParam>();
    internal readonly GlassesRig Glasses;
    private readonly Notifier.Eventhandler mOnTip;

    public CheckRunFixture()
    {
        Glasses = new GlassesRig();
        Server = Play.StartServer();
        new GameObject("TimerTicker").AddComponent<TimerTicker>();
        new GameObject("Canvas").AddComponent<Canvas>();
        UICanvasManager.Instance.GetUICanvas();
        UIPanelManager.Init();
        UILogicController.Instance.Init(E_LogicSceneType.All);
        SubCheck.Instance.Init();
        mOnTip = (ref EventArguments e) => Tips.Add(e.param as TipPanelParam);
        PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_TIP_OPEN, mOnTip);
        Play.Connect(Server, done => Run(done, 30));
        Assert.True(Play.SendLogin("123456", done => Run(done, 30)));
        Assert.True(Run(() => !NetWorkManager.Instance.IsRequesting, 30));
    }

    public void Dispose()
    {
        PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_TIP_OPEN, mOnTip);
        FoundationConfig.SetIsConnectedIn(false);
        NetWorkManager.Instance.Dispose();
        Server.Stop();
        UILogicController.Instance.Dispose();
        UIPanelManager.Dispose();
        Glasses.Dispose();
    }

    /// <summary>Runs the player's frames until done() or the seconds pass.</summary>
    public static bool Run(Func<bool> done, double seconds = 10) => Play.Until(done, seconds);

    /// <summary>Runs frames for the seconds.</summary>
    public static void Wait(double seconds)
    {
        Run(() => false, seconds);
    }

    /// <summary>Seeds a run of the checks with the arguments and starts it as the 20091 reply does.</summary>
    public void StartRun(PeopleCheckArg args, params int[] checkTypes)
    {
        lock (Server.CheckRuns)
        {
            Server.CheckRuns[PeopleId] = checkTypes.Select((t, i) => new StartCheckItem { Checktype = t, IsSelected = 1, Sort = i }).ToList();
        }
        lock (Server.CheckArgs)
        {
            Server.CheckArgs[PeopleId] = args;
        }
        VREvent.sPipe.DispatchCmd("TCP_BEGIN_CHECK_ARG", new EmptyReturn { Userid = UserManager.Instance.UserID, Peopleid = PeopleId, Peopletype = 1 });
    }

    /// <summary>Starts a run of one check and waits for its screen.</summary>
    public T Open<T>(PeopleCheckArg args, int checkType) where T : CheckTypeUIBaseView
    {
        StartRun(args, checkType);
        Assert.True(Run(() => CheckScreen is T));
        return (T)CheckScreen;
    }

    /// <summary>The screen the check panel shows, or null.</summary>
    public static CheckTypeUIBaseView CheckScreen =>
        UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_CHECK_VIEW) ? (UIPanelManager.GetPanel(UI_PANEL_NAME.PANEL_CHECK_VIEW) as CheckPanelView)?.CurrentScreen : null;

    /// <summary>Waits until the server holds a record of the patient with the check's flag, and gives it.</summary>
    public CheckIdSuc Record(Func<CheckIdSuc, bool> done, double seconds = 10)
    {
        CheckIdSuc found = null;
        Run(() =>
        {
            lock (Server.CheckRuns)
            {
                lock (Server.CheckRecords)
                {
                    found = Server.CheckRecords.Values.LastOrDefault(r => r.People.Peopleid == PeopleId && done(r));
                }
            }
            return found != null;
        }, seconds);
        Assert.NotNull(found);
        return found;
    }

    /// <summary>Closes what a test left open and empties the server's check stores.</summary>
    public void Clean()
    {
        PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_CHECK_CLOSE);
        PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_CHECK_HELP_CLOSE);
        PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_LOADING_CLOSE);
        Run(() => !NetWorkManager.Instance.IsRequesting);
        lock (Server.CheckRuns)
        {
            lock (Server.CheckRecords)
            {
                Server.CheckRuns.Clear();
                Server.CheckRecords.Clear();
            }
        }
        Tips.Clear();
    }

    /// <summary>A private field of a screen: the check's hidden state (its answer) that the patient sees.</summary>
    public static T Field<T>(object target, string name)
    {
        for (var type = target.GetType(); type != null; type = type.BaseType)
        {
            var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (field != null)
            {
                return (T)field.GetValue(target);
            }
        }
        throw new MissingFieldException(target.GetType().Name, name);
    }

    /// <summary>The command's output, which is empty when it was carried out.</summary>
    public static void Do(string command)
    {
        Assert.Equal("", Player.Command(command));
    }
}
