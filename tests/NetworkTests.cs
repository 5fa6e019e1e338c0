using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using ClinicServerStub;
using Google.Protobuf;
using GlobalFunction;
using IxriTro.Account;
using JalsaTia.Scripts;
using Xunit;

public class NetworkTests : IDisposable
{
    private readonly ClinicServer mServer;
    private readonly List<TipPanelParam> mTips = new List<TipPanelParam>();
    private readonly List<string> mEvents = new List<string>();
    private readonly Notifier.Eventhandler mOnTip;
    private readonly Notifier.Eventhandler mOnEvent;

    public NetworkTests()
    {
        mServer = Play.StartServer();
        mOnTip = (ref EventArguments e) => mTips.Add(e.param as TipPanelParam);
        mOnEvent = (ref EventArguments e) => mEvents.Add(e.param == null ? "" : e.param.ToString());
        // Registered before connecting, so tips raised while connecting are recorded too.
        PanelEventsCenter.sNotifier.Regist(PanelEvents.PANEL_TIP_OPEN, mOnTip);
        Play.Connect(mServer, done => Pump(done));
    }

    public void Dispose()
    {
        PanelEventsCenter.sNotifier.Remove(PanelEvents.PANEL_TIP_OPEN, mOnTip);
        // Cleared before Dispose, so the next test starts unconnected.
        FoundationConfig.SetIsConnectedIn(false);
        NetWorkManager.Instance.Dispose();
        mServer.Stop();
    }

    /// <summary>Ticks GTimer (what GameControl does each frame) until done() or the seconds pass.</summary>
    static bool Pump(Func<bool> done, double seconds = 10)
    {
        var clock = Stopwatch.StartNew();
        while (clock.Elapsed.TotalSeconds < seconds)
        {
            // GTimer advances 0.02 s per tick whatever the real time, so the timeouts follow the
            // number of ticks, not the wall clock.
            GTimer.Update(0.02f);
            if (done())
            {
                return true;
            }
            // Gives the socket threads real time between ticks.
            Thread.Sleep(10);
        }
        return false;
    }

    int Requests(ushort cmd) => mServer.Requests(cmd);

    bool Login(string password) => Play.SendLogin(password, done => Pump(done));

    [Fact]
    public void LoginIsRefusedWithTheServersMessageThenAccepted()
    {
        Assert.False(Login("wrong"));
        Assert.Equal("账号或密码错误", mTips.Last().Content);

        Assert.True(Login("123456"));
        Assert.Equal("doctor", UserManager.Instance.Account);
        Assert.Equal("李医生", UserManager.Instance.RealName);
        Assert.Equal(28, UserManager.Instance.CheckPermission.Mchecklist.Count);
        Assert.True(UserManager.Instance.IsOpenByCheckType(12));
        // After the first login a request that gets no reply times out.
        Assert.True(NetWorkManager.Instance.NeedJudgeTimeOver);
    }

    [Fact]
    public void RequestsGoOneAtATimeDuplicatesAreDroppedAndAnUnansweredOneTimesOut()
    {
        Assert.True(Login("123456"));
        E_NetMsg.sPipe.Regist("REQ_TIMEOUT", mOnEvent);
        int lists = 0;
        Notifier.Eventhandler onList = (ref EventArguments e) => lists++;
        VREvent.sPipe.Regist(VREvent.TCP_USER_LIST_COMPLETE, onList);
        try
        {
            var list = new UserListReq { Userid = UserManager.Instance.UserID, Curpage = 1, Pagecon = 6 };
            // This request gets no reply, so the list requests queue behind it. The second list
            // request is identical to the first.
            NetWorkManager.Instance.SendCmd(10999, 20999, new EmptyReturn());
            NetWorkManager.Instance.SendCmd(10021, 20021, list);
            NetWorkManager.Instance.SendCmd(10021, 20021, list);
            Pump(() => false, 1);

            // Requests go one at a time: nothing reaches the server while the first request is
            // unanswered.
            Assert.Equal(0, Requests(10021));

            // The timeout names the reply command it waited for.
            Assert.True(Pump(() => mEvents.Count > 0, 15));
            Assert.Equal("20999", mEvents[0]);
            Assert.True(Pump(() => lists == 1));
            Pump(() => false, 1);
            // The duplicate was dropped: one request sent and one list reply handled.
            Assert.Equal(1, Requests(10021));
            Assert.Equal(1, lists);
        }
        finally
        {
            E_NetMsg.sPipe.Remove("REQ_TIMEOUT", mOnEvent);
            VREvent.sPipe.Remove(VREvent.TCP_USER_LIST_COMPLETE, onList);
        }
    }

