using System;
using System.Linq;
using ClinicServerStub;
using IxriTro.Account;
using JalsaTia.Scripts;
using UnityEngine;
using Xunit;

/// <summary>
/// The patient jobs as the program runs them: the program starts against the server
/// stand-in, the operator logs in and works on the patient list with the player's commands.
/// </summary>
public class PatientTests : ClinicSession
{
    /// <summary>
    /// Each test gets a fresh program on its own free port, so no server state carries between
    /// tests; a failed login shows the whole scene in the message.
    /// </summary>
    public PatientTests()
    {
        Start(settings: AfterSales(Play.FreePort()));
        Assert.True(LogIn(), Show(""));
    }

    /// <summary>
    /// The lower half of the main patient panel, where the list rows are drawn.
    /// </summary>
    static string Rows => Show("UserMainPanel_new(Clone)/Down");

    /// <summary>A check-system patient of the operator, as one that the program created.</summary>
    UserItemSuc Seed(string name, string phone)
    {
        // Ids count up from 500000 by list size, so seven seeds on an empty list get "500000" to
        // "500006". The doctor name matches the operator, whom later checks expect to own created
        // and imported patients.
        var patient = new UserItemSuc { Userid = 1001, Peopleid = (500000 + Server.Patients.Count).ToString(), Name = name, Telphone = phone, Account = phone, Doctorname = "李医生" };
        // The list entry and its detail go in under one lock on the patient list, so a reader
        // holding that lock never finds one without the other.
        lock (Server.Patients)
        {
            Server.Patients.Add(patient);
            Server.PatientDetails[patient.Peopleid] = new NewCheckPeople { Userid = 1001, Peopleid = patient.Peopleid, Realname = name, Telphone = phone };
        }
        return patient;
    }

    /// <summary>
    /// Fills only the two fields the duplicate check compares, then saves through the create
    /// request.
    /// </summary>
    void CreateWithForm(string name, string phone)
    {
        Do("click AddUserBt");
        Do("type UserInformation/Name/InputField " + name);
        Do("type UserInformation/Phone/InputField " + phone);
        Send("click SaveButton", 10061);
    }

    [Fact]
    public void ListPagesFiltersAndDrillsIntoAHomeGroup()
    {
        // Seven patients make two pages of six: the sixth is the last row of page one and the
        // seventh is alone on page two. The phones run 13500000001 to 13500000007.
        for (int i = 1; i <= 7; i++)
        {
            Seed("患者" + i, "1350000000" + i);
        }
        Send("click FindBt", 10021);
        Assert.Contains("PageText \"1/2\"", Show("UserMainPanel_new(Clone)/PageSet(Clone)"));
        Assert.Contains("患者6", Rows);
        Assert.DoesNotContain("患者7", Rows);
        Send("click NextBtn", 10021);
        Assert.Contains("患者7", Rows);
        Assert.DoesNotContain("患者1", Rows);

        Do("type Up/NameInput 患者3");
        Send("click FindBt", 10021);
        Assert.Contains("患者3", Rows);
        Assert.DoesNotContain("患者2", Rows);
        // The name filter is emptied so the next search narrows by phone alone.
        Do("type Up/NameInput ");
        Do("type Up/PhoneInput 13500000005");
        Send("click FindBt", 10021);
        Assert.Contains("患者5", Rows);
        Assert.DoesNotContain("患者3", Rows);
        Do("type Up/PhoneInput ");

        // The amblyopia accounts of the data file, then those followed up (已回访).
        Send("pick Up/AcountTypeDropdown 1", 10021);
        Assert.Contains("王小明", Rows);
        Assert.Contains("赵欣然", Rows);
        Do("pick Up/VisitStatueDropdown 2");
        Send("click FindBt", 10021);
        Assert.Contains("赵欣然", Rows);
        Assert.DoesNotContain("王小明", Rows);
        // Option 0 drops the follow-up filter again, so only the doctor name narrows the next
        // search.
        Do("pick Up/VisitStatueDropdown 0");
        Do("type Up/DocotorInput 王医生");
        Send("click FindBt", 10021);
        Assert.DoesNotContain("赵欣然", Rows);

        // Emptied so the doctor filter does not carry into the group search.
        Do("type Up/DocotorInput ");

        // A home-edition group opens on its members.
        Send("pick Up/AcountTypeDropdown 3", 10021);
        Assert.Contains("<color=blue>周家</color>", Rows);
        // Clicking a group's name asks for the list again and shows its members in place of the
        // group row.
        Send("click Namebt", 10021);
        Assert.Contains("周一诺", Rows);
        Assert.Contains("周二诺", Rows);
        Assert.DoesNotContain("周家", Rows);
    }

