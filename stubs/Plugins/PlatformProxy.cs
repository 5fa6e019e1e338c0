// Stand-in for the native Bluetooth plug-in (PlatformProxy): a plain device instead of the radio.
// One pair of glasses, found by every scan and linked by Connect. It answers each request frame
// (0xFFFE, a 32-bit length of the whole frame, then protocol, sub protocol, 3, the fields and CR LF,
// all big-endian) with the frame of the matching reply, code 0. Its lens wheel holds a negative,
// a positive, a negative and a positive lens (left, down, right, up); the replies carry the lens
// before the eyes as the glass state, 1 negative or 2 positive. The player's command
// `glasses CODE` sends a remote key (15004, CODE in hex as 0x.. or decimal) and
// `glasses power N` sets the battery and reports it (15010).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

public class PlatformProxy : IDisposable
{
    public const string DeviceID = "A4:C1:38:5E:00:01";
    public const string DeviceName = "BT-Glasses-01";

    static readonly ushort[] Wheel = { 1, 2, 1, 2 };

    /// <summary>A scan found glasses: their id and name.</summary>
    public event Action<string, string> DeviceFound;
    public event Action ScanOver;
    public event Action<string> Connected;
    public event Action<string> ConnectFailed;
    public event Action<string> Disconnected;
    /// <summary>A frame from the glasses.</summary>
    public event Action<byte[]> DataReceived;

    public bool IsConnected { get; private set; }
    public bool IsLightOn { get; private set; }
    public int Power { get; private set; } = 100;
    /// <summary>The protocol ids of the frames the glasses received, in order.</summary>
    public List<ushort> Requests { get; } = new List<ushort>();

    int mPlace;
    string mName = DeviceName;

    public PlatformProxy()
    {
        Player.AddCommand("glasses", OnCommand);
    }

    public void ScanNearbyDevices()
    {
        DeviceFound?.Invoke(DeviceID, mName);
        ScanOver?.Invoke();
    }

    public void Connect(string deviceID)
    {
        if (deviceID != DeviceID)
        {
            ConnectFailed?.Invoke(deviceID);
            return;
        }
        IsConnected = true;
        Connected?.Invoke(deviceID);
    }

    public void SendData(byte[] frame)
    {
        if (!IsConnected)
        {
            Debug.LogWarning("glasses: not connected, frame dropped");
            return;
        }
        var reader = new Reader(frame);
        if (reader.U16() != 0xFFFE || reader.U32() != frame.Length)
        {
            Debug.LogWarning("glasses: bad frame " + BitConverter.ToString(frame));
            return;
        }
        ushort protocol = reader.U16();
        reader.U16();
        reader.U16();
        Requests.Add(protocol);
        if (protocol != 24998)
            Debug.Log("glasses <- " + protocol + " " + BitConverter.ToString(frame, 12, frame.Length - 14));
        switch (protocol)
        {
            case 24998: Reply(19998); break;
            case 25000: Reply(15000, (ushort)0, mName); break;
            case 25001:
                Reply(15001, (ushort)0, Wheel[mPlace], (ushort)0);
                Reply(15010, (ushort)0, (ushort)Power, (ushort)0);
                break;
            case 25002:
                mPlace = 0;
                Reply(15002, (ushort)0, Wheel[mPlace]);
                break;
            case 25003:
                ushort direction = reader.U16();
                int round = reader.U16() % Wheel.Length;
                mPlace = (mPlace + (direction == 1 ? round : Wheel.Length - round)) % Wheel.Length;
                Reply(15003, (ushort)0, Wheel[mPlace]);
                break;
            case 25005: Reply(15005, (ushort)0); break;
            case 25006:
                reader.U16();
                IsLightOn = reader.U16() == 3;
                Reply(15006, (ushort)0);
                break;
            case 25007: Reply(15007, (ushort)0); break;
            case 25008:
                mName = reader.String32();
                Reply(15008, (ushort)0, mName);
                break;
            case 25009: Reply(15009, (ushort)Power); break;
            case 25011: Reply(15011, (ushort)0); break;
            case 25012:
                Reply(15012, (ushort)0);
                IsConnected = false;
                Disconnected?.Invoke(DeviceID);
                break;
        }
    }

    public void Dispose()
    {
        IsConnected = false;
    }

    void OnCommand(string args, TextWriter w)
    {
        string[] parts = args.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (!IsConnected)
        {
            w.WriteLine("glasses: not connected");
        }
        else if (parts.Length == 2 && parts[0] == "power" && int.TryParse(parts[1], out int power) && power >= 0 && power <= 100)
        {
            Power = power;
            Reply(15010, (ushort)0, (ushort)Power, (ushort)0);
        }
        else if (parts.Length == 1 && TryCode(parts[0], out ushort code))
        {
            Reply(15004, code, Wheel[mPlace]);
        }
        else
        {
            w.WriteLine("usage: glasses CODE | glasses power N");
        }
    }

    static bool TryCode(string s, out ushort code)
    {
        if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            return ushort.TryParse(s.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out code);
        return ushort.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out code);
    }

    /// <summary>Sends a reply frame; the fields are ushorts and strings (a 32-bit length, then UTF-8).</summary>
    void Reply(ushort protocol, params object[] fields)
    {
        var body = new List<byte>();
        void U16(int v) { body.Add((byte)(v >> 8)); body.Add((byte)v); }
        void U32(int v) { U16(v >> 16); U16(v & 0xFFFF); }
        U16(protocol);
        U16(0);
        U16(3);
        foreach (object field in fields)
        {
            if (field is string s)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(s);
                U32(bytes.Length);
                body.AddRange(bytes);
            }
            else
            {
                U16((ushort)field);
            }
        }
        body.Add(13);
        body.Add(10);
        var frame = new List<byte>();
        frame.Add(0xFF);
        frame.Add(0xFE);
        int length = body.Count + 6;
        frame.AddRange(new[] { (byte)(length >> 24), (byte)(length >> 16), (byte)(length >> 8), (byte)length });
        frame.AddRange(body);
        if (protocol != 19998)
            Debug.Log("glasses -> " + protocol + " " + BitConverter.ToString(body.Skip(6).Take(body.Count - 8).ToArray()));
        DataReceived?.Invoke(frame.ToArray());
    }

    class Reader
    {
        readonly byte[] mBytes;
        int mPos;

        public Reader(byte[] bytes) { mBytes = bytes; }

        public ushort U16()
        {
            if (mPos + 2 > mBytes.Length) throw new EndOfStreamException();
            mPos += 2;
            return (ushort)(mBytes[mPos - 2] << 8 | mBytes[mPos - 1]);
        }

        public uint U32() => (uint)U16() << 16 | U16();

        public string String32()
        {
            int length = (int)U32();
            if (mPos + length > mBytes.Length) throw new EndOfStreamException();
            mPos += length;
            return Encoding.UTF8.GetString(mBytes, mPos - length, length);
        }
    }
}
