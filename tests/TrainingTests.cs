using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClinicServerStub;
using IxriTro.Account;
using IxriTro.Record;
using JalsaTia.Scripts;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The program entered as LoadDll enters it and logged in through the login panel against the
/// server stand-in, whose data file has patients of each kind of training; the tests drive it with
/// the player's commands.
/// </summary>
public abstract class TrainingSession : ClinicSession
{
    /// <summary>Exceptions the program logged (handlers of events, replies and timers catch them).</summary>
    protected readonly List<string> mFaults = new List<string>();
    /// <summary>
    /// Paths the program passed to OpenURL, taken from the log line; the print tests read the
    /// report file from here.
    /// </summary>
    protected readonly List<string> mOpened = new List<string>();
    /// <summary>
    /// Kept in a field so that Dispose removes the same delegate that Enter added.
    /// </summary>
    private readonly Application.LogCallback mOnLog;

    protected TrainingSession()
    {
        // A threaded log callback can run on any thread that logs, so both lists are only touched
        // under their own lock.
        mOnLog = (text, stack, type) =>
        {
            // && binds tighter than ||: every Exception entry counts, but an Error entry counts
            // only when its text mentions "Exception".
            if (type == LogType.Exception || type == LogType.Error && text.Contains("Exception"))
            {
                lock (mFaults) mFaults.Add(text);
            }
            // "OpenURL: " is 9 characters long, so "OpenURL: /data/report.html" is kept as
            // "/data/report.html".
            if (text.StartsWith("OpenURL: "))
            {
                lock (mOpened) mOpened.Add(text.Substring(9));
            }
        };
    }

    /// <summary>Starts the server with the data file (changed by edit), enters the program and logs in.</summary>
    protected new void Enter(Action<JObject> edit = null)
    {
        // Subscribed before the base Enter, so that faults raised while entering and logging in
        // are caught too. Because this is a `new` method, a call made through a ClinicSession
        // reference would run the base Enter without this hook and without the login.
        Application.logMessageReceivedThreaded += mOnLog;
        base.Enter(edit);
        Assert.True(LogIn());
    }

    /// <summary>A patient of the data file, as the patient list gives it to the training panels.</summary>
    protected UserItemSuc Patient(string peopleid)
    {
        var details = Server.PatientDetails[peopleid];
        return new UserItemSuc { Userid = details.Userid, Peopleid = peopleid, Peopletype = details.Peopletype, Name = details.Realname, Telphone = details.Telphone };
    }

    public override void Dispose()
    {
        // Removed before the base teardown, so anything logged while closing the link and panels
        // is kept out of this test's lists.
        Application.logMessageReceivedThreaded -= mOnLog;
        base.Dispose();
    }

    /// <summary>Shows the patients of a people type in the list, as the type filter does.</summary>
    protected void ListPatients(int type)
    {
        // The pick asks for the list itself: a find while that request is out would be dropped.
        Do("pick Up/AcountTypeDropdown " + type);
        // The request sent by the pick has to be answered before FindBt is clicked, or the find
        // would be dropped.
        Settle();
        // Send returns only once the server has handled one more 10021 and the link is idle, so
        // the list shows the filtered patients.
        Send("click FindBt", 10021);
    }
}

public class TrainingTests : TrainingSession
{
    // Patients of the data file: amblyopia (王小明), binocular vision (孙浩), a member of the home
    // group 周家 (周一诺), professional edition (吴桐), somatosensory (郑一).
    const string Amblyopia = "200001", Binocular = "200003", HomeMember = "200005", Professional = "200007", Somatosensory = "200008";
    /// <summary>
    /// Names of the instantiated panels, used as the first segment of the player's object paths.
    /// </summary>
    const string Plans = "TherapeuticSchedulePanel_new(Clone)";
    const string AddPanel = "AddProjectPanel(Clone)";

    /// <summary>The plan rows of the plan list: name, time and eye of each shown row.</summary>
    static List<string> PlanRows()
    {
        // The rows are the children of the scroll view's Content; only active ones are counted, so
        // rows kept but hidden do not show up.
        var content = GameObject.Find(Plans + "/Scroll View/Viewport/Content").transform;
        var rows = new List<string>();
        for (int i = 0; i < content.childCount; i++)
        {
            var row = content.GetChild(i).gameObject;
            if (row.activeSelf)
            {
                // Joins the row's three texts with spaces, so a row reads like "视觉刺激训练 10分钟 双眼",
                // which is the form the assertions use.
                rows.Add(string.Join(" ", new[] { "ProjectName", "Time", "Eye" }.Select(n => row.transform.Find(n).GetComponent<TMPro.TextMeshProUGUI>().text)));
            }
        }
        return rows;
    }

