using System;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 19998;心跳连接
    /// 字段名	描述	类型	属性	备注
    /// 系统状态	0780 正常工作系统 0785 异常系统	String	必选	
    /// </summary>
    public class RESP_cmd_resp_bt_heart : Resp
    {
        /// <summary>
        /// Heartbeat reply id, distinct from the 24998 request id.
        /// </summary>
        public override ushort GetProtocol()
        {
            return 19998;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            model = new Model_cmd_resp_bt_heart().GetData(reader);
        }
    }
}
