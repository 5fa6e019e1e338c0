using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using ClinicServerStub;
using IxriTro.Account;
using IxriTro.Record;
using JalsaTia.Scripts;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The SFTP server of the case images for the tests: the one that .ci/run started, or else started
/// here by stubs/Sftp/sftpd.sh (and stopped after the tests).
/// </summary>
public class SftpServer : IDisposable
{
    public const int Port = 18022;
    private readonly bool mStartedHere;

    public SftpServer()
    {
        if (!Listening())
        {
            Script("start");
            mStartedHere = true;
        }
    }

    public void Dispose()
    {
        if (mStartedHere)
        {
            Script("stop");
        }
    }

    private static bool Listening()
    {
        try
        {
            using (new TcpClient("127.0.0.1", Port))
            {
                return true;
            }
        }
        catch (SocketException)
        {
            return false;
        }
    }

    private static void Script(string command)
    {
        string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
        using (var script = Process.Start(new ProcessStartInfo("bash", "stubs/Sftp/sftpd.sh " + command) { WorkingDirectory = root, UseShellExecute = false }))
        {
            script.WaitForExit();
            Assert.True(script.ExitCode == 0, "stubs/Sftp/sftpd.sh " + command + " failed (it needs root and openssh-server)");
        }
    }
}

/// <summary>
/// The case images as the program runs them: images picked in the upload panel or the
/// create form go to BaseDataPath and the real SFTP server (stubs/Sftp/sftpd.sh), then to the server
/// stand-in (10421); the case list and the case viewer fetch them back by SFTP when not cached.
/// </summary>
public class CaseImageTests : ClinicSession, IClassFixture<SftpServer>
{
    private readonly string mImages;