    /// <summary>Clicks a button of the n-th plan row (from 0), as the operator does on that row.</summary>
    static void ClickRow(int n, string button)
    {
        // The player's "#k" picks the k-th same-named sibling counting from 1, hence n + 1. The
        // whole path is quoted because "Scroll View" contains a space.
        Do("click \"" + Plans + "/Scroll View/Viewport/Content/item(Clone)#" + (n + 1) + "/" + button + "\"");
    }

    void Sure()
    {
        // The sure button sends the confirmed change, so Settle waits for the reply before the
        // caller checks anything.
        Do("click TipPanel(Clone)/SureBtn");
        Settle();
    }

    /// <summary>The names of the games the plan panel's game selector offers.</summary>
    static IEnumerable<string> GamesOffered()
    {
        // Takes each "Label" line of the dump and keeps the text between its first pair of quotes,
        // e.g. Label "光栅追逐" gives 光栅追逐.
        return Show("RSSelectGame(Clone)").Split('\n').Where(l => l.Contains("Label \"")).Select(l => l.Split('"')[1]);
    }

    void OpenPlans(int type)
    {
        // Lists the patients of that type and opens the plans of the row that TrainProjectBtn
        // finds, then waits for the plan request.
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
        // Traced through the rows asserted below: type 1, time 4 and eye 1 give "视觉精细训练 5分钟 右眼";
        // here the time index n reads as n + 1 minutes, and index 19 later gives 20分钟.
        Do("pick TrainType/Dropdown 1");
        Do("pick TrainTime/Dropdown 4");
        Do("pick TrainEye/Dropdown 1");
        Do("click " + AddPanel + "/bg/FixBtn/SureBtn");
        Settle();
        // Tips.Last() is the latest tip that the session's PANEL_TIP_OPEN handler recorded.
        Assert.Equal("添加方案成功！！", Tips.Last().Content);
        Assert.Equal(new[] { "视觉刺激训练 10分钟 双眼", "同时视训练 15分钟 左眼", "视觉精细训练 5分钟 右眼" }, PlanRows());

        ClickRow(2, "EditBtn");
        Settle();
        Assert.Contains("TrainName \"视觉精细训练\"", Show(AddPanel));
        Do("pick TrainTime/Dropdown 19");
        Do("click " + AddPanel + "/bg/FixBtn/SureBtn");
        Settle();
        Assert.Equal("修改方案成功！！", Tips.Last().Content);
        Assert.Equal("视觉精细训练 20分钟 右眼", PlanRows()[2]);

        // Cancelling the ask puts the pair back as it was; nothing more is asked, nothing is sent.
        int asked = Tips.Count;
        // Ticking the lock only opens an ask tip, which adds exactly one tip and sends nothing
        // yet.
        Do("click " + Plans + "/IsLock/yes");
        Assert.Equal(asked + 1, Tips.Count);
        Do("click TipPanel(Clone)/CancelBtn");
        Settle();
        Assert.Equal(asked + 1, Tips.Count);
        Assert.Contains("yes toggle=off", Show(Plans + "/IsLock"));
        // Isclock is still 0 on the server, which shows that no plan was sent after cancelling.
        Assert.Equal(0, Server.TrainingPlans[Amblyopia].Isclock);

        Do("click " + Plans + "/IsLock/yes");
        Sure();
        Assert.Equal(1, Server.TrainingPlans[Amblyopia].Isclock);
        Assert.Contains("yes toggle=on", Show(Plans + "/IsLock"));
        // The pair is one choice: unlocking turns the lock off, and the plan is sent unlocked.
        Do("click " + Plans + "/IsLock/no");
        Sure();
        Assert.Equal(0, Server.TrainingPlans[Amblyopia].Isclock);
        Assert.Contains("yes toggle=off", Show(Plans + "/IsLock"));

        // Deleting also asks first; Sure confirms it and waits for the reply.
        ClickRow(0, "DeleteBtn");
        Sure();
        Assert.Equal(new[] { "同时视训练 15分钟 左眼", "视觉精细训练 20分钟 右眼" }, PlanRows());
        Assert.Empty(mFaults);
    }