    [Fact]
    public void QuickFollowUpStatusIsKeptAndTheListRefreshes()
    {
        Send("pick Up/AcountTypeDropdown 1", 10021);
        Assert.Contains("<color=red>未回访</color>", Rows);
        Do("pick EditVisitStatue/VisitStatueDropdown 2");
        Do("type EditVisitStatue/NodeInput 电话无人接听");
        // Counted before the confirm, so the wait below can tell the refresh after the status
        // change from earlier list requests.
        int lists = Requests(10021);
        Send("click EditVisitStatue/ConfirmBtn", 10561);
        // The rows are read only once the new list request has been answered and nothing is in
        // flight.
        Assert.True(Wait(() => Requests(10021) > lists && !NetWorkManager.Instance.IsRequesting));

        var visit = Assert.Single(Server.Visits);
        // 200001 is 王小明, the first amblyopia row on which the quick edit works.
        Assert.Equal("200001", visit.People.Peopleid);
        Assert.Equal(2, visit.Paccessstate.Accessstate);
        Assert.Equal("电话无人接听", visit.Paccessstate.Remark);
        Assert.True(visit.Paccessstate.Accesscreatetime > 0);
        Assert.Contains("<color=red>联系不上</color>", Rows);
    }

    [Fact]
    public void CreatedPatientIsListedThenADuplicateIsRefusedAndAnEditIsShownInTheProfile()
    {
        Do("click AddUserBt");
        Do("type UserInformation/Name/InputField 张三");
        Do("type UserInformation/Phone/InputField 13812345678");
        // A right-eye value of -1.5 is stored and shown with two decimals as "-1.50".
        Do("type R_Eye_DS/InputField -1.5");
        Send("click SaveButton", 10061);
        Assert.Equal("Content \"添加检查账号成功!!\"\n", ConfirmTip());
        Assert.True(Wait(() => Rows.Contains("张三")));
        // On success the add form closes; on a duplicate it stays open.
        Assert.False(UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_USERADDPARAME_VIEW));
        var created = Server.PatientDetails.Values.Single(p => p.Realname == "张三");
        Assert.Equal("-1.50", created.Rds);
        Assert.Equal("13812345678", Server.Patients.Single(p => p.Name == "张三").Account);

