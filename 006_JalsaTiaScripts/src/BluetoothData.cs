using System;

namespace JalsaTia.Scripts
{
    /// <summary>A pair of glasses found by a scan.</summary>
    public class BluetoothFoundData
    {
        public string DeviceID { get; set; }
        public string DeviceName { get; set; }
    }

    /// <summary>A connection to the glasses that failed or was refused.</summary>
    public class BluetoothFailData
    {
        public string DeviceID { get; set; }
    }

    /// <summary>The glasses that confirmed the connection, with the name they gave.</summary>
    public class BluetoothConnectedData
    {
        public string DeviceName { get; set; }
    }

    /// <summary>
    /// Handed to the connect panel by whoever needs the glasses: SuccCallback runs once they are
    /// connected; on giving up, CancelCallback gets the check's result built from CheckArg.
    /// </summary>
    public class BluetoothConnectModel
    {
        public object CheckArg;
        public Action SuccCallback;
        public Action<object> CancelCallback;
    }
}