    public CaseImageTests(SftpServer sftp)
    {
        Start(settings: AfterSales(SftpServer.Port));

        // The images that the user picks: a photo larger than a thumbnail and a small scan.
        mImages = Path.Combine(Path.GetTempPath(), "case-images-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(mImages);
        File.WriteAllBytes(Path.Combine(mImages, "eye.jpg"), new Texture2D(1600, 1200).EncodeToJPG());
        File.WriteAllBytes(Path.Combine(mImages, "scan.png"), new Texture2D(200, 100).EncodeToPNG());

        Assert.True(LogIn());
    }

    public override void Dispose()
    {
        base.Dispose();
        Directory.Delete(mImages, true);
        foreach (var file in Directory.GetFiles(Application.persistentDataPath, "1001_*"))
        {
            File.Delete(file);
        }
    }

    string Image(string name) => Path.Combine(mImages, name);

    static string Local(string name) => GameConfig.BaseDataPath + name;

    /// <summary>A patient of the operator, listed and with an open profile.</summary>
    UserItemSuc OpenProfile(string name)
    {
        var patient = new UserItemSuc { Userid = 1001, Peopleid = (600000 + Server.Patients.Count).ToString(), Name = name, Telphone = "13900000001", Account = "13900000001", Doctorname = "李医生" };
        lock (Server.Patients)
        {
            Server.Patients.Add(patient);
            Server.PatientDetails[patient.Peopleid] = new NewCheckPeople { Userid = 1001, Peopleid = patient.Peopleid, Realname = name, Telphone = patient.Telphone };
        }
        Send("click FindBt", 10021);
        Send("click PersonalInformationBtn", 10431);
        return patient;
    }

    /// <summary>Picks the images in the open upload panel and uploads them; returns the panel's state text.</summary>
    string Upload(params string[] images)
    {
        Do("click UpCasesPanel_new(Clone)/AddBtn " + string.Join(" ", images.Select(i => "\"" + i + "\"")));
        Do("click UpButton");
        // The transfer's own connect gives up after SSH.NET's 30 s. A failed transfer shows the
        // state from the transfer's thread, its text last: the result is there once the text is.
        Assert.True(Wait(() => Show("UpCasesPanel_new(Clone)").Contains("UpState") && !Show("UpState/text").Contains("\"\""), 60));
        Assert.True(Wait(() => !NetWorkManager.Instance.IsRequesting));
        return Show("UpState/text");
    }

    /// <summary>The remote file by the program's own SFTP helper, as the case views fetch it.</summary>
    static byte[] Remote(string name)
    {
        string copy = Path.GetTempFileName();
        var sftp = new UPLoadSFTP.SFTPHelper("127.0.0.1", SftpServer.Port, "jalsatia", "jalsatia");
        Assert.True(sftp.Connect());
        bool got = sftp.Get("cases/" + name, copy);
        sftp.Disconnect();
        byte[] data = got ? File.ReadAllBytes(copy) : null;
        File.Delete(copy);
        return data;
    }

    /// <summary>The case viewer's thumbnail tiles as shown, each with the size of its texture ("" for none).</summary>
    static string[] Tiles()
    {
        return Show("CasesInfoPanel_new(Clone)/Grid").Split('\n').Where(l => l.Trim().StartsWith("CasesItem(Clone)"))
            .Select(l => Regex.Match(l, @"texture=(\d+x\d+)").Groups[1].Value).ToArray();
    }

    [Fact]
    public void UploadPutsTheImagesAndTheirThumbnailsOnTheSftpServerThenKeepsTheCase()
    {
        var patient = OpenProfile("病历甲");
        Do("click UploadPicBtn");
        Assert.Equal("text \"上传成功!\"\n", Upload(Image("eye.jpg"), Image("scan.png")));

        var record = Assert.Single(Server.Cases);
        Assert.Equal(patient.Peopleid, record.People.Peopleid);
        Assert.Equal(2, record.Mcaseimages.Count);
        var eye = record.Mcaseimages[0];
        var scan = record.Mcaseimages[1];
        // Names only: the operator, the time and a number; the original's extension, "_t.jpg" for a thumbnail.
        Assert.Matches(@"^1001_\d{17}_\d{4}\.jpg$", eye.Content);
        Assert.Matches(@"^1001_\d{17}_\d{4}_t\.jpg$", eye.Thumbnail);
        Assert.EndsWith(".png", scan.Content);

        // The originals are copied as they are; a thumbnail is a JPEG of at most 256 on its longer side.
        Assert.Equal(File.ReadAllBytes(Image("eye.jpg")), File.ReadAllBytes(Local(eye.Content)));
        Assert.Equal(File.ReadAllBytes(Image("eye.jpg")), Remote(eye.Content));
        Assert.Equal(File.ReadAllBytes(Image("scan.png")), Remote(scan.Content));
        var thumbnail = new Texture2D(2, 2);
        Assert.True(thumbnail.LoadImage(Remote(eye.Thumbnail)));
        Assert.Equal((256, 192), (thumbnail.width, thumbnail.height));
        Assert.Equal(File.ReadAllBytes(Local(eye.Thumbnail)), Remote(eye.Thumbnail));
        Assert.True(thumbnail.LoadImage(Remote(scan.Thumbnail)));
        Assert.Equal((200, 100), (thumbnail.width, thumbnail.height));

        // The profile's case list has the new case.
        Assert.True(Wait(() => Show("UserInformationPanel_new(Clone)/rightBg").Contains("id \"1\"")));
    }

    [Fact]
    public void CaseListOpensACaseWhoseImagesComeBackBySftpWhenNotCached()
    {
        var patient = OpenProfile("病历乙");
        Do("click UploadPicBtn");
        Upload(Image("eye.jpg"), Image("scan.png"));
        var images = Assert.Single(Server.Cases).Mcaseimages;
        Do("click Back");
        foreach (var image in images)
        {
            File.Delete(Local(image.Thumbnail));
            File.Delete(Local(image.Content));
        }

        // The case list of the record tabs (10431), as the record panels open it.
        int lists = Requests(10431);
        PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_CASES_RECORD_VIEW_OPEN, patient);
        Assert.True(Wait(() => Requests(10431) > lists && !NetWorkManager.Instance.IsRequesting));
        Wait(() => false, 0.1);
        string list = Show("CasesRecordPanel(Clone)");
        Assert.Contains("Number \"1\"", list);
        // A check-system patient has neither training nor recharge records.
        Assert.DoesNotContain("train_Bt", list);
        Assert.DoesNotContain("charge_Bt", list);

        Send("click Operate", 10441);
        Assert.Equal(new[] { "256x192", "200x100" }, Tiles());
        Assert.True(File.Exists(Local(images[0].Thumbnail)));
        Assert.True(File.Exists(Local(images[1].Thumbnail)));
        Assert.False(File.Exists(Local(images[0].Content)));

        // The full image is fetched when opened, at most 1024 on its longer side.
        Do("click CasesItem(Clone)#1");
        Assert.Equal(File.ReadAllBytes(Image("eye.jpg")), File.ReadAllBytes(Local(images[0].Content)));
        Assert.Equal("RawImage texture=1024x768\n", Show("CasesInfoItem(Clone)/RawImage"));
        Assert.Equal(4f / 3f, GameObject.Find("CasesInfoItem(Clone)/RawImage").GetComponent<AspectRatioFitter>().aspectRatio, 3);
        Do("click CasesInfoItem(Clone)");
        Assert.DoesNotContain("CasesInfoItem", Show("CasesInfoPanel_new(Clone)"));
    }

