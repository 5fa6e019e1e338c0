/*
 * Bluetooth request that sends only the base header, with protocol 25005.
 */
namespace JalsaTia.Scripts
{
    /// <summary>
    /// 11、	25005;	通用错误
    /// </summary>
    public class REQ_cmd_req_bt_general_error : BluetoothRequest
    {
        public override ushort GetProtocol()
        {
            return 25005;
        }
    }
}
