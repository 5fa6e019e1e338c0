/*
 * Bluetooth request with protocol 25011 whose Serialize override adds nothing after the base
 * header.
 */
namespace JalsaTia.Scripts
{
    /// <summary>
    /// 15、	25011;	眼镜休息
    /// </summary>
    public class REQ_cmd_req_bt_glasses_rest : BluetoothRequest
    {
        public override ushort GetProtocol()
        {
            return 25011;
        }

        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
        }
    }
}
