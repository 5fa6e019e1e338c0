/*
 * Singleton that moves messages between the app and the transport, one step per timer tick. Init
 * hooks Update into GTimer, initializes ProtoManager and registers response types. Each Update
 * call decodes at most one received byte array and sends at most one queued request. Send
 * serializes the request, appends CRLF and, for Bluetooth requests, wraps the bytes in a frame
 * mark and a 32-bit total length before passing them to PlatformProxy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GlobalFunction;
using Newtonsoft.Json;

namespace JalsaTia.Scripts
{
    public class SocketHelper : TSingleton<SocketHelper>
    {
        /// <summary>
        /// Both queues are FIFO and drained by Update at one item per tick for each queue.
        /// </summary>
        Queue<byte[]> dataQueue = new Queue<byte[]>();
        Queue<Request> sendDataQueue = new Queue<Request>();
        const int DEL_TIME = 100;
        public override void Init()
        {
            base.Init();
            Logger.Log("SocketHelper Init");
            GlobalFunction.GTimer.AddUpdateHandler(Update);
            TSingleton<ProtoManager>.Instance.Init();

            RegisterResp.RegisterAll();
        }

        bool Update(float arg)
        {
            if (dataQueue.Count > 0)
            {
                TSingleton<ProtoManager>.Instance.TryDeserialize(dataQueue.Dequeue());
            }
            if (sendDataQueue.Count > 0)
            {
                Send();
            }
            return false;
        }

        public override void Dispose()
        {
            base.Dispose();
        }
        /// <summary>
        /// The Int16 read here is discarded and the stream closed, so the queued array is the
        /// unchanged input.
        /// </summary>
        public void AddToReceiveQueue(byte[] bytes)
        {
            DataStream dataStream = new DataStream(bytes, true);
            dataStream.ReadInt16();
            dataStream.Close();
            dataQueue.Enqueue(bytes);
        }

       
        public void AddToSendQueue(Request request)
        {
            sendDataQueue.Enqueue(request);
        }

        void Send()
        {
            try
            {
                // The request is taken off the queue before any work, so an exception later in
                // Send does not leave it queued.
                Request request = sendDataQueue.Dequeue();
                DataStream writer = new DataStream(true);
                ushort protocol = request.GetProtocol();
                if (protocol > 0 && protocol != 24998)
                    Logger.Log("req:" + protocol + " data:" + JsonConvert.SerializeObject(request));
                request.Serialize(writer);
                request.AddEndBytes(writer);
                byte[] datas = writer.ToByteArray();
                Request.REQ_TYPE reqType = request.GetReqType();


                switch (reqType)
                {
                    case Request.REQ_TYPE.REQ_BLUETOOTH:


                        // The frame is a 2-byte mark, a 4-byte total length, then the payload. For
                        // example, 8 payload bytes give a 14-byte frame whose length field is 14,
                        // because the field counts the mark and the length field itself.
                        DataStream dataStream = new DataStream(new byte[datas.Length + 4 + 2], true);
                        dataStream.WriteInt16(ProtoManager.FRAME_MARK);
                        dataStream.WriteInt32((UInt32)(datas.Length + 4 + 2));
                        dataStream.WriteRaw(datas);
                        byte[] sendBytes = dataStream.ToByteArray();
                        TSingleton<PlatformProxy>.Instance.SendData(sendBytes);
                        break;
                    case Request.REQ_TYPE.REQ_INNER_TCP:

                        break;
                    // A request that does not override GetReqType is serialized but only logged
                    // here, never sent.
                    case Request.REQ_TYPE.REQ_NOME:
                        Logger.LogError(string.Format("这个请求没有标明是何种请求{0}",request.GetProtocol()));
                        break;
                }

            }
            catch (Exception e)
            {
                // The request was already dequeued, so after an exception it is not retried.
                Logger.LogError("send error : " + e.ToString());
            }
        }
    }
}
