using System;
using System.IO;
using System.Linq;
using System.Text;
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
class RecordsProgram : IDisposable
{
    public const string PeopleId = "P100";
    public readonly ClinicServer Server;
    private readonly HttpEndpoint mHttp;

    public RecordsProgram()
    {
        int httpPort = Play.FreePort();
        Server = new ClinicServer(0, "doctor", "123456", Play.ServerData, TextWriter.Null) { HeartbeatDelay = TimeSpan.FromSeconds(0.5) };
        Server.Start();
        Server.Patients.Add(new UserItemSuc { Userid = 1001, Peopleid = PeopleId, Peopletype = 0, Name = "张三" });
        Directory.CreateDirectory("StreamingAssets");
        string config = "{\"Url\":\"http://127.0.0.1:" + httpPort + "/Configuration.scf\",\"Version\":1,"
            + "\"Config\":{\"Apk\":{\"AppVersionCode\":\"1.0.0\"},\"Server\":{\"IP\":\"127.0.0.1\",\"Port\":" + Server.Port + "}}}";
        File.WriteAllBytes("StreamingAssets/Configuration.scf", FileCryptoTool.EncryptBytes(Encoding.UTF8.GetBytes(config)));
        mHttp = new HttpEndpoint(httpPort, "StreamingAssets/Configuration.scf", TextWriter.Null);
        mHttp.Start();

        // What earlier tests left: their logics, panels and connection.
        UILogicController.Instance.Dispose();
        UIPanelManager.Dispose();
        FoundationConfig.SetIsConnectedIn(false);
        NetWorkManager.Instance.Dispose();
        Player.Reset();
        try
        {
            new GameObject("GameControl").AddComponent<GameControl>();
            Assert.True(Play.Until(() => UIPanelManager.GetFirstShowPanel() != null
                && NetWorkManager.Instance.NetState == NETSTATE.CONNECTED && !NetWorkManager.Instance.IsRequesting, 20));
            // An account logged in by an earlier test logs in again on connecting.
            if (UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_LOGIN_VIEW))
            {
                Do("type Account doctor");
                Do("type Password 123456");
                Do("click LoginBtn");
            }
            Assert.True(Play.Until(() => Player.Command("show Canvas").Contains("CheckRecordBtn"), 20));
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
        Assert.True(Play.Until(() => UIPanelManager.IsOpen("PANEL_CHECK_RECORD_VIEW") && Requests(10121) == 1 && !NetWorkManager.Instance.IsRequesting));
    }

    /// <summary>Requests of that id the server has handled.</summary>
    public int Requests(ushort cmd)
    {
        lock (Server.RequestLog)
        {
            return Server.RequestLog.Count(r => r.Cmd == cmd);
        }
    }

    /// <summary>The record list's rows that show (the record view's Scroll View/Viewport/Content).</summary>
    public static GameObject[] Rows()
    {
        var content = UIPanelManager.GetPanel("PANEL_CHECK_RECORD_VIEW").GetGameObject.transform.Find("Scroll View/Viewport/Content");
        return Enumerable.Range(0, content.childCount).Select(i => content.GetChild(i).gameObject).Where(go => go.activeSelf).ToArray();
    }

    public static string ReportPath => Path.Combine(Application.persistentDataPath, "report.html");

    public void Dispose()
    {
        mHttp.Stop();
        Server.Stop();
        LoggerTool.Close();
        UILogicController.Instance.Dispose();
        UIPanelManager.Dispose();
        FoundationConfig.SetIsConnectedIn(false);
        NetWorkManager.Instance.Dispose();
        Player.Reset();
    }
}
