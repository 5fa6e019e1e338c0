/*
 * Writes a protobuf message into the caller's stream through a CodedOutputStream and flushes its
 * buffer before the writer is disposed.
 */
using System.IO;
using Google.Protobuf;

namespace JalsaTia.Scripts
{
    public class ProtoBufSerializer
    {
        public static void Serialize(Stream stream, IMessage obj)
        {
            using (var cos = new CodedOutputStream(stream))
            {
                obj.WriteTo(cos);
                cos.Flush(); // 确保所有数据都写入流中
            }
        }
    }
}
