/*
 * Bluetooth request that sends only the base header, with protocol 25000.
 */
namespace JalsaTia.Scripts
{
    /// <summary>
    /// 7、	25000;	确认头显连接
    /// </summary>
    public class REQ_cmd_req_bt_connected_confirmed : BluetoothRequest
    {
        public override ushort GetProtocol()
        {
            return 25000;
        }
    }
}
