using UnityEngine;

namespace JalsaTia.Scripts
{
    /// <summary>The turns of the E sign for each direction it opens to (the sign opens to the right unturned).</summary>
    public static class SubGameConfig
    {
        public static readonly Quaternion RightQuaternion = Quaternion.Euler(0, 0, 0);
        public static readonly Quaternion UpQuaternion = Quaternion.Euler(0, 0, 90);
        public static readonly Quaternion LeftQuaternion = Quaternion.Euler(0, 0, 180);
        public static readonly Quaternion DownQuaternion = Quaternion.Euler(0, 0, 270);
    }
}