    [Fact]
    public void SilentServerIsLostRetriedFiveTimesThenReconnectedOnRequest()
    {
        Assert.True(Login("123456"));
        E_NetMsg.sPipe.Regist("CONNECT_FAILED", mOnEvent);
        bool relogged = false;
        Notifier.Eventhandler onComplete = (ref EventArguments e) => relogged = true;
        VREvent.sPipe.Regist(VREvent.TCP_LOGIN_COMPLETE, onComplete);
        try
        {
            // No heartbeat reply for more than 10 s: the link is lost, given up, and a new
            // connection is tried at once; the server is out of reach now.
            mServer.HeartbeatDelay = TimeSpan.FromMinutes(10);
            Pump(() => false, 1);
            // New connections now go to a port nothing listens on, so every retry fails.
            GameConfig.SERVER_PORT = Play.FreePort();
            // Past the 10 s without a heartbeat reply.
            GTimer.Update(10.5f);
            Assert.Equal(NETSTATE.LOST, NetWorkManager.Instance.NetState);
            // On the next tick the link is given up. This raises the first CONNECT_FAILED event
            // and returns the state to IDLE.
            GTimer.Update(0.02f);
            Assert.Single(mEvents);
            Assert.Equal(NETSTATE.IDLE, NetWorkManager.Instance.NetState);

            // Every 3 s another try; after 5 failed tries, the dialog.
            int tips = mTips.Count;
            // Bounded to 12 rounds, and stops at the first new tip.
            for (int i = 0; i < 12 && mTips.Count == tips; i++)
            {
                Assert.True(Pump(() => NetWorkManager.Instance.NetState == NETSTATE.DISPOSED, 3));
                GTimer.Update(3.1f);
            }
            // The event from losing the link plus one for each of the 5 failed retries.
            Assert.Equal(1 + 5, mEvents.Count);

            var tip = mTips.Last();
            Assert.Equal("重连", tip.SureText);
            Assert.Equal("退出", tip.CancelText);

            // The server is back: 重连 connects and logs in again with the stored account.
            GameConfig.SERVER_PORT = mServer.Port;
            mServer.HeartbeatDelay = TimeSpan.FromSeconds(0.5);
            int logins = Requests(10001);
            tip.SureAct();
            Assert.True(Pump(() => relogged));

            // Exactly one new login, sent with the stored account.
            Assert.Equal(logins + 1, Requests(10001));
            Assert.Equal(NETSTATE.CONNECTED, NetWorkManager.Instance.NetState);
        }
        finally
        {
            E_NetMsg.sPipe.Remove("CONNECT_FAILED", mOnEvent);
            VREvent.sPipe.Remove(VREvent.TCP_LOGIN_COMPLETE, onComplete);
        }
    }
}

public class FramingTests
{
    [Fact]
    public void RepliesSplitAcrossReadsAreCutIntoWholePackets()
    {
        var bridge = new RecordingBridge();
        var decoder = new NetStreamDecoderNet(bridge, NetworkConfig.TCP_PACK_RSP_HEAD_SIZE);
        decoder.SetUp();
        byte[] bytes = Reply(20002, new LoginSuc { Account = "doctor" }).Concat(Reply(20000, new HeartBeatSuc())).ToArray();
        for (int i = 0; i < bytes.Length; i += 5)
        {
            decoder.Buffer.Push(bytes, i, Math.Min(5, bytes.Length - i));
            GTimer.Update(0);
            // Each frame has an 18-byte header, so no packet can be complete before 18 bytes.
            if (i + 5 < 18)
            {
                Assert.Empty(bridge.Cmds);
            }
        }
        decoder.Dispose();
        Assert.Equal(new uint[] { 20002, 20000 }, bridge.Cmds);
        Assert.Equal("doctor", LoginSuc.Parser.ParseFrom(bridge.Bodies[0]).Account);
        // HeartBeatSuc has no fields set, so its body is empty.
        Assert.Empty(bridge.Bodies[1]);

        // A request header: data_len, cmd, cmdsubid, version, index, big-endian.
        var stream = new StreamTool(12);
        new ClientHeader { data_len = 14, cmd = 10000, cmdsubid = 1, index = 0x0102 }.Encode(stream);
        // 0x0E = 14, 0x2710 = 10000, cmdsubid 1, version 0, index 0x0102.
        Assert.Equal("00-00-00-0E-27-10-00-01-00-00-01-02", BitConverter.ToString(stream.ToArray()));
    }

    static byte[] Reply(ushort cmd, IMessage message)
    {
        byte[] body = message.ToByteArray();
        // An 18-byte header, all zero except the fields set below.
        var frame = new byte[18 + body.Length];
        // Bytes 2 and 3 hold the whole frame length big-endian, header included. Bytes 4 and 5
        // hold the command. A 3-byte body gives 21, that is 00 15.
        frame[2] = (byte)(frame.Length >> 8);
        frame[3] = (byte)frame.Length;
        frame[4] = (byte)(cmd >> 8);
        frame[5] = (byte)cmd;
        body.CopyTo(frame, 18);
        return frame;
    }

    class RecordingBridge : IBridge
    {
        public readonly List<uint> Cmds = new List<uint>();
        public readonly List<byte[]> Bodies = new List<byte[]>();

        public void Invoke(uint cmd, StreamTool stream)
        {
            Cmds.Add(cmd);
            Bodies.Add(stream.ToArray());
        }
    }
}
