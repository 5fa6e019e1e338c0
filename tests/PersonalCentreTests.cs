/*
 * Tests the follow-up panel, the personal centre and the panels it opens, each against a fresh
 * RunningClinic with its own server and a login made from the login panel. The using block
 * disposes the clinic at the end of each test, so no state passes between tests. Each test drives
 * the UI through RunningClinic.Do commands, reads panels back with Show and Shows, confirms tips
 * with ConfirmTip, and checks the server's stored state: visits, the operator's profile and logged
 * requests.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using IxriTro.Account;
using IxriTro.Record;
using JalsaTia.Scripts;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

/// <summary>The follow-ups, the personal centre and what it opens.</summary>
public class PersonalCentreTests
{
    /// <summary>
    /// Turns a time into the whole seconds that the protocol's time fields carry. Seeded data and
    /// expected values both go through it, so both sides round the same way.
    /// </summary>
    static int Seconds(DateTime time)
    {
        return (int)Tool.GetSecondByDateTime(time);
    }

    [Fact]
    public void FollowUpPanelShowsThePatientsSummaryAndSetsAStatusWithARemark()
    {
        using (var clinic = new RunningClinic())
        {
            // 王小明 of the data file, followed up yesterday.
            var people = new EmptyReturn { Userid = 1001, Peopleid = "200001", Peopletype = 1 };
            // A visit made yesterday, seeded before the panel is opened. It sets the last
            // follow-up time but falls outside today's list.
            clinic.Server.Visits.Add(new ReturnVisitUpReq { People = people, Paccessstate = new Returnaccess { Accessstate = 1, Remark = "训练正常", Accesscreatetime = Seconds(DateTime.Now.AddDays(-1)) } });

            // The amblyopia patients by name, then the follow-up button of the row.
            RunningClinic.Do("pick Up/AcountTypeDropdown 1");
            // Choosing the dropdown entry sends a request. The name search waits for its reply.
            Assert.True(clinic.Wait(() => !NetWorkManager.Instance.IsRequesting));
            RunningClinic.Do("type Up/NameInput 王小明", "click Up/FindBt");
            Assert.True(RunningClinic.Shows("Down", "王小明"));
            // The path is quoted because it contains spaces.
            RunningClinic.Do("click \"Down/Scroll View/Viewport/Content/item(Clone)/VisitStatueBtn\"");
            Assert.True(RunningClinic.Opens("PANEL_RETURNVISIT_VIEW"));
            const string panel = "ReturnVisitPanel_new(Clone)";
            Assert.True(RunningClinic.Shows(panel + "/leftBg/Name", "王小明"));
            Assert.Contains("\"弱视\"", RunningClinic.Show(panel + "/leftBg/AccountType"));
            // The training count comes from the server's data file for this patient.
            Assert.Contains("\"18/30\"", RunningClinic.Show(panel + "/leftBg/TrainCount"));
            Assert.Contains("\"" + Tool.GetDateStr(Seconds(DateTime.Now.AddDays(-1))) + "\"", RunningClinic.Show(panel + "/leftBg/LastReturnVisitTime"));
            // The list covers today only: yesterday's visit is left out.
            Assert.DoesNotContain("训练正常", RunningClinic.Show(panel + "/rightBg"));

            // Dropdown value 2 is the status whose text is asserted below, and the remark typed
            // here must come back in the list.
            RunningClinic.Do("click " + panel + "/leftBg/ChangeStatueBtn", "pick " + panel + "/EditVisitStatue/VisitStatueDropdown 2",
                "type " + panel + "/EditVisitStatue/NodeInput 电话未接通", "click " + panel + "/EditVisitStatue/ConfirmBtn");
            clinic.ConfirmTip("修改成功");
            // Shows waits until the list holds the new entry, which is added only after the server
            // confirms the change.
            Assert.True(RunningClinic.Shows(panel + "/rightBg/Scroll View", "note \"电话未接通\""));
            Assert.Contains("status \"联系不上\"", RunningClinic.Show(panel + "/rightBg/Scroll View"));
            // Saving moves the last follow-up time to today.
            Assert.True(RunningClinic.Shows(panel + "/leftBg/LastReturnVisitTime", "\"" + Tool.GetDateStr(Seconds(DateTime.Now)) + "\""));
            // The edit box is gone from the panel once the change is saved.
            Assert.DoesNotContain("EditVisitStatue", RunningClinic.Show(panel));
        }
    }

    [Fact]
    public void StatisticsChartShowsTheMonthsOfTheChosenRange()
    {
        DateTime month = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
        // Four months are seeded, this one first. Month i back has 10 + i visits, so this month
        // has 10, and a rate of "0.5" in every month.
        using (var clinic = new RunningClinic(data => data["visitStatistics"] = new JArray(
            Enumerable.Range(0, 4).Select(i => new JObject
            {
                ["createtime"] = month.AddMonths(-i).ToString("yyyy-MM"),
                ["accesscount"] = 10 + i,
                ["accessrate"] = "0.5",
            }))))
        {
            clinic.OpenPersonalCentre();
            RunningClinic.Do("click leftBg/ReturnVisitData");
            Assert.True(RunningClinic.Opens("PANEL_RETURNVISIT_DATA_VIEW"));
            // The \n is a backslash and an n in the Show output. The rate 0.5 is shown as 50%.
            Assert.True(RunningClinic.Shows("Chart/BarChart", "时间：" + month.ToString("yyyy-MM") + "\\n访问次数：10\\n成功率：50%"));
            // By default the chart holds only this month, as a single bar with no Bar1.
            Assert.DoesNotContain("Bar1", RunningClinic.Show("Chart/BarChart"));

            // The last three months, this one included.
            RunningClinic.Do("pick MonthDp 2");
            Assert.True(RunningClinic.Shows("Chart/BarChart", "Bar2"));
            string chart = RunningClinic.Show("Chart/BarChart");
            Assert.Contains(month.AddMonths(-2).ToString("yyyy-MM"), chart);
            Assert.Contains(month.ToString("yyyy-MM"), chart);
            Assert.DoesNotContain(month.AddMonths(-3).ToString("yyyy-MM"), chart);
        }
    }

    [Fact]
    public void PersonalCentreShowsTheRemainingChecksAndItsExitReturnsToTheLogin()
    {
        using (var clinic = new RunningClinic())
        {
            clinic.OpenPersonalCentre();
            // The remaining check count is read from the server's data when the personal centre is
            // shown.
            Assert.Contains("剩余检查次数：100", RunningClinic.Show("leftBg/RestCheckCountTx"));

            RunningClinic.Do("click leftBg/ExitButton");
            clinic.ConfirmTip("是否确定退出应用？");
            Assert.True(RunningClinic.Opens(UI_PANEL_NAME.PANEL_LOGIN_VIEW));
            // Leaving closes the personal centre and the menu, not just covers them with the login
            // panel.
            Assert.False(UIPanelManager.IsOpen("PANEL_PERSONMIAN_VIEW"));
            Assert.False(UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_MENU_VIEW));

            // A second login in the same session works after leaving.
            Assert.True(clinic.LogIn("123456"));
            Assert.False(UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_LOGIN_VIEW));
        }
    }

    [Fact]
    public void OwnNameSexAndBirthdayAreStoredByTheServerAndShown()
    {
        using (var clinic = new RunningClinic())
        {
            clinic.OpenPersonalCentre();
            RunningClinic.Do("click leftBg/Name/EditButton");
            Assert.True(RunningClinic.Opens("PANEL_CHANGEDATA_VIEW"));
            // The name and sex fields start from the operator's profile as the server holds it.
            Assert.Contains("input=\"李医生\"", RunningClinic.Show("Name/InputField"));
            Assert.Contains("dropdown=1", RunningClinic.Show("Sex/Dropdown"));

            // A type command with no text empties the field. The empty name is refused before
            // anything is sent.
            RunningClinic.Do("type Name/InputField", "click SureButton");
            clinic.ConfirmTip("姓名不能为空！");

            // Birthday is typed as yyyy-MM-dd. It is compared below as the seconds of that local
            // date.
            RunningClinic.Do("type Name/InputField 王医生", "pick Sex/Dropdown 0", "type Birth/DatePicker/Date 1985-06-15", "click SureButton");
            clinic.ConfirmTip("账户资料修改成功!!");
            Assert.True(clinic.Wait(() => !UIPanelManager.IsOpen("PANEL_CHANGEDATA_VIEW")));
            Assert.Contains("\"王医生\"", RunningClinic.Show("leftBg/Name"));
            Assert.Contains("\"男\"", RunningClinic.Show("leftBg/Sex"));
            Assert.Equal("王医生", clinic.Server.Operator.RealName);
            // Sex 0 is what the panel shows as 男 after the save.
            Assert.Equal(0, clinic.Server.Operator.Sex);
            Assert.Equal(Seconds(new DateTime(1985, 6, 15)), clinic.Server.Operator.Birthday);
        }
    }

    [Fact]
    public void PhoneChangesOnlyWithTheCodeTextedToTheCurrentPhone()
    {
        using (var clinic = new RunningClinic())
        {
            clinic.OpenPersonalCentre();
            RunningClinic.Do("click leftBg/PhoneButton");
            Assert.True(RunningClinic.Opens("PANEL_PCHANGEPHONE_VIEW"));
            // The old-phone step accepts only the operator's current number.
            RunningClinic.Do("type FirstStep/OldPhone/InputField 13800000001", "click FirstStep/GetCodeButton");
            clinic.ConfirmTip("请输入正确的手机号码");

            RunningClinic.Do("type FirstStep/OldPhone/InputField 13800000000", "click FirstStep/GetCodeButton");
            // The code is texted, and the program keeps it from the reply.
            Assert.True(clinic.Wait(() => clinic.ServerLog.Contains("your code is") && !NetWorkManager.Instance.IsRequesting));
            string code = Regex.Match(clinic.ServerLog, @"your code is (\d+)").Groups[1].Value;
            // Picks a six-digit code sure to differ from the real one, even when the real one is
            // 000000.
            string wrong = code == "000000" ? "111111" : "000000";
            RunningClinic.Do("type FirstStep/Code/InputField " + wrong, "click FirstStep/NextStepButton");
            clinic.ConfirmTip("请输入正确的验证码");
            // A wrong code keeps the flow on the first step.
            Assert.False(UIPanelManager.IsOpen("PANEL_PCHANGENEWPHONE_VIEW"));

            RunningClinic.Do("type FirstStep/Code/InputField " + code, "click FirstStep/NextStepButton");
            Assert.True(RunningClinic.Opens("PANEL_PCHANGENEWPHONE_VIEW"));
            RunningClinic.Do("type NewPhone/InputField 13912345678", "click SureButton");
            clinic.ConfirmTip("修改成功！！");
            // Only the server's reply says so: nothing tells of a success before it.
            Assert.Equal(1, clinic.TipTexts.Count(t => t.StartsWith("修改成功")));
            Assert.Equal("13912345678", UserManager.Instance.Telphone);
            // Both the logged-in user and the server's profile hold the new number.
            Assert.Equal("13912345678", clinic.Server.Operator.Telphone);
        }
    }

    [Fact]
    public void PasswordRulesRefuseWeakShortAndLetterOnlyPasswordsAndTheNewOneLogsIn()
    {
        using (var clinic = new RunningClinic())
        {
            clinic.OpenPersonalCentre();
            RunningClinic.Do("click leftBg/PasswordButton");
            Assert.True(RunningClinic.Opens("PANEL_PCHANGEPASSWORD_VIEW"));

            // Types the old password and the new one twice, clicks sure, and confirms the expected
            // tip. A refused attempt leaves the panel open for the next one.
            void Change(string old, string password, string tip)
            {
                RunningClinic.Do("type OldPassword/InputField " + old, "type NewPassword/InputField " + password,
                    "type ConfirmPassword/InputField " + password, "click Bg/SureButton");
                clinic.ConfirmTip(tip);
            }
            // abc12345 is on the shipped weak-password list.
            Change("123456", "abc12345", "您输入的密码过于简单，请重新输入");
            // xy12z has 5 characters, under the minimum of 8.
            Change("123456", "xy12z", "密码至少输入8位！");
            // clinicpass is long enough but has no digit.
            Change("123456", "clinicpass", "密码由数字和字母组成！");
            Change("654321", "clinic2026", "请输入正确的原密码");
            // The four refusals are all decided in the program, so no password request (10161)
            // reaches the server.
            Assert.DoesNotContain(clinic.Logged(), e => e.Cmd == 10161);

            Change("123456", "clinic2026", "密码修改成功！");
            Assert.True(clinic.Wait(() => !UIPanelManager.IsOpen("PANEL_PCHANGEPASSWORD_VIEW")));
            // The server's profile (20171) after the change: a second change in the session takes the new password as the old one.
            RunningClinic.Do("click leftBg/PasswordButton");
            Assert.True(RunningClinic.Opens("PANEL_PCHANGEPASSWORD_VIEW"));
            Change("clinic2026", "clinic2027", "密码修改成功！");

            // The server refuses a change with a wrong old password (errorcode 2).
            NetWorkManager.Instance.SendCmd(10161, 20161, new UserInfo { Userid = 1001, Oldpassword = "123456", Password = "other2026" });
            clinic.ConfirmTip("原密码错误，请重新输入。");

            RunningClinic.Do("click leftBg/ExitButton");
            clinic.ConfirmTip("是否确定退出应用？");
            Assert.True(RunningClinic.Opens(UI_PANEL_NAME.PANEL_LOGIN_VIEW));
            // The first password no longer works after the changes.
            Assert.False(clinic.LogIn("123456"));
            clinic.ConfirmTip("账号或密码错误");
            Assert.True(clinic.LogIn("clinic2027"));
        }
    }

    [Fact]
    public void OperationLogPagesByDateAndOpensOneEntry()
    {
        using (var clinic = new RunningClinic())
        {
            clinic.OpenPersonalCentre();
            // More logged requests: the totals asked for again.
            for (int i = 0; i < 4; i++)
            {
                RunningClinic.Do("click rightUpBg/FindBt");
                Assert.True(clinic.Wait(() => !NetWorkManager.Instance.IsRequesting));
            }
            RunningClinic.Do("click leftBg/CheckLogger");
            Assert.True(RunningClinic.Opens("PANEL_CHECKLOGGER_VIEW"));
            const string list = "CheckLoggerPanel_new(Clone)/Scroll View";
            const string pager = "CheckLoggerPanel_new(Clone)/PageSet(Clone)/PageText";
            Assert.True(RunningClinic.Shows(list, "item(Clone)"));
            // Heartbeats are not operations: the log lists the other requests, newest first, the
            // list request itself at the head.
            var log = clinic.Logged();
            // 10000 is left out of the count because heartbeats are not listed as operations.
            int logged = log.Count(e => e.Cmd != 10000);
            // (logged + 7) / 8 rounds up: with 12 entries, 19 / 8 = 2 pages.
            Assert.Equal(2, (logged + 7) / 8);
            Assert.Contains("1/2", RunningClinic.Show(pager));
            string first = RunningClinic.Show(list);
            Assert.Equal(8, Regex.Matches(first, "item\\(Clone\\)").Count);
            // An entry's id is its 1-based place in the full log, heartbeats included. The first
            // row is the newest request that is not a heartbeat.
            Assert.Equal(log.FindLastIndex(e => e.Cmd != 10000) + 1, int.Parse(Regex.Match(first, "id \"(\\d+)\"").Groups[1].Value));

            // The second page holds the oldest, the login among them.
            RunningClinic.Do("click CheckLoggerPanel_new(Clone)/PageSet(Clone)/NextBtn");
            Assert.True(RunningClinic.Shows(pager, "2/2"));
            Assert.True(RunningClinic.Shows(list, "systemMode \"登录\""));
            string second = RunningClinic.Show(list);
            Assert.True(Regex.Matches(second, "item\\(Clone\\)").Count < 8);

            // One entry: the request as it came.
            int id = int.Parse(Regex.Match(second, "id \"(\\d+)\"").Groups[1].Value);
            string mode = Regex.Match(second, "systemMode \"([^\"]*)\"").Groups[1].Value;
            RunningClinic.Do("click \"" + list + "/Viewport/Content/item(Clone)/checkBt\"");
            Assert.True(RunningClinic.Opens("PANEL_LOGGERDETAIL_VIEW"));
            Assert.True(RunningClinic.Shows("LoggerDetailPanel_new(Clone)/id", "\"" + id + "\""));
            Assert.Contains("\"" + mode + "\"", RunningClinic.Show("LoggerDetailPanel_new(Clone)/Model"));
            // id - 1 indexes the logged requests directly, since ids are 1-based.
            string request = clinic.Logged()[id - 1].Request;
            // Show escapes the quotes in the text, so the expected request is escaped the same
            // way.
            Assert.Contains(request.Replace("\"", "\\\""), RunningClinic.Show("LoggerDetailPanel_new(Clone)/RequestContent"));

            // Days with no requests: an empty list.
            RunningClinic.Do("click Back");
            Assert.True(clinic.Wait(() => !UIPanelManager.IsOpen("PANEL_LOGGERDETAIL_VIEW")));
            // The test expects no logged requests three days back, so both ends of the range are
            // set to that day.
            string day = DateTime.Today.AddDays(-3).ToString("yyyy-MM-dd");
            RunningClinic.Do("type CheckLoggerPanel_new(Clone)/DatePickerStart/Date " + day, "type CheckLoggerPanel_new(Clone)/DatePickerEnd/Date " + day,
                "click CheckLoggerPanel_new(Clone)/FindBt");
            // An empty result shows page 1 of 0.
            Assert.True(RunningClinic.Shows("CheckLoggerPanel_new(Clone)/PageSet(Clone)/PageText", "1/0"));
            Assert.DoesNotContain("item(Clone)", RunningClinic.Show("CheckLoggerPanel_new(Clone)/Scroll View"));
        }
    }

    [Fact]
    public void InstructionAndCopyrightPagesOpenFromThePersonalCentreAndGoBack()
    {
        using (var clinic = new RunningClinic())
        {
            clinic.OpenPersonalCentre();
            RunningClinic.Do("click leftBg/InstructionButton");
            Assert.True(RunningClinic.Opens("PANEL_INSTRUCTION_VIEW"));
            Assert.Contains("产品说明", RunningClinic.Show("CurPosition"));
            RunningClinic.Do("click Back");
            Assert.True(clinic.Wait(() => !UIPanelManager.IsOpen("PANEL_INSTRUCTION_VIEW")));

            RunningClinic.Do("click leftBg/CopyrightButton");
            Assert.True(RunningClinic.Opens("PANEL_COPYRIGHT_VIEW"));
            Assert.Contains("版权声明", RunningClinic.Show("CurPosition"));
            RunningClinic.Do("click Back");
            Assert.True(clinic.Wait(() => !UIPanelManager.IsOpen("PANEL_COPYRIGHT_VIEW")));
            // Both pages go back to the personal centre, not to the menu.
            Assert.True(UIPanelManager.IsOpen("PANEL_PERSONMIAN_VIEW"));
        }
    }
}
