using System;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 13、	25012;	眼镜关机
    /// 字段名	描述	类型	属性	备注
    /// 时间	设定关机时间（0为立即关机）	Int16	必选	
    /// </summary>
    public class REQ_cmd_req_bt_shutdown : BluetoothRequest
    {
        public ushort DelayTime { get; private set; }
        public override ushort GetProtocol()
        {
            return 25012;
        }
        /// <summary>
        /// A time of 0 means immediate shutdown according to the summary.
        /// </summary>
        public REQ_cmd_req_bt_shutdown(ushort time)
        {
            DelayTime = time;
        }

        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteInt16(DelayTime);
        }
    }
}
