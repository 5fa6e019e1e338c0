using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using GlobalFunction;
using JalsaTia.Scripts;
using UnityEngine;
using Xunit;

/// <summary>
/// The glasses as the program starts them (LoadDll): BInput, SocketHelper and Peripheral on the
/// plug-in stand-in, with GTimer ticked as GameControl ticks it. Dispose drops the link and the
/// singletons.
/// </summary>
sealed class GlassesRig : IDisposable
{
    static bool sSocketHelperReady;
    /// <summary>
    /// Every watched event with its parameter, in the order the notifier fired them. Events filters
    /// this list by name.
    /// </summary>
    readonly List<(string name, object param)> mEvents = new List<(string, object)>();
    static readonly string[] Watched =
    {
        PanelEvents.BLUETOOTH_FOUND_ONE_DEVICE, PanelEvents.BLUETOOTH_FOUND_OVER, PanelEvents.BLUETOOTH_CONNECTED_SUCC,
        PanelEvents.BLUETOOTH_CONNECTED_CONFIRM_SUCC, PanelEvents.BLUETOOTH_CONNECTED_FAIL, PanelEvents.B_UPDATE_GLASSSTATE,
        PanelEvents.B_UPDATE_ELECTIC,
    };

    public GlassesRig()
    {
        Player.Reset();
        // A program started by an earlier test (LoadDll) leaves its link behind.
        if (SQSingleton<Peripheral>.HasInstance())
        {
            Peripheral.Instance.Dispose();
            SQSingleton<Peripheral>.CleanInstance();
        }
        TSingleton<PlatformProxy>.CleanInstance();
        TSingleton<BluetoothDataManager>.CleanInstance();
        BInput.Instance.Init();
        // SocketHelper.Init adds its update handler to GTimer for good: once for all tests.
        if (!sSocketHelperReady)
        {
            SocketHelper.Instance.Init();
            sSocketHelperReady = true;
        }
        Peripheral.Instance.Init();
        foreach (string name in Watched)
        {
            string n = name;
            PanelEventsCenter.sNotifier.Regist(n, Record(n));
        }
    }

    /// <summary>
    /// The exact delegate given to Regist is kept per name, because Dispose removes handlers by
    /// delegate. With a fresh lambda, this rig's handler would stay registered into later tests.
    /// </summary>
    readonly Dictionary<string, Notifier.Eventhandler> mHandlers = new Dictionary<string, Notifier.Eventhandler>();

    Notifier.Eventhandler Record(string name)
    {
        Notifier.Eventhandler h = (ref EventArguments ea) => mEvents.Add((name, ea.param));
        mHandlers[name] = h;
        return h;
    }

    public PlatformProxy Glasses => TSingleton<PlatformProxy>.Instance;

    public IEnumerable<object> Events(string name) => mEvents.Where(e => e.name == name).Select(e => e.param);

    /// <summary>Ticks GTimer (what GameControl does each frame) until done() or the seconds pass.</summary>
    public static bool Pump(Func<bool> done, double seconds = 5)
    {
        // The limit is wall-clock time, not timer time. Each pass advances GTimer by a fixed 0.02
        // s, so how far the timer gets depends on how fast the passes run.
        var clock = Stopwatch.StartNew();
        while (clock.Elapsed.TotalSeconds < seconds)
        {
            GTimer.Update(0.02f);
            // The check comes after the tick, so even a condition that already holds costs one
            // GTimer step.
            if (done())
            {
                return true;
            }
            Thread.Sleep(2);
        }
        // Callers assert this result. False means done() never held within the time.
        return false;
    }

    /// <summary>Runs frames of the engine stand-in and ticks GTimer until done() or the seconds pass.</summary>
    public static bool Play(Func<bool> done, double seconds = 5)
    {
        return Pump(() =>
        {
            // The frame runs inside done(), so each pass is GTimer's tick, then one engine frame,
            // then the check.
            Player.Frame();
            return done();
        }, seconds);
    }

