using System;
using System.IO;
using System.Linq;
using ClinicServerStub;
using IxriTro.Account;
using IxriTro.Record;
using IxriTro.WinCheckup;
using JalsaTia.Scripts;
using UnityEngine;
using Xunit;

/// <summary>
/// The program started from its first scene against a clinic server stand-in whose patient list
/// holds one patient with check records (seeded as the check runs write them), logged in, at the
/// patient list.
/// </summary>
class RecordsProgram : ClinicSession
{
    public const string PeopleId = "P100";

    public RecordsProgram()
    {
        try
        {
            Start();
            lock (Server.Patients)
            {
                Server.Patients.Add(new UserItemSuc { Userid = 1001, Peopleid = PeopleId, Peopletype = 0, Name = "张三" });
            }
            Assert.True(LogIn());
            Assert.Contains("CheckRecordBtn", Player.Command("show Canvas"));
        }
        catch
        {
            Dispose();
            throw;
        }
    }

    /// <summary>Adds the record to the server's check records under the check id.</summary>
    public CheckIdSuc Seed(int checkId, DateTime created, string peopleId = PeopleId)
    {
        var record = Record(created, peopleId);
        lock (Server.CheckRecords)
        {
            Server.CheckRecords[checkId] = record;
        }
        return record;
    }

    /// <summary>A record of the patient with the results of six checks, as a check run leaves it (10111).</summary>
    public static CheckIdSuc Record(DateTime created, string peopleId = PeopleId)
    {
        return new CheckIdSuc
        {
            People = new EmptyReturn { Userid = 1001, Peopleid = peopleId },
            Peopleinfo = new NewCheckPeople { Realname = "张三", Sex = "0", Birthday = (int)Tool.GetSecondByDateTime(new DateTime(2015, 6, 1)), Peopleid = peopleId },
            Createtime = (int)Tool.GetSecondByDateTime(created),
            MSimultaneous = new SimultaneousVision { Simultaneous = 2, Simultaneous1 = 999, Simultaneous3 = 999, Simultsug = "融合功能正常" },
            IsSimultaneousVision = 1,
            MAnisomorphism = new Anisomorphism { Result = "3%", AnisomoSug = "无需矫正" },
            IsAnisomorphism = 1,
            MColor = new ColorVisionCheck { ColorVision = "红绿色弱", ColorSug = "建议复查色觉" },
            IsColorVisionCheck = 1,
            MVergence = new VergenceSensitivityCheck { Result = 11, Reactiontime = "2.1/2.6", VergenceSug = "加强聚散训练" },
            IsVergenceSensitivityCheck = 1,
            MContrat = new ContratSensitivityCheck { ContrastSensitivityLeft = "6,7,8,7,5,3", ContrastSensitivityRight = "5,6,7,6,4,2", ContrastSensitivityBoth = "无", ContrastSug = "对比敏感度偏低" },
            IsContratSensitivityCheck = 1,
            MGaze = new GazeCheck { Result = "[0,0,61,30,6,3]", Rightresult = "[0,0,50,32,12,6]", GazeSug = "左眼注视稳定", GazeRSug = "右眼注视欠稳定" },
            IsGazeCheck = 1,
            Allsug = "每日训练20分钟",
        };
    }

    public static string Do(string command)
    {
        string output = Player.Command(command);
        Assert.True(!output.StartsWith("no ") && !output.StartsWith("not "), command + ": " + output);
        return output;
    }

    /// <summary>Opens the patient's record list and waits for its first page (today's records).</summary>
    public void OpenRecordList()
    {
        Do("click CheckRecordBtn");
        Assert.True(Wait(() => UIPanelManager.IsOpen("PANEL_CHECK_RECORD_VIEW") && Requests(10121) == 1 && !NetWorkManager.Instance.IsRequesting));
    }

    /// <summary>The record list's rows that show (the record view's Scroll View/Viewport/Content).</summary>
    public static GameObject[] Rows()
    {
        var content = UIPanelManager.GetPanel("PANEL_CHECK_RECORD_VIEW").GetGameObject.transform.Find("Scroll View/Viewport/Content");
        return Enumerable.Range(0, content.childCount).Select(i => content.GetChild(i).gameObject).Where(go => go.activeSelf).ToArray();
    }

    public static string ReportPath => Path.Combine(Application.persistentDataPath, "report.html");
}
