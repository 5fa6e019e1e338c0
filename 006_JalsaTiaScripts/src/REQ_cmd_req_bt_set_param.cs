using System;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 5、	25003;	设置参数
    /// 字段名	描述	类型	属性	备注
    /// 方向	设置蓝牙输入方向	Int16	必选	0001 是默认
    /// 圈数	设置需交互的圈数	Int16	必选	0004 是默认 （左右各两050008）
    /// </summary>
    public class REQ_cmd_req_bt_set_param : BluetoothRequest
    {
        public ushort Direction { get; private set; }
        public ushort Round { get; private set; }
        public override ushort GetProtocol()
        {
            return 25003;
        }
        public REQ_cmd_req_bt_set_param(ushort direction, ushort round)
        {
            Direction = direction;
            Round = round;
        }

        /// <summary>
        /// Direction must precede Round on the wire.
        /// </summary>
        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteInt16(Direction);
            writer.WriteInt16(Round);
        }
    }
}
