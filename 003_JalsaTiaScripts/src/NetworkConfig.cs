/*
 * Holds static network constants plus one process-wide TCP index counter. SetTCPIndex overwrites
 * the counter and GetAutoIncrementTCPIndex advances it.
 */
using UnityEngine;

namespace JalsaTia.Scripts
{
    public class NetworkConfig
    {
        public static bool HaveSendDisconnetedCSMsg = false;

        public const int BUFFER_SIZE = 1024;
        public const int BLOCK_SIZE = 1024;

        public static ushort TCPIndex { get; private set; }

        public static void SetTCPIndex(ushort index)
        {
            Logger.Log($"SetTCPIndex new index:{index},old index:{TCPIndex}");
            TCPIndex = index;
        }

        public static ushort GetAutoIncrementTCPIndex()
        {
            // Increments before returning, so starting from 0 the first value is 1. Past 65535 the
            // counter wraps to 0 in the default unchecked context.
            TCPIndex++;
            return TCPIndex;
        }

        public const int TCP_PACK_REQ_HEAD_SIZE = 12;
        public const int TCP_PACK_RSP_HEAD_SIZE = 18;

        public const ushort NET_VERSION = 0;
    }
}
