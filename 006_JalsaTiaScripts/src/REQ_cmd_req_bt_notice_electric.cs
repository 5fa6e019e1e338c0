/*
 * Bluetooth request with protocol 25009 whose Serialize override adds nothing after the base
 * header.
 */
namespace JalsaTia.Scripts
{
    /// <summary>
    /// 15、	25009;	低电量提示
    /// </summary>
    public class REQ_cmd_req_bt_notice_electric : BluetoothRequest
    {
        public override ushort GetProtocol()
        {
            return 25009;
        }

        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
        }
    }
}
