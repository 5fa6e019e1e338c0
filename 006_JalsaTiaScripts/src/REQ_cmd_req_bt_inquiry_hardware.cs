/*
 * Bluetooth request that sends only the base header, with protocol 25001.
 */
namespace JalsaTia.Scripts
{
    /// <summary>
    /// 3、	25001;	查询硬件
    /// </summary>
    public class REQ_cmd_req_bt_inquiry_hardware : BluetoothRequest
    {
        public override ushort GetProtocol()
        {
            return 25001;
        }
    }
}
