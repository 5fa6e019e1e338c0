using System;
using System.IO;
using GlobalFunction;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// A memory stream with a reader on it. Push appends at the end, from any thread, without
    /// moving the read position.
    /// </summary>
    public class StreamTool : MemoryStream
    {
        public BinaryReader In { get; private set; }

        public StreamTool(int capacity) : base(capacity)
        {
            In = new BinaryReader(this);
        }

        public void Push(byte[] buffer, int offset, int count)
        {
            lock (this)
            {
                long position = Position;
                Seek(0, SeekOrigin.End);
                Write(buffer, offset, count);
                Position = position;
            }
        }
    }

    /// <summary>
    /// Takes the bytes the socket thread pushes into Buffer and, once a frame on the main thread
    /// (after SetUp), cuts them into whole packets.
    /// </summary>
    public abstract class NetStreamDecoderBase : IDisposable
    {
        public StreamTool Buffer { get; private set; }

        protected NetStreamDecoderBase()
        {
            Buffer = new StreamTool(NetworkConfig.BUFFER_SIZE);
        }

        public virtual void SetUp()
        {
            GTimer.AddUpdateHandler(OnUpdate);
        }

        private bool OnUpdate(float t)
        {
            var buffer = Buffer;
            if (buffer == null)
            {
                return true;
            }
            Decode(buffer);
            return false;
        }

        /// <summary>Handles the whole packets at the start of the buffer and leaves the rest in it.</summary>
        protected abstract void Decode(StreamTool buffer);

        public virtual void Dispose()
        {
            GTimer.RemoveUpdateHandler(OnUpdate);
            Buffer = null;
        }
    }
}
