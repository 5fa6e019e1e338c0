using System;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 15011;	眼镜休息
    /// 字段名	描述	类型	属性	备注
    /// 返回码	成功0失败-1	Int16	必选
    /// 设备mace	区分连接的硬件 32位	Int16	必选
    /// 眼镜状态	“00202706”开机状态；”00202707”休息状态；	String	非必选	32位
    /// </summary>
    public class RESP_cmd_resp_bt_glasses_rest : Resp
    {
        /// <summary>
        /// Rest reply; no matching request is declared.
        /// </summary>
        public override ushort GetProtocol()
        {
            return 15011;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            model = new Model_cmd_resp_bt_glasses_rest().GetData(reader);
        }
    }
}
