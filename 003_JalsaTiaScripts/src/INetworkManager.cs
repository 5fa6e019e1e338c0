/*
 * Sending contract; both overloads return a bool, taking a protobuf message or StreamTool.
 */
using Google.Protobuf;

namespace JalsaTia.Scripts
{
    public interface INetworkManager
    {
        bool SendCmd(uint cmd, IMessage msg);
        bool SendCmd(ushort cmd, StreamTool stream);
    }
}
