using System;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 14、	25007; 设置蓝牙输入
    /// 字段名	描述	类型	属性	备注
    /// 方向	设置蓝牙输入方向	Int16	必选	0001 是默认（1为T面朝上）
    /// 圈数	设置需交互的圈数	Int16	必选	0004 是默认 （左右各两050008）
    /// </summary>
    public class REQ_cmd_req_bt_set_b_input : BluetoothRequest
    {
        public ushort Type { get; private set; }
        public override ushort GetProtocol()
        {
            return 25007;
        }
        public REQ_cmd_req_bt_set_b_input(ushort type)
        {

            Type = type;
        }

        /// <summary>
        /// Writes only the direction value; no round count follows, unlike
        /// REQ_cmd_req_bt_set_param.
        /// </summary>
        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteInt16(Type); 
        }
    }
    
}
