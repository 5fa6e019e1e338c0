/*
 * Base class for decoded incoming messages. A subclass's Deserialize calls the base and then
 * stores the parsed result in model. DispatcherEvent passes the whole instance to InnerNetBridge
 * keyed by GetProtocol, and only when that value is positive. GetMatchReqProtocol lets a response
 * name the request protocol it answers, and 0 means it names none.
 */
namespace JalsaTia.Scripts
{
    //添加协议分发功能
    public  abstract class Resp
    {
        public IModel_cmd model;

        public virtual ushort GetProtocol()
        {
            Logger.Log("can't get Protocol");
            return 0;
        }

        public virtual ushort GetMatchReqProtocol()
        {
            return 0;
        }
        public virtual int GetSubProtocol()
        {
            Logger.Log("can't get Protocol");
            return 0;
        }

        public virtual void Serialize(DataStream writer) { }
        public virtual void Deserialize(DataStream reader) { }

        public virtual void DispatcherEvent()
        {
            int protocol = GetProtocol();
            if(protocol > 0)
            {
                //微消息分发
                SQSingleton<InnerNetBridge>.Instance.Invoke(protocol, this);
            }
        }
    }
}
