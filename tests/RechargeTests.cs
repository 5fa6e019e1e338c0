using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using ClinicServerStub;
using IxriTro.Account;
using JalsaTia.Scripts;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using ZXing;
using static ClinicSession;

/// <summary>Recharge and purchase, the old card recharge and the recharge history.</summary>
public class RechargeTests : IDisposable
{
    readonly RechargeProgram mProgram = new RechargeProgram();
    ClinicServer Server => mProgram.Server;

    public void Dispose() => mProgram.Dispose();

    const string Left = "RechargeViewNew(Clone)/LeftItem";
    const string Course = Left + "/CoursePayment/Viewport/Content";
    const string History = "RechargeViewNew(Clone)/RightItem/Scroll View/Viewport/Content";

    [Fact]
    public void OnlineOrderShowsItsQrAndStaysUnpaidUntilATestMarksItPaidThenSucceedsAndRefreshes()
    {
        mProgram.OpenRecharge(RechargeProgram.Patient("C0100", 1, "R0100"));
        // The lookup of the patient's account: the offers of the amblyopia card and its history.
        Assert.Contains("月卡\\n￥299(30次)", Show(Course + "/PlanItem"));
        Assert.Contains("续费", Show(Left + "/RechargeSign"));
        Assert.True(mProgram.Wait(() => Rows(History) == 2));

        // The plans are one choice: the last offered (VIP) is on until the month card is picked.
        Assert.Contains("ItemToggle3 toggle=on", Show(Course + "/PlanItem"));
        Player.Command("click " + Course + "/PlanItem/ToggleGroup/ItemToggle1");
        Player.Command("click " + Course + "/SureButtonContent/SureButton");
        Assert.True(mProgram.Wait(() => QrImage()?.texture != null));
        var order = Server.Orders.Single();
        Assert.Equal(2, order.Chargetype);
        Assert.Equal("299", order.Ototalfee);
        // The QR is that of the payment service's answer for this order number.
        Assert.Equal("http://127.0.0.1:" + mProgram.HttpPort + "/pay/qr?externalRefNumber=" + order.Ono + "&amount=299", DecodeQr((Texture2D)QrImage().texture));

        // Polled every 2 s: still unpaid, no success.
        Assert.True(mProgram.Wait(() => mProgram.Requests(10611) >= 2));
        Assert.DoesNotContain("充值成功", mProgram.TipTexts);
        Assert.Equal(0, Server.Orders.Single().Ostatus);

        int lists = mProgram.Requests(10021), lookups = mProgram.Requests(10581);
        Assert.True(Server.MarkOrderPaid(order.Ono));
        Assert.True(mProgram.Wait(() => mProgram.TipTexts.Contains("充值成功")));
        // The history is asked again and shows the paid order; the patient list and the lookup too.
        Assert.True(mProgram.Wait(() => Rows(History) == 3));
        Assert.Contains(order.Ono, Show(History));
        Assert.True(mProgram.Wait(() => mProgram.Requests(10021) > lists && mProgram.Requests(10581) > lookups));
        Assert.DoesNotContain("RechargeMethodItem", Show(Course));
        // The polling ended.
        int polls = mProgram.Requests(10611);
        mProgram.Wait(() => false, 2.5);
        Assert.Equal(polls, mProgram.Requests(10611));
    }

    [Fact]
    public void HospitalBalanceOrderIsStoredUnpaidAndRechargeCardsAreRefused()
    {
        mProgram.OpenRecharge(RechargeProgram.Patient("C0100", 1, "R0100"));
        Player.Command("click " + Left + "/LeftUpItem/ToggleGroup/CoursePaymentToggle");
        Player.Command("click " + Left + "/LeftUpItem/ToggleGroup/MedicalPaymentToggle");
        Assert.Contains("剩余120次", Show(Left + "/MedicalPayment"));

        // A custom count out of range is refused before anything is sent.
        Player.Command("pick " + Left + "/MedicalPayment/RechargeTimesDropItem/TimesDropdown 5");
        Player.Command("type " + Left + "/MedicalPayment/RechargeTimesItem/InputField 10001");
        Player.Command("click " + Left + "/MedicalPayment/SureButton");
        Assert.Equal("充值次数异常", mProgram.TipTexts.Last());

        Player.Command("pick " + Left + "/MedicalPayment/RechargeTimesDropItem/TimesDropdown 1");
        Player.Command("click " + Left + "/MedicalPayment/SureButton");
        Assert.Equal("是否确认进行15次的充值?", mProgram.TipTexts.Last());
        Player.Command("click TipPanel(Clone)/SureBtn");
        Assert.True(mProgram.Wait(() => Server.Orders.Count == 1 && mProgram.Requests(10601) == 1));
        mProgram.Wait(() => false, 1);
        var order = Server.Orders.Single();
        Assert.Equal(1, order.Chargetype);
        Assert.Equal(15, order.Ocardnum);
        Assert.Equal(0, order.Ostatus);
        Assert.DoesNotContain("充值成功", mProgram.TipTexts);

        // An offline recharge card: both fields are needed, then the server refuses it.
        Player.Command("click " + Left + "/LeftUpItem/ToggleGroup/MedicalPaymentToggle");
        Player.Command("click " + Left + "/LeftUpItem/ToggleGroup/OfflinePaymentToggle");
        Player.Command("type " + Left + "/OfflinePayment/RechargeCardItem/InputField KA100001");
        Player.Command("click " + Left + "/OfflinePayment/SureButton");
        Assert.Equal("请输入充值密码！！", mProgram.TipTexts.Last());
        Player.Command("type " + Left + "/OfflinePayment/RechargePasswordItem/InputField wrong");
        Player.Command("click " + Left + "/OfflinePayment/SureButton");
        Assert.True(mProgram.Wait(() => mProgram.TipTexts.Last() == ClinicServer.CardRefused));
        Assert.Single(Server.Orders);
    }