    [Fact]
    public void HomePlansKeepTheirChosenDurationsAndAreDeletedEachByItsSortNumber()
    {
        Enter();
        // A home-edition member's plans open from the member's row inside its group.
        ListPatients(3);
        Do("click Namebt");
        Settle();
        Do("click TrainProjectBtn");
        Settle();
        Assert.Empty(PlanRows());
        // (kind, time index) pairs: kind 3 with index 2 gives 10 minutes and kind 9 with index 0
        // gives 3 minutes, so home durations follow their own list.
        foreach (var (kind, time) in new[] { (3, 2), (9, 0) })
        {
            Do("click " + Plans + "/AddProject");
            Do("pick TrainType/Dropdown " + kind);
            Do("pick TrainTime/Dropdown " + time);
            Do("click " + AddPanel + "/bg/FixBtn/SureBtn");
            Settle();
        }
        Assert.Equal(new[] { "左眼被抑制训练 10分钟 左眼被抑制", "立体视训练 3分钟 双眼" }, PlanRows());
        // The server numbers the home plans by Psort in the order they were added: 1, then 2.
        Assert.Equal(new[] { 1, 2 }, Server.TrainingPlans[HomeMember].Home.Select(p => p.Psort));

        ClickRow(0, "EditBtn");
        Settle();
        // The edit panel comes back with the stored duration preselected (index 2, "10分钟"), not
        // with the first entry.
        Assert.Contains("Dropdown dropdown=2 \"10分钟\"", Show("TrainTime"));
        Do("pick TrainTime/Dropdown 3");
        Do("click " + AddPanel + "/bg/FixBtn/SureBtn");
        Settle();
        Assert.Equal("左眼被抑制训练 15分钟 左眼被抑制", PlanRows()[0]);

        // Deleting the first row removes only the plan with that sort number; the stereo plan
        // stays.
        ClickRow(0, "DeleteBtn");
        Sure();
        Assert.Equal(new[] { "立体视训练 3分钟 双眼" }, PlanRows());

        // The stereo plan goes without the settings that the suppression plan's edit showed.
        ClickRow(0, "EditBtn");
        Settle();
        Do("click " + AddPanel + "/bg/FixBtn/SureBtn");
        Settle();
        // Saving the stereo plan after editing the suppression plan must not carry the suppression
        // settings over into it.
        Assert.Null(Server.TrainingPlans[HomeMember].Home[0].MHomeTSSTrainInfo);

        // An accommodation plan keeps the response time, sign size and crowding picked.
        Do("click " + Plans + "/AddProject");
        Settle();
        // The picks are indices 2, 3 and 1; the assertion below expects the response time and sign
        // size to arrive as 2 and 3 and the crowding to arrive as Esigncount 3.
        Do("pick TrainAdjust(Clone)/Content/xiangyingTimeDp 2", "pick TrainAdjust(Clone)/Content/pSizeDp 3", "pick TrainAdjust(Clone)/Content/crowedDp 1");
        Do("click " + AddPanel + "/bg/FixBtn/SureBtn");
        Settle();
        var adjust = Server.TrainingPlans[HomeMember].Home.Last().MHomeTJTrainInfo;
        Assert.Equal(new[] { 2, 3, 3 }, new[] { adjust.TjResponsetime, adjust.PositivePicsize, adjust.Esigncount });
        Assert.Empty(mFaults);
    }

    const string Records = "TrainRecordPanel(Clone)";

    /// <summary>The folder the exports go to: beside the program's data folder.</summary>
    static string ExportFolder => Path.Combine(Directory.GetParent(Application.dataPath).FullName, "灵暇家庭版训练报告");

    /// <summary>Shows the records of the patient between two dates, as the operator picks them.</summary>
    void SearchRecords(string from, string to, string title = "rightBg")
    {
        // The title prefix selects the date pickers of the panel in use: "rightBg" on the record
        // panel, "Title" on the other record pages.
        Do("type " + title + "/DatePickerStart/Date " + from);
        Do("type " + title + "/DatePickerEnd/Date " + to);
        Do("click " + title + "/FindBt");
        Settle();
    }

