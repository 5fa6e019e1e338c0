using System;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 13、15006;	补光灯返回
    /// 字段名	描述	类型	属性	备注
    /// 返回码	成功0失败-1	Int16	必选	
    /// </summary>
    public class RESP_cmd_resp_bt_light_control : Resp
    {
        public override ushort GetProtocol()
        {
            return 15006;
        }
        /// <summary>
        /// Pairs this reply with REQ_cmd_req_bt_light_control.
        /// </summary>
        public override ushort GetMatchReqProtocol()
        {
            return 25006;
        }
        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            model = new Model_cmd_resp_bt_light_control().GetData(reader);
        }
    }
}