    [Fact]
    public void ThumbnailsInTheCacheAreUsedAndOnlyMissingOrUnreadableOnesAreFetched()
    {
        var patient = OpenProfile("病历丙");
        Do("click UploadPicBtn");
        Upload(Image("eye.jpg"), Image("scan.png"));
        var images = Assert.Single(Server.Cases).Mcaseimages;
        Do("click Back");
        // A cached thumbnail is shown as it is (here one of another size), an unreadable one is fetched again.
        File.WriteAllBytes(Local(images[0].Thumbnail), new Texture2D(64, 64).EncodeToJPG());
        File.WriteAllText(Local(images[1].Thumbnail), "not an image");

        Send("click checkBtn", 10441);
        Assert.Equal(new[] { "64x64", "200x100" }, Tiles());
        Assert.Equal(Remote(images[1].Thumbnail), File.ReadAllBytes(Local(images[1].Thumbnail)));

        // An image gone from the SFTP server leaves the tile blank.
        File.Delete(Local(images[0].Content));
        var gone = new caseimages { Thumbnail = "1001_gone_t.jpg", Content = "1001_gone.jpg" };
        Server.Cases[0].Mcaseimages.Add(gone);
        Do("click Back");
        Send("click checkBtn", 10441);
        Assert.Equal(new[] { "64x64", "200x100", "" }, Tiles());
        Assert.False(File.Exists(Local(gone.Thumbnail)));
    }

    [Fact]
    public void ImagesAddedToACaseFromTheListJoinThatCase()
    {
        OpenProfile("病历丁");
        Do("click UploadPicBtn");
        Upload(Image("eye.jpg"));
        Do("click Back");
        Assert.True(Wait(() => Show("UserInformationPanel_new(Clone)/rightBg").Contains("addBtn")));

        // The upload panel takes no new upload for 5 seconds after one.
        Wait(() => false, 5);
        Do("click addBtn");
        Assert.Equal("text \"上传成功!\"\n", Upload(Image("scan.png")));
        var record = Assert.Single(Server.Cases);
        Assert.Equal(2, record.Mcaseimages.Count);
        Assert.EndsWith(".png", record.Mcaseimages[1].Content);
    }

    [Fact]
    public void UploadRefusesNoImagesTheSameImageTwiceAndMoreThanTen()
    {
        OpenProfile("病历戊");
        Do("click UploadPicBtn");
        Do("click UpButton");
        Assert.Equal("Content \"请先添加病历图片！！\"\n", ConfirmTip());

        Do("click UpCasesPanel_new(Clone)/AddBtn \"" + Image("eye.jpg") + "\"");
        Do("click UpCasesPanel_new(Clone)/AddBtn \"" + Image("eye.jpg") + "\"");
        Do("click UpButton");
        Assert.Equal("Content \"存在相同名称的图片，无法上传！！\"\n", ConfirmTip());
        Assert.Equal(0, Requests(10421));

        var many = Enumerable.Range(1, 9).Select(i => Image("scan.png")).ToArray();
        Do("click UpCasesPanel_new(Clone)/AddBtn " + string.Join(" ", many.Select(i => "\"" + i + "\"")));
        Assert.Equal("Content \"最多添加8张，已自动选取前8张。\"\n", ConfirmTip());
        Do("click UpCasesPanel_new(Clone)/AddBtn \"" + Image("scan.png") + "\"");
        Assert.Equal("Content \"添加病历图片数量已达上限！！\"\n", ConfirmTip());
        Assert.Equal(10, Regex.Matches(Show("UpCasesPanel_new(Clone)/AddCasesGrid"), "ImgOrVideoItem").Count);
    }

    [Fact]
    public void UploadFailsWithoutSendingTheCaseWhenTheSftpServerIsUnreachable()
    {
        OpenProfile("病历己");
        GameConfig.AfterSalesUrlConfig.Port = Play.FreePort();
        Do("click UploadPicBtn");
        Assert.Equal("text \"上传失败,请重新上传！\"\n", Upload(Image("eye.jpg")));
        Assert.Equal(0, Requests(10421));
        Assert.Empty(Server.Cases);
    }

    [Fact]
    public void CreateFormUploadsItsImagesAndThePatientHasTheCase()
    {
        Do("click AddUserBt");
        Do("type UserInformation/Name/InputField 病历庚");
        Do("type UserInformation/Phone/InputField 13900000002");
        Do("click AddCasesGrid/AddBtn \"" + Image("eye.jpg") + "\"");
        Send("click SaveButton", 10061);
        Assert.Equal("Content \"添加检查账号成功!!\"\n", ConfirmTip());

        var person = Server.PatientDetails.Values.Single(p => p.Realname == "病历庚");
        var image = Assert.Single(Assert.Single(Server.Cases, c => c.People.Peopleid == person.Peopleid).Mcaseimages);
        Assert.Equal(File.ReadAllBytes(Image("eye.jpg")), Remote(image.Content));
        Assert.NotNull(Remote(image.Thumbnail));
    }
}
