using System;
using System.IO;
using System.Text;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// Reads and writes the fields of the glasses' packets in the byte order it was made with:
    /// 16- and 32-bit integers, raw bytes, and strings as a 32-bit byte count and UTF-8 bytes.
    /// Made on a buffer it reads or fills that buffer; made without one it grows as it is written.
    /// </summary>
    public class DataStream
    {
        private readonly MemoryStream mStream;
        private readonly bool mIsBigEndian;

        public DataStream(bool isBigEndian)
        {
            mStream = new MemoryStream();
            mIsBigEndian = isBigEndian;
        }

        public DataStream(byte[] buffer, bool isBigEndian)
        {
            mStream = new MemoryStream(buffer);
            mIsBigEndian = isBigEndian;
        }

        public void WriteInt16(ushort value)
        {
            WriteNumber(value, 2);
        }

        public void WriteInt32(uint value)
        {
            WriteNumber(value, 4);
        }

        public void WriteRaw(byte[] bytes)
        {
            mStream.Write(bytes, 0, bytes.Length);
        }

        public void WriteBytes(byte[] bytes)
        {
            WriteRaw(bytes);
        }

        public void WriteString32(string value)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value ?? "");
            WriteInt32((uint)bytes.Length);
            WriteRaw(bytes);
        }

        public ushort ReadInt16()
        {
            return (ushort)ReadNumber(2);
        }

        public string ReadString32()
        {
            int length = (int)ReadNumber(4);
            byte[] bytes = new byte[length];
            if (mStream.Read(bytes, 0, length) < length)
            {
                throw new EndOfStreamException();
            }
            return Encoding.UTF8.GetString(bytes);
        }

        public byte[] ToByteArray()
        {
            return mStream.ToArray();
        }

        public void Close()
        {
            mStream.Close();
        }

        private void WriteNumber(uint value, int size)
        {
            var bytes = new byte[size];
            for (int i = 0; i < size; i++)
            {
                bytes[mIsBigEndian ? size - 1 - i : i] = (byte)(value >> (8 * i));
            }
            WriteRaw(bytes);
        }

        private uint ReadNumber(int size)
        {
            var bytes = new byte[size];
            if (mStream.Read(bytes, 0, size) < size)
            {
                throw new EndOfStreamException();
            }
            uint value = 0;
            for (int i = 0; i < size; i++)
            {
                value |= (uint)bytes[mIsBigEndian ? size - 1 - i : i] << (8 * i);
            }
            return value;
        }
    }
}
