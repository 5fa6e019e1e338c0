using System;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 12、	25006;	补光灯控制
    /// 字段名	描述	类型	属性	备注
    /// 补光灯	默认 0001	Int16	必选	
    /// 操作值	0002 关 0003 开	Int16	必选	
    /// </summary>
    public class REQ_cmd_req_bt_light_control : BluetoothRequest
    {
        /// <summary>
        /// Fill light selector, written first after the header.
        /// </summary>
        public ushort Light { get; private set; }
        public ushort Type { get; private set; }
        /// <summary>
        /// RESP_cmd_resp_bt_light_control names this id as its matching request.
        /// </summary>
        public override ushort GetProtocol()
        {
            return 25006;
        }
        public REQ_cmd_req_bt_light_control(ushort light, ushort type)
        {
            Light = light;
            Type = type;
        }

        /// <summary>
        /// Field order is fixed: header, then Light, then Type, each as two bytes; swapping them
        /// changes what the glasses read.
        /// </summary>
        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteInt16(Light);
            writer.WriteInt16(Type);
        }
    }
}