    [Fact]
    public void CheckOnlyPatientLooksUpACardOfTheChosenProductAndOrdersWithADeliveryAddressFromChinaCity()
    {
        mProgram.OpenRecharge(RechargeProgram.Patient("C0900", 0, "R0900"));
        Assert.Equal(0, mProgram.Requests(10581));
        // A card of another product is not found.
        Player.Command("type " + Left + "/CardItem/InputField R0107");
        Player.Command("click " + Left + "/SearchButton");
        Assert.True(mProgram.Wait(() => mProgram.TipTexts.LastOrDefault() == "请您认真核对界面信息，确认无误后再进行后续操作！"));
        Assert.DoesNotContain("PlanItem", Show(Course));

        // The home edition's card: its plans, then a delivery by post.
        Player.Command("pick " + Left + "/TypeItem/TypeDropdown 2");
        Player.Command("click " + Left + "/SearchButton");
        Assert.True(mProgram.Wait(() => Show(Course + "/PlanItem").Contains("Pro+\\n￥2599")));
        Assert.Contains("购买", Show(Left + "/RechargeSign"));

        string address = Course + "/DeliveryItem/AddressPanel";
        Player.Command("click " + Course + "/DeliveryItem/PartLock/ToggleGroup/SelfPickToggle");
        Player.Command("click " + Course + "/DeliveryItem/PartLock/ToggleGroup/LogisticsToggle");
        Assert.Contains("dropdown=0 \"北京市\"", Show(address + "/ProvinceItem"));
        Assert.Contains("dropdown=0 \"东城区\"", Show(address + "/DistrictItem"));
        Player.Command("pick " + address + "/ProvinceItem/TypeDropdown 2");
        Assert.Contains("dropdown=0 \"广州市\"", Show(address + "/CityItem"));
        Player.Command("pick " + address + "/CityItem/TypeDropdown 1");
        Assert.Contains("dropdown=0 \"福田区\"", Show(address + "/DistrictItem"));
        Player.Command("pick " + address + "/DistrictItem/TypeDropdown 1");
        Player.Command("type " + address + "/DetailItem/InputField 深南大道1号");
        Player.Command("click " + Course + "/PlanItem/ToggleGroup/ItemToggle1");
        Player.Command("click " + Course + "/SureButtonContent/SureButton");

        Assert.True(mProgram.Wait(() => QrImage()?.texture != null));
        var order = Server.Orders.Single();
        Assert.Equal(4, order.Chargetype);
        Assert.Equal("灵睱家庭版Pro版", order.Otitle);
        Assert.Equal("C0107", order.Rechargeuserid);
        Assert.Equal(new[] { "广东省", "深圳市", "南山区", "深南大道1号", "充值测试C0900" },
            new[] { order.Province, order.City, order.District, order.Address, order.Receiver });
        Assert.Equal(2, order.Deliverytype);
    }

