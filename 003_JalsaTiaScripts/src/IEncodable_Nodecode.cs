/*
 * Binary serialization contracts; ICmdEncodable's Decode returns an int, and internal IHead<T>
 * decodes from StreamTool or raw bytes into T.
 */
using System.IO;

namespace JalsaTia.Scripts {
    public interface IEncodable {
        void Encode(BinaryWriter Out);

        void Decode(BinaryReader In);
    }

    public interface ICmdEncodable {
        void Encode(BinaryWriter Out);

        int Decode(BinaryReader In);
    }

    interface IHead<T> {
        void Encode(StreamTool st);
        void Decode(StreamTool st);
        T    Decode(byte[] data);
    }
}
