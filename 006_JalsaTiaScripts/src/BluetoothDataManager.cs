namespace JalsaTia.Scripts
{
    /// <summary>
    /// The state of the link to the Bluetooth glasses that the views share.
    /// </summary>
    public class BluetoothDataManager : TSingleton<BluetoothDataManager>
    {
        /// <summary>What the glasses are being used for: 0 while a check runs.</summary>
        public int ChangeMenchine { get; set; }

        /// <summary>The glasses linked and confirmed; empty when none.</summary>
        public string ConnectedDeviceID { get; set; }

        /// <summary>The glasses linked and waiting for their confirmation; empty when none.</summary>
        public string TempConnectedDeviceID { get; set; }

        /// <summary>Null when no glasses are connected.</summary>
        public BluetoothConnectedData ConnectedDeviceData { get; set; }
    }
}
