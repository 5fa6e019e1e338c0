using System;
using System.Collections.Generic;
using Google.Protobuf;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// Cuts the clinic server's replies out of the received bytes. A reply is an 18-byte header,
    /// all big-endian: uint32 data_len (header and body), uint16 cmd (the reply id), uint16
    /// cmdsubid, uint16 version, uint16 index, uint32 result, uint16 reserved; then the protobuf
    /// body. Each body goes to the bridge under its reply id.
    /// </summary>
    public class NetStreamDecoderNet : NetStreamDecoderBase
    {
        private readonly IBridge mBridge;
        private readonly int mHeadLength;

        public NetStreamDecoderNet(IBridge bridge, int headLength)
        {
            mBridge = bridge;
            mHeadLength = headLength;
        }

        protected override void Decode(StreamTool buffer)
        {
            var packets = new List<KeyValuePair<uint, byte[]>>();
            lock (buffer)
            {
                byte[] data = buffer.ToArray();
                int pos = 0;
                while (data.Length - pos >= mHeadLength)
                {
                    int length = (int)ReadUInt(data, pos, 4);
                    if (length < mHeadLength)
                    {
                        Logger.LogError("NetStreamDecoderNet bad data_len:" + length);
                        pos = data.Length;
                        break;
                    }
                    if (data.Length - pos < length)
                    {
                        break;
                    }
                    uint cmd = ReadUInt(data, pos + 4, 2);
                    byte[] body = new byte[length - mHeadLength];
                    Array.Copy(data, pos + mHeadLength, body, 0, body.Length);
                    packets.Add(new KeyValuePair<uint, byte[]>(cmd, body));
                    pos += length;
                }
                if (pos > 0)
                {
                    buffer.SetLength(0);
                    buffer.Write(data, pos, data.Length - pos);
                    buffer.Position = 0;
                }
            }

            foreach (var packet in packets)
            {
                var stream = new StreamTool(packet.Value.Length);
                stream.Write(packet.Value, 0, packet.Value.Length);
                stream.Position = 0;
                mBridge.Invoke(packet.Key, stream);
            }
        }

        private static uint ReadUInt(byte[] data, int offset, int size)
        {
            uint value = 0;
            for (int i = 0; i < size; i++)
            {
                value = (value << 8) | data[offset + i];
            }
            return value;
        }
    }

    /// <summary>
    /// Parses each reply's body with the type that ProtoBufCSRegister gave its id, tells the
    /// callback that the id came back (so the request queue moves on first), then hands the
    /// message to the handlers registered for the id.
    /// </summary>
    public class Bridge : SQSingleton<Bridge>, IBridgeBubble
    {
        private readonly Dictionary<uint, Action<IMessage>> mHandlers = new Dictionary<uint, Action<IMessage>>();
        private Action<uint> mCallBack;

        public void Regist(uint cmd, Action<IMessage> fn)
        {
            mHandlers.TryGetValue(cmd, out var handlers);
            if (handlers == null || Array.IndexOf(handlers.GetInvocationList(), fn) < 0)
            {
                mHandlers[cmd] = handlers + fn;
            }

        }

        public void Remove(uint cmd, Action<IMessage> fn)
        {
            if (mHandlers.TryGetValue(cmd, out var handlers))
            {
                mHandlers[cmd] = handlers - fn;
            }
        }

        public void SetCallBack(Action<uint> callBack)
        {
            mCallBack = callBack;
        }

        public void Invoke(uint cmd, StreamTool stream)
        {
            IMessage msg = PBReflector.MakeInstance(cmd, stream);
            mCallBack?.Invoke(cmd);
            if (mHandlers.TryGetValue(cmd, out var handlers) && handlers != null)
            {
                foreach (Action<IMessage> handler in handlers.GetInvocationList())
                {
                    try
                    {
                        handler(msg);
                    }
                    catch (Exception e)
                    {
                        Logger.LogError("Bridge " + cmd + ": " + e);
                    }
                }
            }
        }
    }

    /// <summary>
    /// The 12-byte header of a request, all big-endian: uint32 data_len (header and body), uint16
    /// cmd, uint16 cmdsubid, uint16 version, uint16 index. Current is the one the sender fills.
    /// </summary>
    public class ClientHeader
    {
        public static ClientHeader Current { get; set; } = new ClientHeader();

        public int data_len;
        public ushort cmd;
        public ushort cmdsubid;
        public int version;
        public ushort index;

        public void Encode(StreamTool st)
        {
            var bytes = new byte[NetworkConfig.TCP_PACK_REQ_HEAD_SIZE];
            WriteUInt(bytes, 0, (uint)data_len, 4);
            WriteUInt(bytes, 4, cmd, 2);
            WriteUInt(bytes, 6, cmdsubid, 2);
            WriteUInt(bytes, 8, (uint)version, 2);
            WriteUInt(bytes, 10, index, 2);
            st.Write(bytes, 0, bytes.Length);
        }

        private static void WriteUInt(byte[] data, int offset, uint value, int size)
        {
            for (int i = size - 1; i >= 0; i--)
            {
                data[offset + i] = (byte)value;
                value >>= 8;
            }
        }
    }

    /// <summary>A request that has been sent and waits for its reply.</summary>
    public class ReqCacheBufferInfo
    {
        public ushort protocol;
        public ushort backProtocol;
        public DateTime time;
        public IMessage msg;

        public ReqCacheBufferInfo Set(ushort reqId, ushort rspId, ushort index, int size, byte[] buffer, IMessage message)
        {
            protocol = reqId;
            backProtocol = rspId;
            msg = message;
            time = DateTime.Now;
            return this;
        }
    }
}