    public void Connect()
    {
        // The counts are taken before connecting, so events left over from an earlier Connect on
        // this rig cannot satisfy the wait.
        int confirmed = Events(PanelEvents.BLUETOOTH_CONNECTED_CONFIRM_SUCC).Count();
        int electric = Events(PanelEvents.B_UPDATE_ELECTIC).Count();
        Glasses.Connect(PlatformProxy.DeviceID);
        // Confirmed, then the hardware inquiry answered with the battery.
        Assert.True(Pump(() => Events(PanelEvents.BLUETOOTH_CONNECTED_CONFIRM_SUCC).Count() > confirmed
            && Events(PanelEvents.B_UPDATE_ELECTIC).Count() > electric));
    }

    public void Dispose()
    {
        // Handlers are removed first, so nothing the teardown below fires lands in this rig's
        // list.
        foreach (var pair in mHandlers)
        {
            PanelEventsCenter.sNotifier.Remove(pair.Key, pair.Value);
        }
        Peripheral.Instance.Dispose();
        SQSingleton<Peripheral>.CleanInstance();
        TSingleton<PlatformProxy>.CleanInstance();
        TSingleton<BluetoothDataManager>.CleanInstance();
        // Drains what is still queued for the old link.
        for (int i = 0; i < 20; i++)
        {
            // 20 ticks of 0.02 s give 0.4 s of timer time.
            GTimer.Update(0.02f);
        }
        Player.Reset();
    }
}

public class BluetoothTests
{
    [Fact]
    public void EachRequestFrameReachesTheGlassesAndEachReplyFrameIsReadBack()
    {
        using (var rig = new GlassesRig())
        {
            rig.Connect();
            var replies = new Dictionary<int, Resp>();
            // Replies are keyed by protocol, and a repeated reply overwrites the old one, so the
            // wait below counts distinct ids.
            Action<Resp> keep = r => replies[r.GetProtocol()] = r;
            int[] ids = { 19998, 15001, 15002, 15003, 15004, 15005, 15006, 15007, 15008, 15009, 15010, 15011, 15012 };
            foreach (int id in ids)
            {
                SQSingleton<InnerNetBridge>.Instance.Regist(id, keep);
            }
            try
            {
                var requests = new Request[]
                {
                    new REQ_cmd_req_bt_heart(), new REQ_cmd_req_bt_inquiry_hardware(), new REQ_cmd_req_bt_rest_hardware(),
                    new REQ_cmd_req_bt_set_param(1, 3), new REQ_cmd_req_bt_general_error(), new REQ_cmd_req_bt_light_control(1, 3),
                    new REQ_cmd_req_bt_set_b_input(1), new REQ_cmd_req_bt_set_bluetoothname("眼镜-2"), new REQ_cmd_req_bt_notice_electric(),
                    new REQ_cmd_req_bt_glasses_rest(), new REQ_cmd_req_bt_rest_succ(0, 0), new REQ_cmd_req_bt_shutdown(0),
                };
                // Requests sent by Connect are already on the list. Only what follows them is
                // compared.
                int before = rig.Glasses.Requests.Count;
                foreach (Request request in requests)
                {
                    request.Send();
                }
                Player.Command("glasses 0x0102");
                // This waits for every id in ids. It counts entries in the dictionary, not replies
                // received.
                Assert.True(GlassesRig.Pump(() => replies.Count == ids.Length));

                // The glasses must see the requests in exactly the order they were sent.
                Assert.Equal(requests.Select(r => r.GetProtocol()), rig.Glasses.Requests.Skip(before));
                // The fields as the glasses read them and as the replies carry them back.
                Assert.True(rig.Glasses.IsLightOn);
                var rotated = (Model_cmd_resp_bt_set_param)replies[15003].model;
                Assert.Equal((0, 2), (rotated.Code, rotated.GlassState));
                Assert.Equal("眼镜-2", ((Model_cmd_resp_bt_set_bluetoothname)replies[15008].model).Name);
                var inquiry = (Model_cmd_resp_bt_inquiry_hardware)replies[15001].model;
                Assert.Equal((0, 1, 0), (inquiry.Code, inquiry.GlassState, inquiry.SysState));
                var electric = (Model_cmd_resp_bt_back_electric)replies[15010].model;
                Assert.Equal((0, 100, 0), (electric.Code, electric.Power, electric.Status));
                Assert.Equal(100, ((Model_cmd_resp_bt_notice_electric)replies[15009].model).Power);
                var key = (Model_cmd_resp_bt_b_input)replies[15004].model;
                // The key went before the wheel turned.
                Assert.Equal((BInputConfig.STATE_KEY_RIGHT, 1), (key.State, key.GlassState));
                Assert.Equal(0, ((Model_cmd_resp_bt_shutdown)replies[15012].model).Code);
                // The shutdown took the link down.
                Assert.Null(TSingleton<BluetoothDataManager>.Instance.ConnectedDeviceID);
            }
            finally
            {
                foreach (int id in ids)
                {
                    // The same delegate is removed, so replies in later tests do not land in this
                    // dictionary.
                    SQSingleton<InnerNetBridge>.Instance.Remove(id, keep);
                }
            }
        }
    }