    /// <summary>The days of the calendar that show a training footprint.</summary>
    static List<string> Footprints()
    {
        // In each calendar cell, child 1 is the footprint image (shown only when enabled) and
        // child 2 is the day's number text.
        var cells = GameObject.Find(Records + "/leftBg/dayContent").transform;
        var days = new List<string>();
        for (int i = 0; i < cells.childCount; i++)
        {
            var cell = cells.GetChild(i);
            if (cell.GetChild(1).GetComponent<UnityEngine.UI.Image>().enabled)
            {
                days.Add(cell.GetChild(2).GetComponent<TMPro.TextMeshProUGUI>().text);
            }
        }
        return days;
    }

    [Fact]
    public void ClinicRecordsDrillDownFromDayToTypeToGameAndPrintTheirDays()
    {
        Enter();
        OpenPlans(1);
        Do("click " + Plans + "/TrainRecord");
        Settle();
        SearchRecords("2026-11-01", "2026-11-30");
        Assert.Contains("DateText \"2026年11月\"", Show(Records + "/leftBg/Data"));
        // November 2026 in the data file has training on the 3rd, 10th and 24th, and one record
        // item is shown per day.
        Assert.Equal(new[] { "3", "10", "24" }, Footprints());
        string days = Show("TrainRsRecordPage(Clone)");
        Assert.Equal(3, days.Split('\n').Count(l => l.Contains("TrainRecordItem(Clone)")));
        Assert.Contains("DateText \"2026-11-24 10:05:00\"", days);

        // Unfolds the first day and then its first type, which makes each game line with its time
        // and parameters appear.
        Do("click TrainRecordItem(Clone)/itemcontent/UnfoldButton");
        Settle();
        Do("click TrainRecordTypeItem(Clone)/ItemContent/UnfoldButton");
        Settle();
        string day = Show("TrainRecordItem(Clone)");
        Assert.Contains("TypeText \"视觉刺激训练\"", day);
        Assert.Contains("TypeText \"同时视训练\"", day);
        Assert.Contains("GameNameText \"10:05:00\\n光栅追逐\"", day);
        Assert.Contains("ParamText \"双眼:空间频率58*58\\n闪烁频率1次/秒\"", day);

        // Printing writes report.html under persistentDataPath and opens it through OpenURL, which
        // mOpened records.
        Do("click " + Records + "/rightBg/PrintBt");
        Settle();
        string report = Path.Combine(Application.persistentDataPath, "report.html");
        Assert.Equal(new[] { report }, mOpened);
        // The HTML writes the names' characters as entities.
        string html = System.Net.WebUtility.HtmlDecode(File.ReadAllText(report));
        Assert.Contains("王小明", html);
        // One title row per training day: three for November.
        Assert.Equal(3, CountOf(html, "class='title-row'"));
        Assert.Contains("2026-11-03 09:00:00", html);
        Assert.Contains("棋盘闪烁", html);
        Assert.Empty(mFaults);
    }

    static int CountOf(string text, string part)
    {
        // Counts occurrences by how much the text shrinks when they are removed: a 30-character
        // text with two 5-character matches shrinks by 10, and 10 / 5 = 2.
        return (text.Length - text.Replace(part, "").Length) / part.Length;
    }

