// Part of the engine stand-in: audio as plain devices. AudioClip holds its samples in a float
// buffer; AudioSource plays nothing but is "playing" until the clip's length has passed; Microphone
// has one device that records silence, its position advancing with real time.
using System;
using System.IO;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        internal float[] m_Data;
        internal int m_Samples, m_Channels, m_Frequency;

        AudioClip() { }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            if (lengthSamples <= 0) throw new ArgumentException("Length of created clip must be larger than 0");
            if (channels <= 0) throw new ArgumentException("Number of channels in created clip must be greater than 0");
            if (frequency <= 0) throw new ArgumentException("Frequency in created clip must be greater than 0");
            return new AudioClip
            {
                m_Name = name ?? "",
                m_Samples = lengthSamples,
                m_Channels = channels,
                m_Frequency = frequency,
                m_Data = new float[(long)lengthSamples * channels],
            };
        }

        // A silent clip as long as the file says (WAV header), else one second.
        internal static AudioClip FromFile(string file)
        {
            int channels = 1, rate = 44100, samples = 44100;
            try
            {
                var d = File.ReadAllBytes(file);
                if (d.Length > 12 && d[0] == 'R' && d[1] == 'I' && d[2] == 'F' && d[3] == 'F')
                {
                    int bits = 16, pos = 12;
                    while (pos + 8 <= d.Length)
                    {
                        string id = System.Text.Encoding.ASCII.GetString(d, pos, 4);
                        int size = BitConverter.ToInt32(d, pos + 4);
                        if (id == "fmt " && pos + 24 <= d.Length)
                        {
                            channels = Math.Max(1, (int)BitConverter.ToInt16(d, pos + 10));
                            rate = Math.Max(1, BitConverter.ToInt32(d, pos + 12));
                            bits = Math.Max(8, (int)BitConverter.ToInt16(d, pos + 22));
                        }
                        else if (id == "data")
                        {
                            samples = Math.Max(1, size / (channels * bits / 8));
                            break;
                        }
                        pos += 8 + Math.Max(0, size) + (size & 1);
                    }
                }
            }
            catch (Exception) { }
            return Create(Path.GetFileNameWithoutExtension(file), samples, channels, rate, false);
        }

        public float length => m_Samples / (float)m_Frequency;
        public int samples => m_Samples;
        public int channels => m_Channels;
        public int frequency => m_Frequency;

        // offsetSamples counts sample frames; reading and writing wrap around the clip's end.
        public bool GetData(float[] data, int offsetSamples)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));
            long n = m_Data.LongLength, start = (long)offsetSamples * m_Channels;
            for (long i = 0; i < data.Length; i++) data[i] = m_Data[((start + i) % n + n) % n];
            return true;
        }

        public bool SetData(float[] data, int offsetSamples)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));
            long n = m_Data.LongLength, start = (long)offsetSamples * m_Channels;
            for (long i = 0; i < data.Length; i++) m_Data[((start + i) % n + n) % n] = data[i];
            return true;
        }
    }

    public class AudioSource : Behaviour
    {
        double m_PlayEnd = -1, m_OneShotEnd = -1;
        bool m_Playing, m_PlayingLoop;

        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool mute { get; set; }
        public float volume { get; set; } = 1f;

        public bool isPlaying
        {
            get
            {
                double now = Engine.RealNow;
                if (now < m_OneShotEnd) return true;
                return m_Playing && (m_PlayingLoop || now < m_PlayEnd);
            }
        }

        public void Play()
        {
            var c = clip;
            if (IsNull(c)) return;
            m_Playing = true;
            m_PlayingLoop = loop;
            m_PlayEnd = Engine.RealNow + c.length;
        }

        public void PlayOneShot(AudioClip clip)
        {
            if (IsNull(clip)) return;
            m_OneShotEnd = Math.Max(m_OneShotEnd, Engine.RealNow + clip.length);
        }

        public void Stop()
        {
            m_Playing = false;
            m_OneShotEnd = -1;
        }
    }

    public static class Microphone
    {
        const string DeviceName = "Stand-in Microphone";
        static AudioClip s_Clip;
        static double s_Start;
        static bool s_Loop, s_Recording;

        public static string[] devices => new[] { DeviceName };

        // A clip of the given length filled with silence; recording starts now.
        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
        {
            if (lengthSec <= 0) throw new ArgumentException("Length of recording must be greater than zero seconds");
            if (frequency <= 0) throw new ArgumentException("Frequency of recording must be greater than zero");
            s_Clip = AudioClip.Create("Microphone", lengthSec * frequency, 1, frequency, false);
            s_Start = Engine.RealNow;
            s_Loop = loop;
            s_Recording = true;
            return s_Clip;
        }

        public static int GetPosition(string deviceName)
        {
            if (!s_Recording || s_Clip == null) return 0;
            long pos = (long)((Engine.RealNow - s_Start) * s_Clip.m_Frequency);
            if (s_Loop) return (int)(pos % s_Clip.m_Samples);
            return (int)Math.Min(pos, s_Clip.m_Samples);
        }

        public static void End(string deviceName)
        {
            s_Recording = false;
        }

        // 0 and 0: any frequency.
        public static void GetDeviceCaps(string deviceName, out int minFreq, out int maxFreq)
        {
            minFreq = 0;
            maxFreq = 0;
        }

        internal static void Reset()
        {
            s_Recording = false;
            s_Clip = null;
        }
    }
}