    [Fact]
    public void ConnectedGlassesTurnTheLensAnswerKeysAndGiveTheLowBatteryNotice()
    {
        using (var rig = new GlassesRig())
        {
            rig.Glasses.ScanNearbyDevices();
            // These events are read without pumping, because the scan records them during the call
            // itself. Single fails if a second device is reported.
            var found = rig.Events(PanelEvents.BLUETOOTH_FOUND_ONE_DEVICE).Cast<BluetoothFoundData>().Single();
            Assert.Equal(PlatformProxy.DeviceID, found.DeviceID);
            Assert.Single(rig.Events(PanelEvents.BLUETOOTH_FOUND_OVER));

            rig.Connect();
            var data = TSingleton<BluetoothDataManager>.Instance;
            Assert.Equal(PlatformProxy.DeviceID, data.ConnectedDeviceID);
            Assert.Null(data.TempConnectedDeviceID);
            Assert.Equal(PlatformProxy.DeviceName, data.ConnectedDeviceData.DeviceName);

            // From the negative lens to the positive one: one place on the wheel.
            var glasses = new List<uint> { 4, 5, 4, 5 };
            var results = new List<(int code, ushort cmd)>();
            // Four calls are queued back to back. The order check below requires their callbacks
            // to come back in call order.
            Peripheral.Instance.SetRestHardware((code, cmd) => results.Add((code, cmd)));
            Peripheral.Instance.CallGlassRotation(4, 5, glasses, (code, cmd) => results.Add((code, cmd)));
            Peripheral.Instance.ChangeBluetoothLightState(true, (code, cmd) => results.Add((code, cmd)));
            Peripheral.Instance.CallRestB((code, cmd) => results.Add((code, cmd)));
            Assert.True(GlassesRig.Pump(() => results.Count == 4));
            Assert.Equal(new[] { (0, (ushort)15002), (0, (ushort)15003), (0, (ushort)15006), (0, (ushort)15007) }, results);
            Assert.Equal(2, ((IntValue)rig.Events(PanelEvents.B_UPDATE_GLASSSTATE).Last()).value);
            Assert.True(rig.Glasses.IsLightOn);
            // The positive lens is in place as the glasses reported: asked for it again, whatever lens the caller names, the wheel stays.
            Peripheral.Instance.CallGlassRotation(4, 5, glasses, (code, cmd) => results.Add((code, cmd)));
            // This waits for the fifth callback before checking that the reported state is still
            // 2.
            Assert.True(GlassesRig.Pump(() => results.Count == 5));
            Assert.Equal(2, ((IntValue)rig.Events(PanelEvents.B_UPDATE_GLASSSTATE).Last()).value);

            // An answer key reaches its handler; a key the screens don't take does not.
            var keys = new List<ushort>();
            Action<ushort> onKey = code => keys.Add(code);
            BInput.Instance.Regist(onKey, BInputConfig.ORIGIN_BTN_LEFT, BInputConfig.SHUTDOWN);
            Player.Command("glasses 0x19");
            Player.Command("glasses 257");
            // The wait ends at the first key. The next line checks that it is the only key so far.
            Assert.True(GlassesRig.Pump(() => keys.Count == 1));
            Assert.Equal(new[] { BInputConfig.STATE_KEY_LEFT }, keys);
            Assert.Equal(4, BInputConfig.GetOrientation(keys[0]));

            Assert.Equal("", Player.Command("glasses power 15"));
            // The pump runs until request 25009 appears, and only then is the battery event read.
            Assert.True(GlassesRig.Pump(() => rig.Glasses.Requests.Contains(25009)));
            Assert.Equal(15, ((IntValue)rig.Events(PanelEvents.B_UPDATE_ELECTIC).Last()).value);
            Assert.Contains("电量低(15%)", Player.Command("show TipsControler"));
        }
    }

