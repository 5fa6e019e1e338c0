using System;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 3、	15000;	确认头显连接
    /// 字段名	描述	类型	属性	备注
    /// 返回码	成功0失败-1	Int16	必选	
    /// 设备mace	固定请求信息	String	必选	32位
    /// 眼镜状态	“00202706”开机状态；”00202707”休息状态；	String	非必选	32位
    /// </summary>
    public class REQ_cmd_req_bt_rest_succ : BluetoothRequest
    {
        public ushort Code { get; private set; }
        public ushort GlassState { get; private set; }
        /// <summary>
        /// Sent with the same id the glasses use for their connect confirmation reply.
        /// </summary>
        public override ushort GetProtocol()
        {
            return 15000;
        }
        public REQ_cmd_req_bt_rest_succ(ushort code, ushort glassstate)
        {
            Code = code;
            GlassState = glassstate;
        }

        /// <summary>
        /// Code and GlassState are stored but not written; the body is always a zero code followed
        /// by the fixed device string.
        /// </summary>
        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteInt16(0);
            writer.WriteString32("灵睱202302210001");
        }
    }
}
