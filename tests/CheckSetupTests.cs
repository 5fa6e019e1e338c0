using System;
using System.Collections.Generic;
using System.Linq;
using ClinicServerStub;
using IxriTro.Account;
using JalsaTia.Scripts;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The program entered as LoadDll enters it, logged in through the login panel against the server
/// stand-in, with one patient in the list; the test drives it with the player's commands.
/// </summary>
public abstract class CheckSetupSession : ClinicSession
{
    public const string PeopleId = "P1001";
    protected readonly List<string> mEvents = new List<string>();
    private readonly Notifier.Eventhandler mOnBegin;

    protected CheckSetupSession()
    {
        // Records each begin-check dispatch as "event:patient id", so a test can check both that
        // it fired once and for which patient. A param of another type leaves the id empty.
        mOnBegin = (ref EventArguments e) => mEvents.Add(VREvent.TCP_BEGIN_CHECK_ARG + ":" + (e.param as EmptyReturn)?.Peopleid);
    }

    /// <summary>Starts the server with the data file (changed by edit), enters the program and logs in.</summary>
    protected new void Enter(Action<JObject> edit = null)
    {
        base.Enter(edit);
        lock (Server.Patients)
        {
            Server.Patients.Add(new UserItemSuc { Peopleid = PeopleId, Name = "张小明", Telphone = "13900000001", Account = "R0100", Peopletype = 0 });
        }
        // sPipe is static and outlives this session, so this registration is undone in Dispose.
        // Otherwise a later test would still record into this session's mEvents.
        VREvent.sPipe.Regist(VREvent.TCP_BEGIN_CHECK_ARG, mOnBegin);
        Assert.True(LogIn());
        Assert.Contains("张小明", Show("Canvas"));
    }

    public override void Dispose()
    {
        VREvent.sPipe.Remove(VREvent.TCP_BEGIN_CHECK_ARG, mOnBegin);
        base.Dispose();
    }
}

public class CheckSetupTests : CheckSetupSession
{
    const string Panel = "CheckManagerPanel_new(Clone)";
    const string Item = "CheckItem_new(Clone)";
    const string Tab = "ModleItem_new(Clone)";
    /// <summary>
    /// Key of the logged-in operator's templates in Server.CheckTemplates.
    /// </summary>
    const int Operator = 1001;

    /// <summary>Opens the check setup from the patient's row, as the operator does.</summary>
    void OpenCheckSetup()
    {
        Do("click StartCheckBtn");
        Assert.True(Wait(() => UIPanelManager.IsOpen(CheckManagerView.PanelName)));
        Settle();
    }

    void SaveNewTemplate(string name)
    {
        Do("click " + Panel + "/SaveBtn");
        Do("type " + Panel + "/AddModelView/bg/Input " + name);
        Do("click " + Panel + "/AddModelView/SureBtn");
        // Saving is done only once the template list shows the name in quotes. Settle then lets
        // the panel finish reacting before the next command.
        Assert.True(Wait(() => Show(Panel + "/SelectModel").Contains("\"" + name + "\"")));
        Settle();
    }

    List<string> ServerTemplateNames()
    {
        lock (Server.CheckTemplates)
        {
            // Ordered by Sort, so the result is the order the server keeps, not the list's
            // insertion order.
            return Server.CheckTemplates[Operator].OrderBy(t => t.Sort).Select(t => t.Name).ToList();
        }
    }

    List<int> CheckRun()
    {
        lock (Server.CheckRuns)
        {
            // Null when the server stored no run for the patient, which is how a refused start
            // shows.
            return Server.CheckRuns.TryGetValue(PeopleId, out var run) ? run.Select(i => i.Checktype).ToList() : null;
        }
    }