    [Fact]
    public void WithoutGlassesOrWithoutAReplyTheCallbackGetsItsErrorCode()
    {
        using (var rig = new GlassesRig())
        {
            var results = new List<int>();
            Peripheral.Instance.CallRestB((code, cmd) => results.Add(code));
            // This is checked without pumping, because with no link the callback runs during the
            // call.
            Assert.Equal(new[] { PeripheralConfig.CODE_NOT_CONNECTED }, results);
            Assert.Contains("未连接", PeripheralConfig.GetPeripheralError(results[0]));

            // A link the glasses never confirm fails.
            rig.Glasses.Connect(PlatformProxy.DeviceID);
            rig.Glasses.Dispose();
            // The pump runs for 0.1 s with the glasses gone. Requests staying empty shows the
            // connect never reached them.
            GlassesRig.Pump(() => false, 0.1);
            Assert.Empty(rig.Glasses.Requests);
            // A single tick of the whole timeout length carries the pending connect past it.
            GTimer.Update(PeripheralConfig.REQUEST_TIMEOUT);
            Assert.Single(rig.Events(PanelEvents.BLUETOOTH_CONNECTED_FAIL));
            Assert.Null(TSingleton<BluetoothDataManager>.Instance.TempConnectedDeviceID);
            Assert.Null(TSingleton<BluetoothDataManager>.Instance.ConnectedDeviceID);

            // Confirmed glasses that go silent: the request times out.
            rig.Connect();
            rig.Glasses.Dispose();
            Peripheral.Instance.CallGlassRotation(5, 4, new List<uint> { 4, 5, 4, 5 }, (code, cmd) => results.Add(code));
            // Two 0.02 s ticks stay under the timeout, so only the earlier error is in results.
            GTimer.Update(0.02f);
            GTimer.Update(0.02f);
            Assert.Single(results);
            GTimer.Update(PeripheralConfig.REQUEST_TIMEOUT);
            Assert.Equal(new[] { PeripheralConfig.CODE_NOT_CONNECTED, PeripheralConfig.CODE_TIMEOUT }, results);
        }
    }

    [Fact]
    public void TheConnectPanelScansConnectsTheChosenGlassesAndHandsBackToItsCaller()
    {
        using (var rig = new GlassesRig())
        {
            UICanvasManager.Instance.GetUICanvas();
            UIPanelManager.Init();
            UILogicController.Instance.Init(E_LogicSceneType.All);
            // The finally undoes this UI setup, so later tests start without the panels.
            try
            {
                // Given up after the confirmation: the caller gets the check as stopped.
                var arg = new IxriTro.Check.NextCheckArgSuc { Peopleid = "P1", Checktype = SubCheckEnum.CHECK_ADJUST_LEFT };
                object given = null;
                PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_BLUETOOTH_CONNECT_OPEN, new BluetoothConnectModel { CheckArg = arg, CancelCallback = r => given = r });
                Assert.True(GlassesRig.Play(() => Player.Command("show Content").Contains("未连接")));
                // The close button leaves the panel open for the confirmation. Only SureBtn closes
                // it and calls CancelCallback.
                Assert.Equal("", Player.Command("click CloseButton"));
                Assert.True(UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_BLUETOOTHCONNECT_VIEW));
                Assert.Equal("", Player.Command("click SureBtn"));
                var stopped = (IxriTro.Check.CheckUpReq)given;
                Assert.Equal(("P1", SubCheckEnum.CHECK_ADJUST_LEFT, 1), (stopped.Peopleid, stopped.Checktype, stopped.State));
                Assert.False(UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_BLUETOOTHCONNECT_VIEW));

