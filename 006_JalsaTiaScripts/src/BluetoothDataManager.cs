namespace JalsaTia.Scripts
{
    /// <summary>
    /// The state of the link to the Bluetooth glasses that the views share.
    /// </summary>
    public class BluetoothDataManager : TSingleton<BluetoothDataManager>
    {
        /// <summary>What the glasses are being used for: 0 while a check runs.</summary>
        public int ChangeMenchine { get; set; }
    }
}