    [Fact]
    public void ATemplateOfThreeChecksIsSavedPickedReorderedByDragAndStarted()
    {
        Enter();
        OpenCheckSetup();
        // Worth 4-dot, eye position, random-dot stereo.
        Do("click " + Item + "#1");
        Do("click " + Item + "#2");
        Do("click " + Item + "#4");
        SaveNewTemplate("常规三项");
        Assert.Equal("创建成功！！", Tips.Last().Content);
        var saved = Server.CheckTemplates[Operator].Single();
        // The template stores unchosen checks as well, so only the IsSelected == 1 items show what
        // was picked.
        Assert.Equal(new[] { 1, 2, 4 }, saved.Items.Where(i => i.IsSelected == 1).Select(i => i.Checktype));

        Do("click " + Tab + "#1");
        // Picking the tab reloads the template. The fourth item turning on shows the selection was
        // restored before the drag.
        Assert.True(Wait(() => Show(Item + "#4").Contains("toggle=on")));
        // The first check dropped on the fourth: they change places.
        Do("drag " + Item + "#1 0 -300");
        Assert.Contains("随机点立体视检查", Show(Item + "#1"));
        Do("click " + Panel + "/StartCheckBtn");
        Assert.True(Wait(() => mEvents.Count > 0));

        // The chosen order was 1, 2, 4. Swapping the first and fourth gives 4, 2, 1, and the run
        // takes the checks in that shown order.
        Assert.Equal(new[] { 4, 2, 1 }, CheckRun());
        Assert.Equal(VREvent.TCP_BEGIN_CHECK_ARG + ":" + PeopleId, mEvents.Single());
    }

    [Fact]
    public void ATemplatePickedAgainAfterADragIsSavedShowsItsChecksInTheOrderTheRunTakes()
    {
        Enter();
        OpenCheckSetup();
        Do("click " + Item + "#5");
        SaveNewTemplate("信噪比");
        foreach (int n in new[] { 1, 2, 3, 4 })
        {
            Do("click " + Item + "#" + n);
        }
        SaveNewTemplate("常规三项");
        Do("click " + Tab + "#2");
        Settle();
        // Worth 4-dot dropped on random-dot stereo and saved; the template picked again after the other one.
        Do("drag " + Item + "#1 0 -300");
        Do("click " + Panel + "/SaveBtn");
        Settle();
        // Switching to the other template and back makes the list load again from what was saved,
        // not from the panel's current state.
        Do("click " + Tab + "#1");
        Settle();
        Do("click " + Tab + "#2");
        Settle();
        // Split('"')[1] is the first quoted text in an item's line, its name.
        Assert.Equal(new[] { "随机点立体视检查", "眼位检查", "融合检查", "worth4点检查" }, new[] { 1, 2, 3, 4 }.Select(n => Show(Item + "#" + n).Split('"')[1]));
        Do("click " + Panel + "/StartCheckBtn");
        Assert.True(Wait(() => mEvents.Count > 0));
        // Only checks 1 and 4 traded places, so 1, 2, 3, 4 runs as 4, 2, 3, 1.
        Assert.Equal(new[] { 4, 2, 3, 1 }, CheckRun());
    }

    [Fact]
    public void TemplatesKeepTheOrderTheyAreDraggedToAndGoWhenDeleted()
    {
        Enter();
        OpenCheckSetup();
        Do("click " + Item + "#1");
        SaveNewTemplate("甲");
        Do("click " + Item + "#2");
        SaveNewTemplate("乙");
        Assert.Equal(new[] { "甲", "乙" }, ServerTemplateNames());

        // 甲 dropped on 乙, then dragged back: each drag swaps the two sorts on the server.
        Do("drag " + Tab + "#1 0 -100");
        Settle();
        Assert.Equal(new[] { "乙", "甲" }, ServerTemplateNames());
        Do("drag " + Tab + "#2 0 100");
        Settle();
        Assert.Equal(new[] { "甲", "乙" }, ServerTemplateNames());
        Assert.Contains("甲", Show(Tab + "#1"));

        Do("click " + Tab + "#1");
        Settle();
        Do("click " + Panel + "/DeleteBtn");
        Assert.Equal("确定要删除\"甲\"模板吗？", Tips.Last().Content);
        Do("click TipPanel(Clone)/SureBtn");
        // Deletion goes through the confirmation dialog, so the test waits for the tab to
        // disappear before reading the server.
        Assert.True(Wait(() => !Show(Panel + "/SelectModel").Contains("甲")));
        Assert.Equal(new[] { "乙" }, ServerTemplateNames());
        Assert.Contains("乙", Show(Tab + "#1"));
    }

