using System;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 15003;	返回头显交互状态
    /// 字段名	描述	类型	属性	备注
    /// 返回码	成功0失败-1	Int16	必选	
    /// </summary>
    public class RESP_cmd_resp_bt_set_param : Resp
    {
        public override ushort GetProtocol()
        {
            return 15003;
        }
        /// <summary>
        /// Pairs this reply with REQ_cmd_req_bt_set_param.
        /// </summary>
        public override ushort GetMatchReqProtocol()
        {
            return 25003;
        }
        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            model = new Model_cmd_resp_bt_set_param().GetData(reader);
        }
    }
}
