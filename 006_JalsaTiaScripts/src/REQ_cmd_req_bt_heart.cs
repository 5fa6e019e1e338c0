/*
 * Heartbeat request 24998, which both send paths leave out of the log.
 */
namespace JalsaTia.Scripts
{
    /// <summary>
    /// 2、	24998;	连接心跳
    /// </summary>
    public class REQ_cmd_req_bt_heart : BluetoothRequest
    {
        public override ushort GetProtocol()
        {
            return 24998;
        }
    }
}