    [Fact]
    public void AtTheEightTemplatesAllowedAnEditedOneIsStillSavedButANinthIsRefused()
    {
        Enter();
        lock (Server.CheckTemplates)
        {
            // Eight seeded templates, Ids 101 to 108, each with only check 1 chosen. Tab 8 is Id
            // 108.
            Server.CheckTemplates[Operator] = Enumerable.Range(1, 8).Select(n => new ClinicServer.CheckTemplateEntry
            {
                Id = 100 + n,
                Name = "模板" + n,
                Sort = n,
                Items = new[] { 1, 2, 3, 4 }.Select(t => new IxriTro.Check.StartCheckItem { Checktype = t, IsSelected = t == 1 ? 1 : 0, Sort = t - 1 }).ToList(),
            }).ToList();
        }
        OpenCheckSetup();
        Do("click " + Tab + "#8");
        Settle();
        Do("click " + Item + "#2");
        Do("click " + Panel + "/SaveBtn");
        Settle();
        Assert.Equal("修改成功！！", Tips.Last().Content);
        Assert.Equal(new[] { 1, 2 }, Server.CheckTemplates[Operator].Single(t => t.Id == 108).Items.Where(i => i.IsSelected == 1).Select(i => i.Checktype));

        // A new template at the limit is refused on save, and the server's count stays at 8.
        Do("click " + Panel + "/AddBtn");
        Do("click " + Item + "#3");
        Do("click " + Panel + "/SaveBtn");
        Assert.Equal("检查模板数量已达上限，请调整后再添加！", Tips.Last().Content);
        Assert.Equal(8, Server.CheckTemplates[Operator].Count);
    }

    [Fact]
    public void OnlyTheChecksTheServerEnabledAreOfferedOrRun()
    {
        // Checks 5 (dynamic-stereo SNR) and 12 (reading) are off for this operator.
        Enter(d =>
        {
            d["checkPermission"]["mchecklist"][4]["checkstate"] = 0;
            d["checkPermission"]["mchecklist"][11]["checkstate"] = 0;
        });
        // A template saved when check 5 was still on, with it chosen first.
        var template = new ClinicServer.CheckTemplateEntry { Id = 900, Name = "旧模板", Sort = 1 };
        template.Items.Add(new IxriTro.Check.StartCheckItem { Checktype = 5, IsSelected = 1, Sort = 0 });
        template.Items.Add(new IxriTro.Check.StartCheckItem { Checktype = 1, IsSelected = 1, Sort = 1 });
        Server.CheckTemplates[Operator] = new List<ClinicServer.CheckTemplateEntry> { template };
        OpenCheckSetup();

        string items = Show("\"" + Panel + "/Scroll View/Viewport/Content\"");
        // Counts the lines that are check items. The two checks switched off are not listed at
        // all.
        Assert.Equal(26, items.Split('\n').Count(l => l.Trim().StartsWith(Item)));
        Assert.DoesNotContain("信噪比", items);
        Assert.DoesNotContain("阅读能力", items);

        Do("click " + Tab + "#1");
        Settle();
        // The template chose checks 5 and 1. With check 5 off, only check 1 is left on.
        Assert.Equal(1, Show("\"" + Panel + "/Scroll View/Viewport/Content\"").Split('\n').Count(l => l.Contains("toggle=on")));
        Do("click " + Panel + "/StartCheckBtn");
        Assert.True(Wait(() => mEvents.Count > 0));
        Assert.Equal(new[] { 1 }, CheckRun());
    }

