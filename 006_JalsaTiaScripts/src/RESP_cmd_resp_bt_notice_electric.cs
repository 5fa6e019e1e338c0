using System;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 15009;	低电量返回
    /// 字段名	描述	类型	属性	备注
    /// 返回码	成功0失败-1	Int16	必选	
    /// </summary>
    public class RESP_cmd_resp_bt_notice_electric : Resp
    {
        /// <summary>
        /// Low battery reply; no matching request is declared.
        /// </summary>
        public override ushort GetProtocol()
        {
            return 15009;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            model = new Model_cmd_resp_bt_notice_electric().GetData(reader);
        }
    }
}
