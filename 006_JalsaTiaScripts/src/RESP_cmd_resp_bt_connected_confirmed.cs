using System;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 15000;	确认头显连接
    /// 字段名	描述	类型	属性	备注
    /// 返回码	成功0失败-1	Int16	必选
    /// 设备mace	区分连接的硬件 32位	Int16	必选
    /// 眼镜状态	“00202706”开机状态；”00202707”休息状态；	String	非必选	32位
    /// </summary>
    public class RESP_cmd_resp_bt_connected_confirmed : Resp
    {
        /// <summary>
        /// Shares id 15000 with REQ_cmd_req_bt_rest_succ.
        /// </summary>
        public override ushort GetProtocol()
        {
            return 15000;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            model = new Model_cmd_resp_bt_connected_confirmed().GetData(reader);
        }
    }
}