    [Fact]
    public void ExportLongerThanAMonthAsksFirstAndKeepsToTheMonthAfterItsStart()
    {
        Enter();
        // Clears exports left by earlier runs, so that Single() below finds only this test's file.
        if (Directory.Exists(ExportFolder))
        {
            Directory.Delete(ExportFolder, true);
        }
        try
        {
            // Opens the record panel straight from its event with the patient, without going
            // through the plan panel.
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_TRAIN_RECORD_VIEW_OPEN, Patient(Amblyopia));
            Settle();
            SearchRecords("2026-11-01", "2026-11-30");
            Do("click " + Records + "/rightBg/ExportBt");
            Settle();
            string file = Directory.GetFiles(ExportFolder).Single();
            // The file name holds the patient's name and the start and end days of the search,
            // followed by more characters.
            Assert.StartsWith("王小明_20261101_20261130_", Path.GetFileName(file));
            Assert.Equal(3, CountOf(File.ReadAllText(file), "class='title-row'"));
            File.Delete(file);

            // A three-month range makes the export ask first, and nothing is written until the ask
            // is confirmed.
            SearchRecords("2026-10-01", "2026-12-31");
            Do("click " + Records + "/rightBg/ExportBt");
            Assert.Equal("导出为开始时间后最多一个月以内的训练记录，是否继续导出？", Tips.Last().Content);
            Assert.Empty(Directory.GetFiles(ExportFolder));
            Sure();
            file = Directory.GetFiles(ExportFolder).Single();
            // After Sure, the export covers only one month from the start, 20261001 to 20261101:
            // the record of 10-20 is in it and the one of 11-03 is not.
            Assert.StartsWith("王小明_20261001_20261101_", Path.GetFileName(file));
            string html = File.ReadAllText(file);
            Assert.Contains("2026-10-20 09:30:00", html);
            Assert.DoesNotContain("2026-11-03", html);
            Assert.Empty(mFaults);
        }
        finally
        {
            Directory.Delete(ExportFolder, true);
        }
    }

    [Fact]
    public void HomeRecordsPrintFromTheListAndEachEditionExportsOnItsOwnReplyId()
    {
        Enter();
        if (Directory.Exists(ExportFolder))
        {
            Directory.Delete(ExportFolder, true);
        }
        try
        {
            // A home-edition member opens the fusion-type record page rather than the day list.
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_TRAIN_RECORD_VIEW_OPEN, Patient(HomeMember));
            Settle();
            SearchRecords("2026-11-01", "2026-11-30");
            Assert.Contains("title_text \"融合训练\"", Show("TrainJsfkRecordPage(Clone)"));
            // The home edition prints the list it shows, without asking the server.
            Do("click " + Records + "/rightBg/PrintBt");
            Settle();
            // Neither export request id has been sent, so the print was made from the page's own
            // data.
            Assert.Equal(0, Requests(10651) + Requests(10671));
            string html = System.Net.WebUtility.HtmlDecode(File.ReadAllText(mOpened.Single()));
            Assert.Contains("周一诺", html);
            Assert.Contains("散开破裂值", html);
            Do("click " + Records + "/rightBg/ExportBt");
            Settle();
            Assert.Contains("立体视锐度", File.ReadAllText(Directory.GetFiles(ExportFolder).Single()));
            Directory.Delete(ExportFolder, true);
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_TRAIN_RECORD_VIEW_CLOSE);

            // The professional edition's export asks with the same request and gets its own records.
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_TRAIN_RECORD_VIEW_OPEN, Patient(Professional));
            Settle();
            SearchRecords("2026-11-01", "2026-11-30");
            Do("click " + Records + "/rightBg/ExportBt");
            Settle();
            // Two 10671 requests in all: the home export above and this professional export.
            Assert.Equal(2, Requests(10671));
            html = System.Net.WebUtility.HtmlDecode(File.ReadAllText(Directory.GetFiles(ExportFolder).Single()));
            Assert.Contains("吴桐", html);
            Assert.Contains("近立体视训练", html);
            Assert.Empty(mFaults);
        }
        finally
        {
            // Checked first, because the folder is already deleted in the middle of the test and
            // may not exist again.
            if (Directory.Exists(ExportFolder))
            {
                Directory.Delete(ExportFolder, true);
            }
        }
    }

    [Fact]
    public void EachKindOfRecordsOpensItsOwnPanelFromTheRecordTabs()
    {
        Enter();
        // The somatosensory records are laid out as one item per training, three of them for
        // November.
        PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_TRAIN_RECORD_TG_VIEW_OPEN, Patient(Somatosensory));
        Settle();
        SearchRecords("2026-11-01", "2026-11-30", "Title");
        string tg = Show("TrainRecordTgPage(Clone)");
        Assert.Equal(3, tg.Split('\n').Count(l => l.Contains("itemcontent(Clone)")));
        Assert.Contains("mProject \"棋盘刺激\"", tg);
        PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_TRAIN_RECORD_TG_VIEW_CLOSE);

        PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_TRAIN_RECORD_JSFK_VIEW_OPEN, Patient(HomeMember));
        Settle();
        SearchRecords("2026-11-01", "2026-11-30", "Title");
        string home = Show("TrainJsfkRecordPage(Clone)");
        Assert.Contains("mNameText \"周一诺\"", home);
        Assert.Contains("title_text \"左眼被抑制训练\"", home);
        PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_TRAIN_RECORD_JSFK_VIEW_CLOSE);

        PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_TRAIN_RECORD_JSFKZ_VIEW_OPEN, Patient(Professional));
        Settle();
        SearchRecords("2026-11-01", "2026-11-30", "Title");
        string pro = Show("TrainJsfkZRecordPage(Clone)");
        Assert.Contains("mNameText \"吴桐\"", pro);
        Assert.Equal(3, pro.Split('\n').Count(l => l.Contains("item1(Clone)")));
        PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_TRAIN_RECORD_JSFKZ_VIEW_CLOSE);

        // The amblyopia and binocular-vision tab opens the record panel, which handles their records.
        int days = Requests(10251);
        PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_TRAIN_RECORD_RS_VIEW_OPEN, Patient(Binocular));
        Settle();
        // This tab opens the general record panel, which then asks for the days with request
        // 10251.
        Assert.True(UIPanelManager.IsOpen(TrainRecordView.PanelName));
        Assert.Equal(days + 1, Requests(10251));
        Assert.Empty(mFaults);
    }

    /// <summary>The texts of the cells of each row of the HTML's table, in order.</summary>
    static List<string[]> TableRows(string html)
    {
        // Entities are decoded first, so cells compare as plain text. Singleline lets the lazy
        // patterns span line breaks, and each cell has its inner tags stripped and is trimmed.
        html = System.Net.WebUtility.HtmlDecode(html);
        return System.Text.RegularExpressions.Regex.Matches(html, "<tr[^>]*>(.*?)</tr>", System.Text.RegularExpressions.RegexOptions.Singleline)
            .Cast<System.Text.RegularExpressions.Match>()
            .Select(r => System.Text.RegularExpressions.Regex.Matches(r.Groups[1].Value, "<td[^>]*>(.*?)</td>", System.Text.RegularExpressions.RegexOptions.Singleline)
                .Cast<System.Text.RegularExpressions.Match>().Select(c => System.Text.RegularExpressions.Regex.Replace(c.Groups[1].Value, "<[^>]+>", "").Trim()).ToArray())
            .ToList();
    }

    /// <summary>
    /// A date as the seconds value that the program's Tool gives it, which is the form the record
    /// fields hold.
    /// </summary>
    static int At(string date) => (int)Tool.GetSecondByDateTime(DateTime.Parse(date));

    [Fact]
    public void ReportGeneratorsWriteEachGivenRecordUnderItsColumn()
    {
        var people = new NewCheckPeople { Realname = "张小明", Sex = "0" };

        var game = new TrainRecordGameList { Creattime = At("2026-11-03 09:05"), Name = "光栅追逐", TrainTime = 300, Playtime = 240, Accuracy = "0.5" };
        var type = new TrainRecordAllType { Name = "视觉刺激训练", TrainTime = 600, Playtime = 480, Accuracy = "0.75", Tascomrates = "0.8" };
        type.Games.Add(game);
        var day = new TrainRecordAllDay { Creattime = At("2026-11-03 09:00"), TrainTime = 900, Playtime = 720, Accuracy = "0.7", Tascomrates = "0.6" };
        day.Types_.Add(type);
        var days = new TrainRecordAllSuc();
        days.Days.Add(day);
        var rs = TableRows(new RsHtmlReportGenerator().GenerateFullReportHtml(people, days));
        // Sex "0" shows as 男; with no birth date set, the age column is expected to show the years
        // since 1970.
        Assert.Equal(new[] { "姓名", "张小明", "年龄", (DateTime.Today.Year - 1970).ToString(), "性别", "男" }, rs[0]);
        Assert.Equal(new[] { "时间/项目", "训练时长", "实际时长", "正确率", "完成率" }, rs[1]);
        // Durations in seconds print as minutes:seconds: 900 gives 15:00 and 720 gives 12:00; the
        // fraction "0.7" prints as 70%.
        Assert.Equal(new[] { "2026-11-03 09:00:00", "15:00", "12:00", "70%", "60%" }, rs[2]);
        Assert.Equal(new[] { "视觉刺激训练", "10:00", "08:00", "75%", "80%" }, rs[3]);
        // A game row has six cells (time, name, two durations, accuracy) and an empty completion
        // cell, because the game has no Tascomrates.
        Assert.Equal(new[] { "09:05:00", "光栅追逐", "05:00", "04:00", "50%", "" }, rs[4]);

        var tg = new TrainTgRecordSuc();
        // As expected below: spatial frequency 1 prints as 98*98像素, flicker frequency 2 as 3次/秒,
        // and Curtime and Trainingtime as minutes.
        tg.MList.Add(new TrainTgRecordList { Creattime = At("2026-11-03 09:00"), Name = "光栅刺激", Spatialfrequency = 1, Flickerfrequency = 2, Curtime = 9, Trainingtime = 15 });
        var tgRows = TableRows(new TgHtmlReportGenerator().GenerateFullReportHtml(tg));
        Assert.Equal(new[] { "时间", "内容", "空间频率", "闪烁频率", "实际训练时长", "总训练时长" }, tgRows[0]);
        Assert.Equal(new[] { "2026-11-03 09:00:00", "光栅刺激", "98*98像素", "3次/秒", "9分钟", "15分钟" }, tgRows[1]);

        var home = new JsfkHomeTrainInfoSuc();
        home.MList.Add(new JsfkHomeTrainInfoList
        {
            MJsfkTrainInfo = new JsfkTrainInfo { Createtime = At("2026-11-03 09:00"), Traintype = 32, EyeNMT = 1, Sumtime = 600, Traintime = 540, Accuracy = "0.85", Score = 85, Starnum = 2, Suggest = "继续保持" },
            MJsfkRhTrainInfo = new JsfkRhTrainInfo { Fusiondivide = -8, Fusionconverge = -20 },
        });
        var homeRows = TableRows(new JsfkHtmlReportGenerator().GenerateFullReportHtml(people, home));
        // Row 5 follows the header rows: Traintype 32 prints as 分开训练, with the creation time in
        // slash form.
        Assert.Equal(new[] { "分开训练", "2026/11/03  09:00:00" }, homeRows[5]);
        // 600 and 540 seconds print as 10/9分钟, and the break value -8 prints without its sign, as
        // 8△.
        Assert.Equal(new[] { "方案时长/实际时长", "10/9分钟", "散开破裂值", "8△", "正确率", "85%" }, homeRows[6]);
        // Starnum 2 puts two stars before the suggestion.
        Assert.Equal(new[] { "建议", "★★ 继续保持" }, homeRows[8]);

        var pro = new JsfkProTrainInfoSuc();
        pro.MList.Add(new JsfkProTrainInfoList
        {
            MJsfkTrainInfo = new JsfkTrainInfo { Createtime = At("2026-11-03 09:00"), Traintype = 1004, EyeNMT = 1, Sumtime = 600, Traintime = 540, Accuracy = "0.8", Score = 80 },
            MJsfkLtsTrainInfo = new JsfkLtsTrainInfo { Stere = 200 },
        });
        // Lens reading of the left eye with the negative lens: the left eye's lenses, the size by Picsize.
        pro.MList.Add(new JsfkProTrainInfoList
        {
            MJsfkTrainInfo = new JsfkTrainInfo { Createtime = At("2026-11-04 09:00"), Traintype = 1021, EyeNMT = 1, Sumtime = 600, Traintime = 540, Accuracy = "0.9", Score = 90, Picsizetype = 0, Picsize = 3 },
            MJsfkTjTrainInfo = new JsfkTjTrainInfo { Leftnegmirror = 1, Leftposmirror = 2 },
        });
        var proRows = TableRows(new JsfkZHtmlReportGenerator().GenerateFullReportHtml(people, pro));
        // Each record adds a title row and then its value rows: 1004 is titled 远立体视训练 with its
        // Stere value on the next row, and 1021 begins at row 4.
        Assert.Equal("远立体视训练", proRows[1][0]);
        Assert.Contains("200", proRows[2]);
        Assert.Equal("左眼负镜阅读训练", proRows[4][0]);
        Assert.Contains("+1.0△", proRows[5]);
        // Picsize 3 with Picsizetype 0 is expected to print as 0.5(20/40), and the left eye's
        // lenses as +1.0△ and -1.5△.
        Assert.Contains("0.5(20/40)", proRows[6]);
        Assert.Contains("-1.5△", proRows[6]);
    }

    [Fact]
    public void HalfOpenPlansOfferTheGameCatalogueAndSaveTheThreeGamesPicked()
    {
        Enter();
        OpenPlans(1);
        // The two modes are one choice: half open turns all open off.
        Do("click " + Plans + "/TrainManager/half");
        Sure();
        Assert.Equal(1, Server.TrainingPlans[Amblyopia].GameType);
        Assert.Contains("half toggle=on", Show(Plans + "/TrainManager"));
        Assert.Contains("all toggle=off", Show(Plans + "/TrainManager"));

        Do("click " + Plans + "/AddProject");
        Settle();
        Assert.Equal(new[] { "光栅追逐", "棋盘闪烁", "彩虹迷宫", "太空射击" }, GamesOffered());
        // Items 1, 3 and 4 of the catalogue are expected to arrive as game ids 101, 103 and 104;
        // they are sorted because the order is not checked.
        foreach (int n in new[] { 1, 3, 4 })
        {
            Do("click RSSelectGame(Clone)/item(Clone)#" + n);
        }
        Do("click " + AddPanel + "/bg/FixBtn/SureBtn");
        Settle();
        Assert.Equal("添加方案成功！！", Tips.Last().Content);
        var saved = Server.TrainingPlans[Amblyopia].Rs.Last();
        Assert.Equal(new[] { 101, 103, 104 }, saved.MRsSZJTrainInfo.MszjList.Select(g => g.Gameid).OrderBy(g => g));
        Assert.Empty(mFaults);
    }

    [Fact]
    public void AFinePlanEditedOnTheFirstShowOffersAndKeepsItsOwnGames()
    {
        Enter();
        // A fine plan with its own three games, placed on the server before the plan list is
        // loaded so that it shows on the panel's first opening.
        var plan = new RsTrainInfoList { MTraininfo = new TrainInfo { Traintype = 2, Sumtime = 600, EyeNMT = 2, Typename = "视觉精细训练" }, MRsSZJTrainInfo = new RsSZJTrainInfo() };
        foreach (int game in new[] { 201, 202, 204 })
        {
            plan.MRsSZJTrainInfo.MszjList.Add(new RsSZJTrainInfoList { Gameid = game });
        }
        Server.TrainingPlans[Amblyopia] = new ClinicServer.TrainingPlan { GameType = 1, Rs = { plan } };
        OpenPlans(1);

        ClickRow(0, "EditBtn");
        Settle();
        // Editing it offers the fine training's catalogue rather than the one for a new plan.
        Assert.Equal(new[] { "穿针引线", "精细描图", "找不同", "拼图大师" }, GamesOffered());
        Do("click " + AddPanel + "/bg/FixBtn/SureBtn");
        Settle();
        Assert.Equal("修改方案成功！！", Tips.Last().Content);
        // Saving without changes sends the same three game ids back.
        Assert.Equal(new[] { 201, 202, 204 }, Server.TrainingPlans[Amblyopia].Rs[0].MRsSZJTrainInfo.MszjList.Select(g => g.Gameid).OrderBy(g => g));
        Assert.Empty(mFaults);
    }

    [Fact]
    public void PerceptionPlanGetsItsGameTimesBackWhenEdited()
    {
        Enter();
        // The two game times add up to the plan's Sumtime: 600 + 900 = 1500 seconds, shown as
        // 25分钟.
        var plan = new RsTrainInfoList { MTraininfo = new TrainInfo { Traintype = 23, Sumtime = 1500, EyeNMT = 2, Typename = "视知觉训练（双眼）" }, MRsSZJTrainInfo = new RsSZJTrainInfo() };
        plan.MRsSZJTrainInfo.MszjList.Add(new RsSZJTrainInfoList { Gameid = 823101, Traintime = 600 });
        plan.MRsSZJTrainInfo.MszjList.Add(new RsSZJTrainInfoList { Gameid = 823111, Traintime = 900 });
        Server.TrainingPlans[Amblyopia] = new ClinicServer.TrainingPlan { Rs = { plan } };
        OpenPlans(1);
        Assert.Equal(new[] { "视知觉训练（双眼） 25分钟 双眼" }, PlanRows());

        ClickRow(0, "EditBtn");
        Settle();
        // Opening the edit sends one 10351 request, which the panel uses to fill in the games'
        // times.
        Assert.Equal(1, Requests(10351));
        Do("click sjfbBt");
        string games = Show("TrainSZJ(Clone)/Viewport/Content/sjfbGo");
        // 600 seconds select "10分钟" (index 2) and 900 seconds select "15分钟" (index 3); the game
        // without a time stays at "0分钟" (index 0).
        Assert.Contains("dirTimeDp dropdown=2 \"10分钟\"", games);
        Assert.Contains("xzTimeDp dropdown=3 \"15分钟\"", games);
        Assert.Contains("jxTimeDp dropdown=0 \"0分钟\"", games);
        Assert.Empty(mFaults);
    }
}
