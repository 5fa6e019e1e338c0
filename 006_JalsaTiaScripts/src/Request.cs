/*
 * Base class for outgoing messages. Serialize writes a six-byte header of protocol, sub-protocol
 * and the constant 3 as Int16 values. Subclasses call it first and then append their own fields.
 * Send queues the request on SocketHelper, which serializes it later, calls AddEndBytes and frames
 * it according to GetReqType.
 */
using Newtonsoft.Json;

namespace JalsaTia.Scripts
{
    //请求
    public abstract class Request
    {
        public enum REQ_TYPE
        {
            REQ_NOME,
            REQ_BLUETOOTH,//蓝牙请求
            REQ_SERVER_TCP, //外网TCP请求
            REQ_INNER_TCP, //内网TCP请求
        }

        /// <summary>
        /// A request that keeps this default reaches SocketHelper's REQ_NOME branch, where it is
        /// only logged as an error.
        /// </summary>
        public virtual REQ_TYPE GetReqType()
        {
            return REQ_TYPE.REQ_NOME;
        }

        public virtual ushort GetProtocol()
        {
            Logger.Log("can't get Protocol");
            return 0;
        }
        public virtual ushort GetSubProtocol()
        {
            return 0;
        }

        public virtual string GetData()
        {
            return "";
        }

        public virtual void Serialize(DataStream writer)
        {

            // The order is fixed: protocol, sub-protocol, then 3. Subclass fields go after this
            // header.
            writer.WriteInt16(GetProtocol());
            writer.WriteInt16(GetSubProtocol());
            writer.WriteInt16(3);
        }
        public void AddEndBytes(DataStream writer)
        {
            // Bytes 13 and 10 are CR and LF, and they end every serialized request.
            byte[] crlf = { 13, 10 };
            writer.WriteBytes(crlf);
        }
        public virtual void Deserialize(DataStream reader) { }

        public void Send()
        {
            // Protocol 24998 is the heartbeat, so it is kept out of the log.
            if (GetProtocol() > 0 && GetProtocol() != 24998)
                Logger.Log($"Request Send protocol:{GetProtocol()},subprotocol:{GetSubProtocol()},data:{this},{ JsonConvert.SerializeObject(this) }");
            SocketHelper.Instance.AddToSendQueue(this);
        }
    }

}
