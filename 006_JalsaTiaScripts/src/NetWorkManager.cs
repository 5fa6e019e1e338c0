/*
 * Manages the game server TCP session. It frames protobuf requests into packets, keeps one tracked
 * request in flight at a time, and follows replies, timeouts and disconnects. The constructor
 * hooks OnRsp to the bridge, creates the heartbeat with request id 10000 and reply id 20000, and
 * adds Update to the global timer. Each tick, Update advances connection state, heartbeat,
 * reconnect and no-reply checks in that order. Sent requests are kept, keyed by reply id, until
 * answered, so after a reconnect DealWithNoBackCMD can resend them together with anything still
 * queued.
 */
using Google.Protobuf;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalsaTia.Scripts
{
    public class NetWorkManager : BaseNetWorkManager<NetWorkManager>
    {
        /// <summary>
        /// Age limit passed to GameTool.IsOverTm for requests still waiting on a reply in
        /// UpdateNoBack.
        /// </summary>
        const int REQ_ERRO_OVER_TIME = 10;

        public HeartBeatLogic HeartBeatLogic { get;private set; }
        public AutoReconnect AutoReconnect { get; private set; }

        /// <summary>
        /// Gates UpdateNoBack. DealWithNoBackCMD sets it to true once pending requests have been
        /// resent.
        /// </summary>
        public bool NeedJudgeTimeOver { get; private set; }

        public void SetNeedJudgeTimeOver(bool v)
        {
            Logger.Log(string.Format("SetNeedJudgeTimeOver old:{0},new:{1}", NeedJudgeTimeOver, v));
            NeedJudgeTimeOver = v;
        }

        /// <summary>
        /// Reused scratch stream for serializing each outgoing message. SendCmd resets its length
        /// and position before every use.
        /// </summary>
        private System.IO.MemoryStream mStreamCached;

        /// <summary>
        /// Header encoder sized to the request header. WriteHead rewinds it before each encode.
        /// </summary>
        StreamTool mByteArray;
        /// <summary>
        /// Assembly buffer for header plus payload. SendCmd grows it when a packet exceeds it, and
        /// it never shrinks.
        /// </summary>
        private byte[] mSendBuffer;
        public NetWorkManager()
        {
            mHasCmd = new HashSet<uint>();
            mQueReqInfo = new Queue<ReqInfo>();
            mDictReqBufferInfo = new XDictionary<uint, ReqCacheBufferInfo>();
            this.AutoReconnect = new AutoReconnect();
            mStreamCached = new System.IO.MemoryStream();
            mStreamCached.SetLength(0);
            mStreamCached.Capacity = 1024;
            mByteArray = new StreamTool(NetworkConfig.TCP_PACK_REQ_HEAD_SIZE);
            mSendBuffer = new byte[1024];
            bridge = Bridge.Instance ;
            Bridge.Instance.SetCallBack(OnRsp);
           
            // These are the same ids the send path and OnRsp compare against, which keeps
            // heartbeat traffic out of the logs and out of reply tracking.
            HeartBeatLogic = new HeartBeatLogic(this, bridge, 10000, 20000);
            GlobalFunction.GTimer.AddUpdateHandler(Update);

        }
        /// <summary>
        /// Reuses the existing client unless the state is DISPOSED or NONE. In those states a fresh
        /// decoder and TCPProtocolClient are built before connecting.
        /// </summary>
        public override void LoginServer()
        {
            // With no network at all, reconnection is handed to AutoReconnect and no socket is
            // attempted.
            if (!NetworkStatus.GetNetConnected())
            {
                AutoReconnect.NetFail();
                return;
            }
            Logger.Log("LoginServer");
            if (this.IsConnected())
            {
                Logger.Log("与服务器已经连接");

                E_NetMsg.sPipe.DispatchCmd("CONNECTED");
                return;
            }
            try
            {
                if (NetState == NETSTATE.DISPOSED || NetState == NETSTATE.NONE)
                {
                    decoder = new NetStreamDecoderNet(bridge, NetworkConfig.TCP_PACK_RSP_HEAD_SIZE);
                    decoder.SetUp();
                    protocolClient = new TCPProtocolClient(GameConfig.SERVER_IP, GameConfig.SERVER_PORT, decoder, this);
                }
                // Reset before each attempt so that the next Dispose(true) can dispatch
                // DISCONNECTED once more.
                NetworkConfig.HaveSendDisconnetedCSMsg = false;
                ((TCPProtocolClient)protocolClient).ConnectServer();
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                E_NetMsg.sPipe.DispatchCmd("CONNECT_EXCEPTION", e.Message);
                Dispose(true);
            }
        }


        /// <summary>
        /// Order matters here: a LOST state set during the heartbeat check is only disposed by
        /// UpdateNetState on the following tick.
        /// </summary>
        protected override bool Update(float t)
        {
            UpdateNetState();
            UpdateHeartBeat(t);
            UpdateReConnect(t);
            UpdateNoBack(t);
            return false;
        }


        private void UpdateNetState()
        {
            if (protocolClient == null)
                return;
            // A broken socket is turned into LOST unless the state is already DISPOSED or LOST, so
            // disposal happens only once per break.
            if (protocolClient.IsNetworkBroken && NetState != NETSTATE.DISPOSED && NetState != NETSTATE.LOST)
            {
                NetState = NETSTATE.LOST;
            }
            switch (NetState)
            {
                case NETSTATE.IDLE: //连接中
                    if (protocolClient.IsConnected)
                    {
                        //连接成功，握手
                        NetState = NETSTATE.CONNECTED;
                        // The first heartbeat goes out on the IDLE to CONNECTED transition. Later
                        // heartbeats are sent from each heartbeat reply.
                        this.HeartBeatLogic?.SendReq();
                        E_NetMsg.sPipe.DispatchCmd("CONNECTED");
                    }
                    break;
                case NETSTATE.LOST:
                    // Dispose(true) sets DISPOSED, so this case runs once per loss, and the next
                    // LoginServer builds a new client.
                    this.Dispose(true);
                    break;
                case NETSTATE.CONNECTED:
                    if (!protocolClient.IsConnected)
                    {
                        this.Dispose(true);
                    }
                    break;
            }
        }

        private void UpdateHeartBeat(float t)
        {
            if (NetState == NETSTATE.CONNECTED)
            {
                this.HeartBeatLogic?.OnCheckingTimeout(t);
            }
        }

        private void UpdateReConnect(float t)
        {
            this.AutoReconnect.Update(t);
        }

        /// <summary>
        /// Reply ids currently awaited or queued. A second request with the same reply id is
        /// dropped.
        /// </summary>
        System.Collections.Generic.HashSet<uint> mHasCmd;
        /// <summary>
        /// Requests waiting for the current reply before they can be sent.
        /// </summary>
        System.Collections.Generic.Queue<ReqInfo> mQueReqInfo;
        /// <summary>
        /// Queued requests saved by OnNetworkDisconnected so they can be resent after a reconnect.
        /// </summary>
        System.Collections.Generic.List<ReqInfo> mUnsentReqInfo = new System.Collections.Generic.List<ReqInfo>();
        /// <summary>
        /// Sent but unanswered requests keyed by reply id, along with the send time that
        /// UpdateNoBack checks.
        /// </summary>
        XDictionary<uint, ReqCacheBufferInfo> mDictReqBufferInfo;

        /// <summary>
        /// Must run before replies arrive, so that the reply ids are registered with PBReflector
        /// first.
        /// </summary>
        public void Init()
        {
            ProtoBufCSRegister.RegisterPBMsg();
            this.AutoReconnect.Init();
        }

        public ushort CurRspId { get; private set; }
        /// <summary>
        /// 是否正在请求中
        /// </summary>
        private bool mIsRequesting;
        public bool IsRequesting
        {
            get => mIsRequesting;
            set
            {
                Logger.Log(string.Format("IsRequesting set old:{0},new:{1}", mIsRequesting, value));
                mIsRequesting = value;
            }
        }

        /// <summary>
        /// Allows one tracked request in flight. The first request sets IsRequesting and CurRspId
        /// and is sent at once; later ones wait in mQueReqInfo until OnRsp sees the current reply.
        /// For example, with A awaiting 20011, sending B with reply 20021 queues B. When 20011
        /// arrives, OnRsp sends B and sets CurRspId to 20021.
        /// </summary>
        public override void SendCmd(ushort reqId, ushort rspId, Google.Protobuf.IMessage msg)
        {
            if (!this.IsConnected())
            {
                Logger.LogError("SendCmd IsConnected() ==false");
                return;
            }
            Logger.Log(string.Format("==>SendCmd reqId:{0},rspId:{1},{2}",reqId,rspId,msg?.Descriptor.Name ));
            if (!mHasCmd.Contains(rspId))
            {
                Logger.Log(string.Format("SendCmd mHasCmd not contains rspId:{0},IsRequesting:{1}", rspId, IsRequesting));
                mHasCmd.Add(rspId);
                if (!IsRequesting)
                {
                    IsRequesting = true;
                    CurRspId = rspId;
                    SendCmd(reqId, msg);
                }
                else
                {
                    Logger.Log(string.Format("SendCmd Enqueue reqId:{0},rspId:{1}", reqId, rspId));
                    var reqInfo = ReqInfo.sPool.Get(false);
                    reqInfo.Set(reqId, rspId, msg);
                    mQueReqInfo.Enqueue(reqInfo);
                }
            }
            else
            {
                Logger.LogError(string.Format("SendCmd rspId:{0},has same send.pass", rspId));
            }
        }

        
        /// <summary>
        /// Frames one packet as a TCP_PACK_REQ_HEAD_SIZE header, then the protobuf body, then CR
        /// LF. serialized_size counts the two line-end bytes, so a 30-byte message with header size
        /// H gives serialized_size 32 and puts H + 32 bytes on the wire.
        /// </summary>
        public override void SendCmd(ushort reqId, Google.Protobuf.IMessage msg)
        {
            if(reqId!= 10000)
            {
                Logger.Log(string.Format("SendCmd reqId:{0}", reqId));
            }
            if (!this.IsConnected())
            {
                Logger.LogError("SendCmd IsConnected()==false return");
                return;
            }
            try
            {

                mStreamCached.SetLength(0);
                mStreamCached.Position = 0;
                // The true argument leaves mStreamCached open after the coded stream is disposed,
                // so the line end can still be appended.
                using (var outputStream = new CodedOutputStream(mStreamCached,true))
                {
                    msg.WriteTo(outputStream);
                    outputStream.Flush();
                }
                byte[] lineEnd = new byte[] { 0x0D, 0x0A };
                mStreamCached.Write(lineEnd, 0, lineEnd.Length);
                mStreamCached.Position = 0;
                int serialized_size = (int)(mStreamCached.Length);
                if (mSendBuffer.Length < (serialized_size + NetworkConfig.TCP_PACK_REQ_HEAD_SIZE))
                {
                    System.Array.Resize(ref mSendBuffer, serialized_size + NetworkConfig.TCP_PACK_REQ_HEAD_SIZE);
                }
                Array.Clear(mSendBuffer, 0, mSendBuffer.Length);
                // WriteHead fills the first header bytes of mSendBuffer, and the payload is then
                // read in right after them.
                WriteHead(reqId, serialized_size);
                mStreamCached.Read(mSendBuffer, NetworkConfig.TCP_PACK_REQ_HEAD_SIZE, serialized_size);
                int sendSize = (NetworkConfig.TCP_PACK_REQ_HEAD_SIZE + serialized_size);
                // A separate array is handed to the client because the next send overwrites
                // mSendBuffer.
                byte[] sendByteArray = new byte[sendSize];
                Array.Copy(mSendBuffer, sendByteArray, sendSize);
                bool result = protocolClient.SendData(sendByteArray, NetworkConfig.TCP_PACK_REQ_HEAD_SIZE + serialized_size);
                if (reqId != 10000)
                {
                    Logger.Log(string.Format("Is send byte[] :{0} sendSize:{1}", reqId, sendSize));
                }
                // Heartbeats and failed sends are not tracked. The entry is keyed by CurRspId, so
                // callers of this overload must set CurRspId to the matching reply id first, as
                // the three-argument overload and OnRsp do.
                if (result && reqId != 10000)
                {
                    Logger.Log(string.Format("SendCmd succ add to mDictReqBufferInfo.CurRspId:{0}", CurRspId));
                    mDictReqBufferInfo.Add(CurRspId, new ReqCacheBufferInfo().Set(
                    reqId, CurRspId, NetworkConfig.TCPIndex, NetworkConfig.TCP_PACK_REQ_HEAD_SIZE + serialized_size,
                    mSendBuffer, msg));
                }
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
                Dispose(true);
            }
        }


        /// <summary>
        /// Handles reply ids from the bridge, and also timed-out ids passed in by UpdateNoBack. Any
        /// reply clears its tracked entry. Only the current reply releases its id from mHasCmd,
        /// then either sends the next queued request or ends IsRequesting.
        /// </summary>
        private void OnRsp(uint rspId)
        {
            if (rspId != 20000)
            {
                Logger.Log(string.Format("OnRsp:{0},mDictReqBufferInfo.ContainsKey(rspId):{1},CurRspId:{2},mQueReqInfo.Count:{3}"
                    , rspId, mDictReqBufferInfo.ContainsKey(rspId), CurRspId, mQueReqInfo.Count));
            }
            if (mDictReqBufferInfo.ContainsKey(rspId))
            {
                mDictReqBufferInfo.Remove(rspId);
            }
            foreach (var kvp in mDictReqBufferInfo)
            {
                Logger.Log(string.Format("OnRsp show mDictReqBufferInfo kvp:{0}", kvp.Key));
            }
            if (CurRspId == rspId)
            {
                if (mHasCmd.Contains(rspId))
                {
                    mHasCmd.Remove(rspId);
                }
                if (mQueReqInfo.Count > 0)
                {
                    var reqInfo = mQueReqInfo.Dequeue();
                    CurRspId = reqInfo.rspId;
                    // The dequeued request's reply id is already in mHasCmd from when it was
                    // queued, so it goes straight to the raw send.
                    SendCmd(reqInfo.reqId, reqInfo.msg);
                }
                else
                {
                    IsRequesting = false;
                }
            }
        }

        /// <summary>
        /// Clearing mHasCmd lets resent requests pass the duplicate check. The queue is moved into
        /// mUnsentReqInfo rather than dropped.
        /// </summary>
        public void OnNetworkDisconnected()
        {
            Logger.Log("OnNetworkDisconnected");
            IsRequesting = false;
            if (mHasCmd != null)
            {
                mHasCmd.Clear();
            }
            if (mQueReqInfo != null)
            {
                mUnsentReqInfo.AddRange(mQueReqInfo);
                mQueReqInfo.Clear();
            }
        }

        /// <summary>
        /// Setting DISPOSED first stops UpdateNetState and UpdateNoBack from acting on the client
        /// being torn down, and it makes LoginServer build a new client.
        /// </summary>
        public override void Dispose()
        {
            NetState = NETSTATE.DISPOSED;
            // Clears the in-flight set and moves the queue to mUnsentReqInfo, and keeps
            // mDictReqBufferInfo, so unanswered requests survive for DealWithNoBackCMD to resend.
            this.OnNetworkDisconnected();
            IsRequesting = false;
            if (protocolClient != null)
            {
                protocolClient.Dispose();
                protocolClient = null;
            }
            if (decoder != null)
            {
                decoder.Dispose();
                decoder = null;
            }
        }

        /// <summary>
        /// CONNECT_FAILED is sent on every call. DISCONNECTED is sent only when disposing is true
        /// and it has not been sent since the last LoginServer.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            Dispose();
            E_NetMsg.sPipe.DispatchCmd("CONNECT_FAILED");
            if (!NetworkConfig.HaveSendDisconnetedCSMsg && disposing)
            {
                NetworkConfig.HaveSendDisconnetedCSMsg = true;
                E_NetMsg.sPipe.DispatchCmd("DISCONNECTED");
            }
        }

        /// <summary>
        /// Syncs the TCP index from the last header, then resends the unanswered requests and the
        /// saved queue through the tracked SendCmd. Because the disconnect cleared IsRequesting,
        /// the first resend becomes current and the rest queue behind it.
        /// </summary>
        public void DealWithNoBackCMD()
        {
            Logger.Log(string.Format("DealWithNoBackCMD mDictReqBufferInfo.Count:{0}", mDictReqBufferInfo.Count));
            NetworkConfig.SetTCPIndex(ClientHeader.Current.index);
            // Entries are copied out and the dictionary is cleared before resending, because each
            // successful send adds a new entry under the same key.
            List<ReqCacheBufferInfo> list = new List<ReqCacheBufferInfo>();
            foreach (var kvp in mDictReqBufferInfo)
            {
                list.Add(kvp.Value);
            }
            mDictReqBufferInfo.Clear();
            foreach (var item in list)
            {
                SendCmd(item.protocol, item.backProtocol, item.msg);
            }
            List<ReqInfo> unsent = new List<ReqInfo>(mUnsentReqInfo);
            mUnsentReqInfo.Clear();
            foreach (var reqInfo in unsent)
            {
                SendCmd(reqInfo.reqId, reqInfo.rspId, reqInfo.msg);
            }
            SetNeedJudgeTimeOver(true);
        }

        /// <summary>
        /// Skipped when there is no client, when DISPOSED, while still connecting (IDLE), or until
        /// DealWithNoBackCMD has enabled the check.
        /// </summary>
        private void UpdateNoBack(float t)
        {
            if (protocolClient == null)
            {
                return;
            }
            if (NetState == NETSTATE.DISPOSED)
            {
                return;
            }
            if (NetState == NETSTATE.IDLE)
            {
                return;
            }
            if (!NeedJudgeTimeOver)
            {
                return;
            }
            // A value of 0 means no entry has timed out. At most one entry fails per tick: the
            // first one the loop finds.
            uint keyid = 0;
            foreach (var kvp in mDictReqBufferInfo)
            {
                DateTime dt = kvp.Value.time;
                if (GameTool.IsOverTm(dt, REQ_ERRO_OVER_TIME))
                {
                    keyid = kvp.Key;
                    Logger.LogError(string.Format("IsOverTm protocol:{0},reqid:{1},time:{2}", kvp.Value.protocol, kvp.Key, dt));
                    break;
                }
            }
            if (keyid != 0)
            {
                Logger.Log(string.Format("UpdateNoBack reqid:{0} 超时,补全失败处理", keyid));
                // Treating the timeout as a reply removes the entry and, if it was the current
                // request, lets the queue move on.
                this.OnRsp(keyid);
                E_NetMsg.sPipe.DispatchCmd("REQ_TIMEOUT", keyid);
            }
        }

        /// <summary>
        /// data_len counts header plus payload. cmdsubid is 1 only for the heartbeat request. Every
        /// packet, heartbeats included, takes the next auto-incremented index.
        /// </summary>
        private void WriteHead(ushort reqId, int msgSize)
        {
            ClientHeader head = ClientHeader.Current;
            head.data_len = msgSize + NetworkConfig.TCP_PACK_REQ_HEAD_SIZE;
            head.cmd = reqId;
            head.cmdsubid = (ushort)(reqId == 10000 ? 1 : 0);
            head.version = 0;
            ushort index = NetworkConfig.GetAutoIncrementTCPIndex();
            if (reqId != 10000)
            {
                Logger.Log(string.Format("WriteHead reqId:{0},len:{1},version:{2},index:{3}",
                    reqId,
                    msgSize + NetworkConfig.TCP_PACK_REQ_HEAD_SIZE,
                    (ushort)0,
                    index));
            }
            head.index = index;
            // The header is encoded into mByteArray, and its first TCP_PACK_REQ_HEAD_SIZE bytes
            // are copied to the start of mSendBuffer.
            mByteArray.Position = 0;
            head.Encode(mByteArray);
            mByteArray.Position = 0;
            mByteArray.In.Read(this.mSendBuffer, 0, NetworkConfig.TCP_PACK_REQ_HEAD_SIZE);
        }

        /// <summary>
        /// Pooled record of a queued request: the request id, the reply id and the message to send.
        /// </summary>
        class ReqInfo : IXPoolable
        {
            public static XPool<ReqInfo> sPool = new XPool<ReqInfo>().AutoCleanup();
            public int InPool { get ; set ; }

            public ushort reqId;
            public ushort rspId;
            public Google.Protobuf.IMessage msg;
            public void Set(ushort reqId, ushort rspId, IMessage msg)
            {
                this.reqId = reqId;
                this.rspId = rspId;
                this.msg = msg;
            }
        }
    }
}