    [Fact]
    public void OldCardRechargeIsRefusedWithTheServersReason()
    {
        Assert.True(mProgram.LogIn());
        // Nothing in the program fires PANEL_RECHARGE_OPEN; its logic listens for it.
        PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_RECHARGE_OPEN, RechargeProgram.Patient("C0100", 1, "R0100"));
        Assert.True(UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_RECHARGE_VIEW));
        Player.Command("type RechargeView(Clone)/bg/InputCardNumber KA100001");
        Player.Command("click RechargeView(Clone)/SureBtn");
        Assert.Equal("请输入充值密码！！", mProgram.TipTexts.Last());
        Player.Command("type RechargeView(Clone)/bg/InputPassword wrong");
        Player.Command("click RechargeView(Clone)/SureBtn");
        Assert.True(mProgram.Wait(() => mProgram.TipTexts.Last() == ClinicServer.CardRefused));
        Assert.Equal(1, mProgram.Requests(10451));
        Assert.True(UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_RECHARGE_VIEW));
    }

    [Fact]
    public void RechargeHistoryOpensFromTheCheckRecordsTabListsThePatientsRecordsAndItsTabGoesBack()
    {
        mProgram.FindPatient(RechargeProgram.Patient("C0100", 1, "R0100"));
        Player.Command("click \"Down/Scroll View/Viewport/Content/item(Clone)/CheckRecordBtn\"");
        Assert.True(mProgram.Wait(() => UIPanelManager.IsOpen(CheckRecordView.PanelName) && !NetWorkManager.Instance.IsRequesting));

        Player.Command("click CheckRecordPanel_new(Clone)/Body/grid/charge_Bt");
        string rows = "RechargeRecordPanel(Clone)/Body/Scroll View/Viewport/Content";
        Assert.True(mProgram.Wait(() => Rows(rows) == 2));
        Assert.Contains("Number \"R2026110100\"", Show(rows));
        Assert.Contains("Time \"2026-10-02\"", Show(rows));
        Assert.DoesNotContain("NoFind", Show("RechargeRecordPanel(Clone)"));
        Assert.False(UIPanelManager.IsOpen(CheckRecordView.PanelName));

        Player.Command("click RechargeRecordPanel(Clone)/Body/grid/check_Bt");
        Assert.True(UIPanelManager.IsOpen(CheckRecordView.PanelName));
        Assert.False(UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_RECHARGE_RECORD_VIEW));
    }

    /// <summary>The active rows right under the list at path.</summary>
    static int Rows(string path)
    {
        var lines = Show(path).Split('\n');
        int depth = lines[0].Length - lines[0].TrimStart().Length;
        return lines.Skip(1).Count(l => l.Length - l.TrimStart().Length == depth + 2);
    }

    static RawImage QrImage()
    {
        var view = UIPanelManager.GetPanel(RechargeNewView.PanelName);
        var qr = view?.GetGameObject?.transform.Find("LeftItem/CoursePayment/Viewport/Content/RechargeMethodItem/QR/RawImage");
        return qr != null && qr.gameObject.activeInHierarchy ? qr.GetComponent<RawImage>() : null;
    }

    /// <summary>The text of the QR code in the texture, read back from its PNG.</summary>
    static string DecodeQr(Texture2D texture)
    {
        byte[] png = texture.EncodeToPNG();
        int width = texture.width, height = texture.height;
        var idat = new MemoryStream();
        for (int at = 8; at < png.Length;)
        {
            int length = (png[at] << 24) | (png[at + 1] << 16) | (png[at + 2] << 8) | png[at + 3];
            if (Encoding.ASCII.GetString(png, at + 4, 4) == "IDAT")
            {
                idat.Write(png, at + 8, length);
            }
            at += 12 + length;
        }
        var raw = new MemoryStream();
        using (var inflate = new DeflateStream(new MemoryStream(idat.ToArray(), 2, (int)idat.Length - 2), CompressionMode.Decompress))
        {
            inflate.CopyTo(raw);
        }
        // Each row: a filter byte (none) and RGBA pixels.
        byte[] rows = raw.ToArray(), rgba = new byte[width * height * 4];
        for (int y = 0; y < height; y++)
        {
            Array.Copy(rows, y * (width * 4 + 1) + 1, rgba, y * width * 4, width * 4);
        }
        var result = new BarcodeReaderGeneric().Decode(new RGBLuminanceSource(rgba, width, height, RGBLuminanceSource.BitmapFormat.RGBA32));
        return result?.Text;
    }
}

/// <summary>
/// The program from its start (GameControl), with a clinic server stand-in and the version-config
/// and payment endpoint of its own, at the login panel.
/// </summary>
class RechargeProgram : ClinicSession
{
    public RechargeProgram()
    {
        Start(settings: "\"APPConfiguration\":{\"PayUrl\":\"http://127.0.0.1:" + HttpPort + "/pay\"}");
    }

    public static UserItemSuc Patient(string peopleid, int peopletype, string account) => new UserItemSuc
    {
        Userid = 1001, Peopleid = peopleid, Peopletype = peopletype, Account = account,
        Name = "充值测试" + peopleid, Telphone = "13900000" + peopleid.Substring(2), Doctorname = "李医生", Residuetimes = 6, Totaltimes = 10,
    };

    /// <summary>Logs in and finds the patient by type and name: its row is the list's only one.</summary>
    public void FindPatient(UserItemSuc patient)
    {
        lock (Server.Patients)
        {
            Server.Patients.Add(patient);
        }
        Assert.True(LogIn());
        // The type filter asks for the list itself: a find while that request is out would be dropped.
        Player.Command("pick AcountTypeDropdown " + patient.Peopletype);
        Settle();
        Player.Command("type NameInput " + patient.Name);
        Send("click FindBt", 10021);
        string rows = Show("Down/Scroll View/Viewport/Content");
        Assert.Contains(patient.Name, rows);
        Assert.Equal(1, rows.Split('\n').Count(l => l.Trim() == "item(Clone)"));
    }

    /// <summary>Logs in, finds the patient and clicks its row's recharge button.</summary>
    public void OpenRecharge(UserItemSuc patient)
    {
        FindPatient(patient);
        Player.Command("click \"Down/Scroll View/Viewport/Content/item(Clone)/RechargeBtn\"");
        Assert.True(UIPanelManager.IsOpen(RechargeNewView.PanelName));
        // The lookup of a known account and the history that follows it.
        Assert.True(Wait(() => !NetWorkManager.Instance.IsRequesting && (patient.Peopletype == 0 || Requests(10241) > 0)));
    }
}
