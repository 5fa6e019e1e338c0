/*
 * Runs a request-and-reply heartbeat loop and detects a silent server. Each reply triggers the
 * next request, and every send or reply resets an elapsed-time counter. The owner's per-frame call
 * adds time to that counter. If more than 10 seconds pass with no send or reply, the manager's
 * connection is marked LOST.
 */
using UnityEngine;

namespace JalsaTia.Scripts{
    public class HeartBeatLogic
    {
        private const float RspTimeoutDuring = 10;
        private float mElapsedTime_RspTimeout = 0;

        private IxriTro.Account.HeartBeatReq mReqHeart = new IxriTro.Account.HeartBeatReq();
        private INetWorkManager mNet;
        private IBridgeBubble mBridge;
        private ushort GAME_HEART_BEAT_RSP;
        private ushort GAME_HEART_BEAT_REQ;
        public HeartBeatLogic(INetWorkManager net,IBridge bridge,ushort HEART_BEAT_REQ, ushort HEART_BEAT_RSP)
        {
            Logger.Log_Red("HeartBeatLogic Create");
            mNet = net;
            mBridge = bridge as IBridgeBubble;
            GAME_HEART_BEAT_REQ = HEART_BEAT_REQ;
            GAME_HEART_BEAT_RSP = HEART_BEAT_RSP;
            // Registration happens in the constructor, so replies are handled from creation on.
            // The reply id is cast to uint for the bridge.
            mBridge.Regist((uint)this.GAME_HEART_BEAT_RSP, OnHeartBeatRsp);
        }
        
        public void SendReq()
        {
            if (mNet == null)
            {
                return;
            }
            mElapsedTime_RspTimeout = 0;
            mNet.SendCmd(this.GAME_HEART_BEAT_REQ, mReqHeart);
        }
        
        private void OnHeartBeatRsp( Google.Protobuf.IMessage rsp)
        {
            // A reply both resets the timeout and immediately sends the next request, which keeps
            // the loop going without a separate timer.
            mElapsedTime_RspTimeout = 0;
            if (mNet != null)
            {
                mNet.SendCmd(GAME_HEART_BEAT_REQ, mReqHeart);
            }
        }
        /// <summary>
        /// Always returns false. The timeout only acts when mNet is a NetWorkManager, and the
        /// counter restarts at zero after it fires.
        /// </summary>
        public bool OnCheckingTimeout(float t)
        {
            mElapsedTime_RspTimeout += t;
            if (mElapsedTime_RspTimeout > RspTimeoutDuring)
            {
                mElapsedTime_RspTimeout = 0;
                if (mNet is NetWorkManager)
                {
                    Logger.Log("心跳超时了-----------------t ="+t.ToString()+"mElapsedTime_RspTimeout = "+ mElapsedTime_RspTimeout.ToString());
                    Logger.Log("心跳超时了，即将重连");
                    mNet.NetState = NETSTATE.LOST;
                }
            }
            return false;
        }
    }
}
