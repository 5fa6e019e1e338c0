using System;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 15007;	返回校准状态
    /// 字段名	描述	类型	属性	备注
    /// 返回码	成功0失败-1	Int16	必选	
    /// </summary>
    public class RESP_cmd_resp_bt_set_b_input : Resp
    {
        public override ushort GetProtocol()
        {
            return 15007;
        }
        /// <summary>
        /// Pairs this reply with REQ_cmd_req_bt_set_b_input.
        /// </summary>
        public override ushort GetMatchReqProtocol()
        {
            return 25007;
        }
        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            model = new Model_cmd_resp_bt_set_b_input().GetData(reader);
        }
    }
}
