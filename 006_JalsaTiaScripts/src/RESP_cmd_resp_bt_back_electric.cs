using System;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 15010;	反馈电量
    /// 字段名	描述	类型	属性	备注
    /// 电量数值	0-100	Int16	必选
    /// </summary>
    public class RESP_cmd_resp_bt_back_electric : Resp
    {
        /// <summary>
        /// Battery reply, value range 0 to 100 by the summary.
        /// </summary>
        public override ushort GetProtocol()
        {
            return 15010;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            model = new Model_cmd_resp_bt_back_electric().GetData(reader);
        }
    }
}
