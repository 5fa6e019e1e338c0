namespace JalsaTia.Scripts
{
    /// <summary>
    /// A request to the glasses: SocketHelper frames it and hands it to the Bluetooth link.
    /// </summary>
    public abstract class BluetoothRequest : Request
    {
        public override REQ_TYPE GetReqType()
        {
            return REQ_TYPE.REQ_BLUETOOTH;
        }
    }
}