    [Fact]
    public void ACheckSettingIsKeptForThePatientAndReplacesOnlyThatChecksArguments()
    {
        Enter();
        OpenCheckSetup();
        // A new patient has the data file's arguments.
        Assert.Equal("2", Server.CheckArgs[PeopleId].MWorth.Worthdistance);

        // Fusion: manual mode.
        Do("click " + Item + "#3/Setting");
        Assert.True(Wait(() => UIPanelManager.IsOpen(CheckSettingView.PanelName)));
        Assert.Contains("dropdown=0 \"自动\"", Show("CheckSetting(Clone)/Blend/ModelSelect"));
        // Option 1 is "手动", as the reopened dropdown shows below.
        Do("pick CheckSetting(Clone)/Blend/ModelSelect 1");
        Do("click CheckSetting(Clone)/SureButton");
        Assert.True(Wait(() => !UIPanelManager.IsOpen(CheckSettingView.PanelName)));
        Settle();

        var args = Server.CheckArgs[PeopleId];
        Assert.Equal(1, args.MBlendDetection.Mode);
        // Only the fusion mode changed. The other fusion value and the other checks' arguments
        // keep the data file's values.
        Assert.Equal("2", args.MBlendDetection.Fusiondistance);
        Assert.Equal("2", args.MWorth.Worthdistance);
        Assert.Equal("14", args.MTitmus.Titmus);

        // Opened again, the setting shows what was saved.
        Do("click " + Item + "#3/Setting");
        Assert.True(Wait(() => UIPanelManager.IsOpen(CheckSettingView.PanelName)));
        Assert.Contains("dropdown=1 \"手动\"", Show("CheckSetting(Clone)/Blend/ModelSelect"));
    }

    [Fact]
    public void StartIsRefusedWithoutAChosenCheckAndWhenNoChecksAreLeft()
    {
        // overCount 0 leaves the operator no checks, so the server refuses the start.
        Enter(d => d["login"]["overCount"] = 0);
        OpenCheckSetup();
        Do("click " + Panel + "/StartCheckBtn");
        Assert.Equal("请先选择检查项！", Tips.Last().Content);
        // With nothing chosen the refusal is local: no request with this command reaches the
        // server.
        Assert.Equal(0, Requests(10091));

        Do("click " + Item + "#1");
        // The condition never holds, so this waits the full 1.1 s before the next start.
        Wait(() => false, 1.1);
        Do("click " + Panel + "/StartCheckBtn");
        Settle();
        Assert.Equal(1, Requests(10091));
        Assert.Equal("您的检查次数已用完，请联系客服以增加次数。", Tips.Last().Content);
        Assert.Empty(mEvents);
        // A refused start stores no run and dispatches no begin-check event.
        Assert.Null(CheckRun());
    }
}

public class PolarizingTests : CheckSetupSession
{
    const string View = "BoolPositivePolarizingView(Clone)";

    void OpenCalibration()
    {
        Do("click StartCheckBtn");
        Assert.True(Wait(() => UIPanelManager.IsOpen(CheckManagerView.PanelName)));
        Settle();
        Do("click CheckManagerPanel_new(Clone)/PolarizingBtn");
        // Checked without Wait: the calibration panel opens within the click itself.
        Assert.True(UIPanelManager.IsOpen(BoolPositivePolarizingView.PanelName));
    }

    void Answer(string sides)
    {
        foreach (char side in sides)
        {
            Do("click " + View + (side == 'L' ? "/leftBtn" : "/rightBtn"));
        }
    }

    [Fact]
    public void FourRightAnswersCalibrateTheGlassesAsType0()
    {
        Enter(d => d["login"]["mUserpemission"]["polarizedtype"] = 1);
        OpenCalibration();
        // Starting from type 1, four answers in this order give type 0, both locally and on the
        // server.
        Answer("LRLR");
        Settle();

        Assert.False(UIPanelManager.IsOpen(BoolPositivePolarizingView.PanelName));
        Assert.Equal(0, UserManager.Instance.Polarizedtype);
        Assert.Equal(0, Server.Operator.MUserpemission.Polarizedtype);
    }

    [Fact]
    public void MixedAnswersAskAgainAndFourReversedOnesGiveType1()
    {
        Enter();
        OpenCalibration();
        // A mixed set is neither pattern. It shows the tip, keeps the panel open and sends nothing
        // with command 10501.
        Answer("LLRR");
        Assert.Equal("您的偏振校准无效，请重新校准。", Tips.Last().Content);
        Assert.True(UIPanelManager.IsOpen(BoolPositivePolarizingView.PanelName));
        Assert.Equal(0, Requests(10501));

        // The exact reverse of "LRLR" gives type 1.
        Answer("RLRL");
        Settle();
        Assert.False(UIPanelManager.IsOpen(BoolPositivePolarizingView.PanelName));
        Assert.Equal(1, UserManager.Instance.Polarizedtype);
        Assert.Equal(1, Server.Operator.MUserpemission.Polarizedtype);
    }
}
