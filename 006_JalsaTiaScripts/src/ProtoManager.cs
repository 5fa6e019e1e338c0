using System;
using System.Collections.Generic;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// Turns a frame from the glasses back into its reply: the frame is the 0xFFFE mark, a 32-bit
    /// length counting the whole frame, then the payload as Request.Serialize writes it (protocol,
    /// sub protocol, 3, the fields, CR LF). The reply class comes from the protocol id that
    /// RegisterResp registered; its fields are read and the reply is dispatched.
    /// </summary>
    public class ProtoManager : TSingleton<ProtoManager>
    {
        public const ushort FRAME_MARK = 0xFFFE;
        private Dictionary<ushort, Func<Resp>> mRespDict;

        public override void Init()
        {
            base.Init();
            mRespDict = new Dictionary<ushort, Func<Resp>>();
        }

        public void Register<T>() where T : Resp, new()
        {
            mRespDict[new T().GetProtocol()] = () => new T();
        }

        /// <summary>
        /// A frame that is cut short, lacks the mark or has no registered reply is logged and
        /// dropped.
        /// </summary>
        public void TryDeserialize(byte[] bytes)
        {
            try
            {
                DataStream reader = new DataStream(bytes, true);
                ushort mark = reader.ReadInt16();
                uint length = ((uint)reader.ReadInt16() << 16) | reader.ReadInt16();
                if (mark != FRAME_MARK || length != bytes.Length)
                {
                    Logger.LogError(string.Format("ProtoManager bad frame mark:{0:X4},length:{1},bytes:{2}", mark, length, bytes.Length));
                    return;
                }
                ushort protocol = reader.ReadInt16();
                reader.ReadInt16();
                reader.ReadInt16();
                if (!mRespDict.TryGetValue(protocol, out var create))
                {
                    Logger.LogError("ProtoManager unknown protocol:" + protocol);
                    return;
                }
                Resp resp = create();
                resp.Deserialize(reader);
                reader.Close();
                if (protocol != 19998)
                    Logger.Log("resp:" + protocol + " data:" + Newtonsoft.Json.JsonConvert.SerializeObject(resp.model));
                resp.DispatcherEvent();
            }
            catch (Exception e)
            {
                Logger.LogError("ProtoManager TryDeserialize error : " + e);
            }
        }
    }
}
