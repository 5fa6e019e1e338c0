/*
 * Bluetooth request that sends only the base header, with protocol 25002.
 */
namespace JalsaTia.Scripts
{
    /// <summary>
    ///  4、	25002;	重启硬件
    /// </summary>
    public class REQ_cmd_req_bt_rest_hardware : BluetoothRequest
    {
        public override ushort GetProtocol()
        {
            return 25002;
        }
    }
}
