using System;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// //4、	15002;	返回重启状态
    /// 字段名	描述	类型	属性	备注
    /// 返回码	成功0失败-1	Int16	必选	
    /// </summary>
    public class RESP_cmd_resp_bt_rest_hardware : Resp
    {
        //4、	15002;	返回重启状态：0成功，-1失败
        public override ushort GetProtocol()
        {
            return 15002;
        }
        /// <summary>
        /// Pairs this reply with REQ_cmd_req_bt_rest_hardware.
        /// </summary>
        public override ushort GetMatchReqProtocol()
        {
            return 25002;
        }
        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            model = new Model_cmd_resp_bt_rest_hardware().GetData(reader);
        }
    }
}
