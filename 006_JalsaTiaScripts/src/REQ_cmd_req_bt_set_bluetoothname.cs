using System;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 8、	25008;	修改蓝牙名
    /// 字段名	描述	类型	属性	备注
    /// 蓝牙名	设置新的头显名	String	必选	最大32位
    /// 设备mace	默认为当前连接的硬件蓝牙mace	String	必选	32位
    /// </summary>
    public class REQ_cmd_req_bt_set_bluetoothname : BluetoothRequest
    {
        public string Name { get; private set; }
        public override ushort GetProtocol()
        {
            return 25008;
        }
        public REQ_cmd_req_bt_set_bluetoothname(string name)
        {
            Name = name;
        }

        /// <summary>
        /// The name is written with WriteString32 after the header; the summary lists 32 as its
        /// maximum.
        /// </summary>
        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteString32(Name); 
        }
    }
    
}
