using System;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 15008;	返回蓝牙
    /// 字段名	描述	类型	属性	备注
    /// 返回结果	成功0失败-1	Int16	必选	
    /// </summary>
    public class RESP_cmd_resp_bt_set_bluetoothname : Resp
    {

        /// <summary>
        /// Rename reply; no matching request is declared.
        /// </summary>
        public override ushort GetProtocol()
        {
            return 15008;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            model = new Model_cmd_resp_bt_set_bluetoothname().GetData(reader);
        }
    }
}