        // The same name and phone again: refused, and the form stays open.
        CreateWithForm("张三", "13812345678");
        Assert.Contains("系统中已存在相同姓名和相同电话号码的用户记录", ConfirmTip());
        Assert.True(UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_USERADDPARAME_VIEW));
        Assert.Single(Server.Patients, p => p.Name == "张三");
        // Closes the refused form before the profile is opened.
        Do("click Back");

        Send("click PersonalInformationBtn", 10071);
        Do("click EditBtn");
        Assert.Contains("input=\"-1.50\"", Show("R_Eye_DS"));
        Do("type UserInformation/Phone/InputField 13812340000");
        Send("click SaveButton", 10081);
        Assert.Equal("Content \"修改用户信息成功!!\"\n", ConfirmTip());
        Assert.True(Wait(() => Show("UserInformationPanel_new(Clone)/leftBg/phone").Contains("13812340000")));
        Assert.Equal("13812340000", Server.PatientDetails[created.Peopleid].Telphone);
        // Changing the phone leaves the stored eye value as it was.
        Assert.Equal("-1.50", Server.PatientDetails[created.Peopleid].Rds);
    }

    [Fact]
    public void ProfileDeletesACaseRecordThenThePatientAndTheListRefreshes()
    {
        var patient = Seed("王五", "13600000001");
        var person = Server.PatientDetails[patient.Peopleid];
        Server.AddCase(person, new[] { new caseimages { Thumbnail = "a_t.jpg", Content = "a.jpg" } });
        Server.AddCase(person, new[] { new caseimages { Thumbnail = "b_t.jpg", Content = "b.jpg" } });
        Send("click FindBt", 10021);

        Send("click PersonalInformationBtn", 10431);
        Wait(() => Show("UserInformationPanel_new(Clone)/leftBg/Name").Contains("王五"));
        string cases = Show("UserInformationPanel_new(Clone)/rightBg");
        Assert.Contains("id \"1\"", cases);
        Assert.Contains("id \"2\"", cases);

        // The lower-case button belongs to a case row; the capitalised one below deletes the whole
        // account.
        Do("click deleteBtn");
        Send("click TipPanel(Clone)/SureBtn", 10445);
        Assert.Equal("Content \"删除病历成功!!\"\n", ConfirmTip());
        Assert.True(Wait(() => !Show("UserInformationPanel_new(Clone)/rightBg").Contains("id \"2\"")));
        // The newest case was first in the list and is gone; the other is left.
        Assert.Equal("a.jpg", Assert.Single(Server.Cases).Mcaseimages[0].Content);

        Do("click DeleteBtn");
        Send("click TipPanel(Clone)/SureBtn", 10051);
        // Counted before the tip is read, so the wait below sees the list refresh that follows the
        // account deletion.
        int lists = Requests(10021);
        Assert.Equal("Content \"删除账号成功!!\"\n", ConfirmTip());
        Assert.True(Wait(() => Requests(10021) > lists && !NetWorkManager.Instance.IsRequesting));
        Assert.False(UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_USERINFORMATION_VIEW));
        Assert.DoesNotContain("王五", Rows);
        // The patient's remaining case goes with the account.
        Assert.Empty(Server.Cases);
        Assert.False(Server.PatientDetails.ContainsKey(patient.Peopleid));
    }

    [Fact]
    public void ImportNeedsNameAndPhoneThenAddsTheFoundAccountToTheList()
    {
        Do("click SearchBt");
        Do("type Bg/NameInput 陈静");
        Do("click Bg/FindBt");
        // Without a phone the search is refused with a tip and no request is awaited.
        Assert.Equal("Content \"请输入手机号码！\"\n", ConfirmTip());
        Do("type Bg/PhoneInput 13700000001");
        Send("click Bg/FindBt", 10031);
        Assert.Contains("name \"陈静\"", Show("ImportUserPanel(Clone)/Bg"));

        // The toggle selects the found account for import.
        Do("click Tg");
        Send("click Bg/ImportButton", 10041);
        int lists = Requests(10021);
        Assert.Equal("Content \"导入账号成功!!\"\n", ConfirmTip());
        Assert.True(Wait(() => Requests(10021) > lists && !NetWorkManager.Instance.IsRequesting));
        Assert.False(UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_IMPORT_USER_VIEW));
        Assert.Contains("陈静", Rows);
        // An imported account is put under the operator's doctor name.
        Assert.Equal("李医生", Server.Patients.Single(p => p.Name == "陈静").Doctorname);
    }

    [Fact]
    public void TransferBindsACheckPatientToATrainingAccountUnderTheChosenDoctor()
    {
        Seed("张三", "13812345678");
        Send("click FindBt", 10021);
        Send("click PersonalInformationBtn", 10431);
        Do("click MoveUserButton");
        Do("type MoveUserPanel_new(Clone)/NameInput 林晓");
        Send("click MoveUserPanel_new(Clone)/FindBt", 10361);
        Assert.Contains("name \"林晓\"", Show("MoveUserPanel_new(Clone)"));

        Do("click Tg");
        Do("click MoveUserPanel_new(Clone)/ConfirmButton");
        // The first confirm sends 10371 itself, so the test waits for that one request to be
        // answered.
        Assert.True(Wait(() => Requests(10371) == 1 && !NetWorkManager.Instance.IsRequesting));
        // A tenth-second pause for the panel switch; the result is ignored.
        Wait(() => false, 0.1);
        Assert.False(UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_MOVE_USER_VIEW));
        string second = Show("SecondMoveUserPanel_new(Clone)");
        // The account's training plans and the doctors.
        Assert.Contains("视觉刺激左眼10分钟", second);
        Assert.Contains("同时视交替抑制5分钟", second);
        // The doctor choice starts on the operator; option 1 is the doctor the moved account ends
        // up under.
        Assert.Contains("DoctorTypeDropdown dropdown=0 \"李医生\"", second);

        Do("pick DoctorTypeDropdown 1");
        Do("click NewToggle");
        Send("click SecondMoveUserPanel_new(Clone)/ConfirmButton", 10391);
        Assert.Equal("Content \"迁移成功\"\n", ConfirmTip());
        Assert.True(Wait(() => !UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_SECOND_MOVE_USER_VIEW)));
        Assert.DoesNotContain(Server.Patients, p => p.Name == "张三");
        Assert.Equal("王医生", Server.Patients.Single(p => p.Name == "林晓").Doctorname);
    }
}

/// <summary>The patient list of an operator whose account lacks one of the editions.</summary>
public class PatientTypeFilterTests : ClinicSession
{
    [Fact]
    public void TypeFilterAsksForTheTypeItsOptionNamesWhenAnEditionIsOff()
    {
        // Turns the amblyopia edition off in the login reply before the program starts.
        Start(d => d["login"]["mUserpemission"]["isAmblyopia"] = 0);
        Assert.True(LogIn(), Show(""));
        // Without the amblyopia edition the second option is the binocular one (type 2).
        Send("pick Up/AcountTypeDropdown 1", 10021);
        string rows = Show("UserMainPanel_new(Clone)/Down");
        Assert.Contains("孙浩", rows);
        Assert.DoesNotContain("王小明", rows);
    }
}
