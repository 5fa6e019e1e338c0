// Stand-in for the speech-evaluation service (ISE) that ISE_New talks to: a WebSocket endpoint on
// 127.0.0.1 (a TcpListener doing the RFC 6455 handshake and framing, as Mono's HttpListener does
// no WebSocket upgrade). The upgrade URL must carry the signature that ISE_New builds (host, date
// and request line, HMAC-SHA256 with the secret of the command line), else 401. The first frame
// (cmd ssb) brings the text, the audio frames (cmd auw) 16-bit samples at 16 kHz; on the last one
// (status 2) the result comes back as the service gives it: base64 XML of a read_syllable with one
// word per character of the text. There is no speech recognition here: the characters that the
// audio's length holds at CharsPerSecond count as read (dp_message 0), the rest as missed (16).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace ClinicServerStub
{
    public class IseEndpoint
    {
        /// <summary>A steady reading pace aloud.</summary>
        public const double CharsPerSecond = 4;
        private const int SampleRate = 16000;

        private readonly TcpListener mListener;
        private readonly string mApiKey;
        private readonly string mApiSecret;
        private readonly TextWriter mLog;

        public int Port { get; private set; }

        public IseEndpoint(int port, string apiKey, string apiSecret, TextWriter log)
        {
            mListener = new TcpListener(IPAddress.Loopback, port);
            mApiKey = apiKey;
            mApiSecret = apiSecret;
            mLog = log;
        }

        public void Start()
        {
            mListener.Start();
            Port = ((IPEndPoint)mListener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            mListener.Stop();
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = mListener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Log(string line)
        {
            lock (mLog)
            {
                mLog.WriteLine(line);
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                try
                {
                    if (Handshake(stream))
                    {
                        Evaluate(stream);
                    }
                }
                catch (Exception e)
                {
                    Log("ise connection ended: " + e.Message);
                }
            }
        }

        // ---- the upgrade ----

        private bool Handshake(Stream stream)
        {
            var head = new StringBuilder();
            while (!head.ToString().EndsWith("\r\n\r\n"))
            {
                int b = stream.ReadByte();
                if (b < 0)
                {
                    return false;
                }
                head.Append((char)b);
            }
            var lines = head.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            var headers = lines.Skip(1).Select(l => l.Split(new[] { ':' }, 2)).Where(p => p.Length == 2)
                .ToDictionary(p => p[0].Trim().ToLowerInvariant(), p => p[1].Trim());
            string target = lines[0].Split(' ')[1];
            string path = target.Split('?')[0];
            var query = target.Contains("?") ? target.Substring(target.IndexOf('?') + 1).Split('&')
                .Select(p => p.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p.Length > 1 ? Uri.UnescapeDataString(p[1]) : "")
                : new Dictionary<string, string>();
            Log("ise GET " + path);

            string refusal = Refusal(path, query);
            if (refusal != null || !headers.TryGetValue("sec-websocket-key", out var key))
            {
                Log("ise refused: " + (refusal ?? "no WebSocket key"));
                byte[] body = Encoding.UTF8.GetBytes(new JObject { ["message"] = refusal ?? "not a WebSocket upgrade" }.ToString());
                Write(stream, Encoding.ASCII.GetBytes("HTTP/1.1 401 Unauthorized\r\nContent-Type: application/json\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n"));
                Write(stream, body);
                return false;
            }
            string accept;
            using (var sha1 = SHA1.Create())
            {
                accept = Convert.ToBase64String(sha1.ComputeHash(Encoding.ASCII.GetBytes(key + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
            }
            Write(stream, Encoding.ASCII.GetBytes("HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: " + accept + "\r\n\r\n"));
            return true;
        }

        /// <summary>Why the signed URL is refused, or null.</summary>
        private string Refusal(string path, Dictionary<string, string> query)
        {
            if (!query.TryGetValue("authorization", out var auth) || !query.TryGetValue("date", out var date) || !query.TryGetValue("host", out var host))
            {
                return "authorization, date and host are required";
            }
            string origin;
            try
            {
                origin = Encoding.UTF8.GetString(Convert.FromBase64String(auth));
            }
            catch (FormatException)
            {
                return "authorization is not base64";
            }
            var fields = Regex.Matches(origin, "(\\w+)=\"([^\"]*)\"").Cast<Match>().ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
            if (!fields.TryGetValue("api_key", out var apiKey) || apiKey != mApiKey)
            {
                return "invalid api_key";
            }
            string signed = "host: " + host + "\ndate: " + date + "\nGET " + path + " HTTP/1.1";
            string signature;
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(mApiSecret)))
            {
                signature = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(signed)));
            }
            return fields.TryGetValue("signature", out var given) && given == signature ? null : "HMAC signature does not match";
        }

        // ---- the evaluation ----

        private void Evaluate(Stream stream)
        {
            string text = null;
            var audio = new MemoryStream();
            while (true)
            {
                var frame = ReadMessage(stream, out int opcode);
                if (frame == null || opcode == 8)
                {
                    SendFrame(stream, 8, new byte[0]);
                    return;
                }
                if (opcode != 1)
                {
                    continue;
                }
                var json = JObject.Parse(Encoding.UTF8.GetString(frame));
                string cmd = (string)json["business"]?["cmd"];
                if (cmd == "ssb")
                {
                    text = ((string)json["business"]["text"] ?? "").TrimStart('\uFEFF');
                    Log("ise ssb " + json["business"]["category"] + ": " + text.Length + " characters");
                }
                else if (cmd == "auw")
                {
                    byte[] data = Convert.FromBase64String((string)json["data"]?["data"] ?? "");
                    audio.Write(data, 0, data.Length);
                    if ((int?)json["data"]?["status"] == 2)
                    {
                        SendText(stream, Result(text, audio.Length / 2.0 / SampleRate));
                    }
                }
            }
        }

        private string Result(string text, double seconds)
        {
            if (text == null)
            {
                Log("ise audio without text");
                return new JObject { ["code"] = 10163, ["message"] = "text is required", ["sid"] = Sid() }.ToString();
            }
            var chars = text.Where(c => !char.IsWhiteSpace(c) && !Regex.IsMatch(c.ToString(), @"[\p{P}\p{S}]")).Select(c => c.ToString()).ToList();
            int read = Math.Min(chars.Count, (int)(seconds * CharsPerSecond));
            int frames = (int)(seconds * 100);
            int per = chars.Count == 0 ? 0 : frames / Math.Max(1, read);
            var sentence = new XElement("sentence", new XAttribute("content", string.Concat(chars)), new XAttribute("time_len", frames));
            for (int i = 0; i < chars.Count; i++)
            {
                var syll = new XElement("syll", new XAttribute("content", chars[i]), new XAttribute("dp_message", i < read ? 0 : 16));
                if (i < read)
                {
                    syll.Add(new XAttribute("beg_pos", i * per), new XAttribute("end_pos", (i + 1) * per));
                }
                sentence.Add(new XElement("word", new XAttribute("content", chars[i]), syll));
            }
            var xml = new XDocument(new XElement("xml_result", new XElement("read_syllable", new XAttribute("lan", "cn"),
                new XElement("rec_paper", new XElement("read_syllable", new XAttribute("content", string.Concat(chars)),
                    new XAttribute("total_score", chars.Count == 0 ? 0 : Math.Round(100.0 * read / chars.Count, 2)), sentence)))));
            Log("ise result: " + read + " of " + chars.Count + " characters read in " + seconds.ToString("0.00") + " s");
            return new JObject
            {
                ["code"] = 0,
                ["message"] = "success",
                ["sid"] = Sid(),
                ["data"] = new JObject { ["status"] = 2, ["data"] = Convert.ToBase64String(Encoding.UTF8.GetBytes(xml.ToString())) },
            }.ToString();
        }

        private static string Sid() => "ise" + Guid.NewGuid().ToString("N").Substring(0, 16);

        // ---- RFC 6455 framing ----

        /// <summary>One message (its fragments joined), unmasked; null when the stream ends.</summary>
        private static byte[] ReadMessage(Stream stream, out int opcode)
        {
            opcode = 0;
            var message = new MemoryStream();
            while (true)
            {
                var head = ReadExactly(stream, 2);
                if (head == null)
                {
                    return null;
                }
                bool fin = (head[0] & 0x80) != 0;
                int op = head[0] & 0x0F;
                long length = head[1] & 0x7F;
                if (length == 126)
                {
                    var ext = ReadExactly(stream, 2);
                    length = (ext[0] << 8) | ext[1];
                }
                else if (length == 127)
                {
                    var ext = ReadExactly(stream, 8);
                    length = 0;
                    for (int i = 0; i < 8; i++)
                    {
                        length = (length << 8) | ext[i];
                    }
                }
                var mask = (head[1] & 0x80) != 0 ? ReadExactly(stream, 4) : null;
                var payload = ReadExactly(stream, (int)length);
                if (payload == null)
                {
                    return null;
                }
                for (int i = 0; mask != null && i < payload.Length; i++)
                {
                    payload[i] ^= mask[i % 4];
                }
                if (op == 9)
                {
                    SendFrame(stream, 10, payload);
                    continue;
                }
                if (op == 10)
                {
                    continue;
                }
                if (op != 0)
                {
                    opcode = op;
                }
                message.Write(payload, 0, payload.Length);
                if (fin)
                {
                    return message.ToArray();
                }
            }
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            int got = 0;
            while (got < count)
            {
                int n = stream.Read(buffer, got, count - got);
                if (n <= 0)
                {
                    return null;
                }
                got += n;
            }
            return buffer;
        }

        private static void SendText(Stream stream, string text)
        {
            SendFrame(stream, 1, Encoding.UTF8.GetBytes(text));
        }

        private static void SendFrame(Stream stream, int opcode, byte[] payload)
        {
            var frame = new MemoryStream();
            frame.WriteByte((byte)(0x80 | opcode));
            if (payload.Length < 126)
            {
                frame.WriteByte((byte)payload.Length);
            }
            else if (payload.Length <= ushort.MaxValue)
            {
                frame.WriteByte(126);
                frame.WriteByte((byte)(payload.Length >> 8));
                frame.WriteByte((byte)payload.Length);
            }
            else
            {
                frame.WriteByte(127);
                for (int i = 7; i >= 0; i--)
                {
                    frame.WriteByte((byte)((long)payload.Length >> (8 * i)));
                }
            }
            frame.Write(payload, 0, payload.Length);
            Write(stream, frame.ToArray());
        }

        private static void Write(Stream stream, byte[] bytes)
        {
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