                int ready = 0;
                PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_BLUETOOTH_CONNECT_OPEN, new BluetoothConnectModel { SuccCallback = () => ready++ });
                Assert.True(GlassesRig.Play(() => Player.Command("show Content").Contains("未连接")));
                Assert.Contains(PlatformProxy.DeviceName, Player.Command("show Content"));

                Assert.Equal("", Player.Command("click ConnectButton"));
                Assert.True(GlassesRig.Play(() => ready == 1));
                Assert.False(UIPanelManager.IsOpen(UI_PANEL_NAME.PANEL_BLUETOOTHCONNECT_VIEW));
                Assert.Contains("当前已经连接设备:" + PlatformProxy.DeviceName, Player.Command("show TipsControler"));
                Assert.Equal(PlatformProxy.DeviceID, TSingleton<BluetoothDataManager>.Instance.ConnectedDeviceID);

                // Opened again, the list shows the glasses connected.
                PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_BLUETOOTH_CONNECT_OPEN);
                Assert.True(GlassesRig.Play(() => Player.Command("show Content").Contains("已连接")));
                Assert.Contains("[not interactable]", Player.Command("show ConnectButton"));
            }
            finally
            {
                UILogicController.Instance.Dispose();
                UIPanelManager.Dispose();
            }
        }
    }
}

/// <summary>The glasses in a check run: connected from the panel the check asks for, then answering with the remote.</summary>
public class BluetoothCheckTests : IClassFixture<CheckRunFixture>, IDisposable
{
    private readonly CheckRunFixture mRun;

    public BluetoothCheckTests(CheckRunFixture run)
    {
        mRun = run;
        // The fixture is shared across the class, so Clean runs before and after each test. The
        // Assert.Null on the link at the start of the test relies on this.
        mRun.Clean();
    }

    public void Dispose()
    {
        mRun.Clean();
    }

    [Fact]
    public void AnAccommodationCheckConnectsTheGlassesFromItsPanelAndTakesTheRemotesAnswer()
    {
        Assert.Null(TSingleton<BluetoothDataManager>.Instance.ConnectedDeviceID);
        var args = new IxriTro.Check.PeopleCheckArg { MAdjustleft = new IxriTro.WinCheckArg.AdjustEyeCheckArg { Picsize = 5, Picsizetype = 1 } };
        mRun.StartRun(args, SubCheckEnum.CHECK_ADJUST_LEFT);
        Assert.True(CheckRunFixture.Run(() => Player.Command("show Content").Contains(PlatformProxy.DeviceName)));
        Assert.Null(CheckRunFixture.CheckScreen);

        CheckRunFixture.Do("click ConnectButton");
        var glasses = mRun.Glasses.Glasses;
        Assert.True(CheckRunFixture.Run(() => CheckRunFixture.CheckScreen is AdjustCheckView && glasses.Requests.Contains(25003)));
        var screen = (AdjustCheckView)CheckRunFixture.CheckScreen;
        // The light on, the remote set to its default, the lens turned for the first sign.
        Assert.True(glasses.IsLightOn);
        // 24998 is left out, so only the order of the other requests is fixed.
        Assert.Equal(new ushort[] { 25000, 25001, 25006, 25007, 25003 }, glasses.Requests.Where(p => p != 24998));

        // The positive lens first; the first sign comes with the glasses' reply.
        Assert.True(CheckRunFixture.Run(() => screen.GlassState == 2 && TypeBaseView.IsOpenSpeech));

        ushort[] codes = { 0, BInputConfig.STATE_KEY_DOWN, BInputConfig.STATE_KEY_UP, BInputConfig.STATE_KEY_RIGHT, BInputConfig.STATE_KEY_LEFT };
        // The key is picked by the sign's direction, used as an index into codes. Index 0 gives 0.
        CheckRunFixture.Do("glasses " + codes[screen.CurESignDir]);
        // A right answer counts for the positive lens and turns the negative one in.
        Assert.True(CheckRunFixture.Run(() => glasses.Requests.Count(p => p == 25003) == 2 && screen.GlassState == 1));
        // These private counters are read by field name. Renaming them breaks this check at run
        // time, not at build time.
        Assert.Equal((1u, 0u), (CheckRunFixture.Field<uint>(screen, "mPosCorrectNum"), CheckRunFixture.Field<uint>(screen, "mNegCorrectNum")));
    }
}
