// Part of the engine stand-in: audio as plain devices. AudioClip holds its samples in a float
// buffer; AudioSource plays nothing but is "playing" until the clip's length has passed; Microphone
// has one device, its position advancing with real time, that records silence, or the samples of
// the WAV file named on the player's command line (`--microphone FILE`; `--microphone none`: no
// device).
using System;
using System.IO;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        internal float[] m_Data;
        internal int m_Samples, m_Channels, m_Frequency;
        // Writes what a recording into this clip has taken in so far (the microphone's).
        internal Action m_Fill;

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
            m_Fill?.Invoke();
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

        /// <summary>
        /// isPlaying counts only time: loop is read once, at Play, so setting loop afterwards
        /// changes nothing here, while a playing Unity source follows the new value.
        /// </summary>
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
        static double s_Start, s_End;
        static bool s_Loop, s_Recording;
        static long s_Written;
        static float[] s_Samples;
        // The WAV file whose samples the device records; null: silence; "none": no device.
        internal static string s_Source = CommandLineSource();

        public static string[] devices => s_Source == "none" ? new string[0] : new[] { DeviceName };

        // A clip of the given length, silent or taking in the file's samples; recording starts now.
        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
        {
            if (lengthSec <= 0) throw new ArgumentException("Length of recording must be greater than zero seconds");
            if (frequency <= 0) throw new ArgumentException("Frequency of recording must be greater than zero");
            s_Clip = AudioClip.Create("Microphone", lengthSec * frequency, 1, frequency, false);
            s_Start = Engine.RealNow;
            s_Loop = loop;
            s_Recording = true;
            s_Written = 0;
            s_Samples = s_Source == null || s_Source == "none" ? null : ReadWav(s_Source, frequency);
            var clip = s_Clip;
            if (s_Samples != null) clip.m_Fill = () => Fill(clip);
            return s_Clip;
        }

        static long Recorded() => (long)(((s_Recording ? Engine.RealNow : s_End) - s_Start) * s_Clip.m_Frequency);

        public static int GetPosition(string deviceName)
        {
            if (!s_Recording || s_Clip == null) return 0;
            long pos = Recorded();
            if (s_Loop) return (int)(pos % s_Clip.m_Samples);
            return (int)Math.Min(pos, s_Clip.m_Samples);
        }

        public static void End(string deviceName)
        {
            if (s_Recording) s_End = Engine.RealNow;
            s_Recording = false;
        }

        // 0 and 0: any frequency.
        public static void GetDeviceCaps(string deviceName, out int minFreq, out int maxFreq)
        {
            minFreq = 0;
            maxFreq = 0;
        }

        // The file's samples up to the recorded position go into the clip (silence after its end).
        static void Fill(AudioClip clip)
        {
            if (clip != s_Clip) return;
            long n = clip.m_Samples, upTo = s_Loop ? Recorded() : Math.Min(Recorded(), n);
            for (long i = Math.Max(s_Written, upTo - n); i < upTo; i++)
                clip.m_Data[i % n] = i < s_Samples.Length ? s_Samples[i] : 0f;
            s_Written = Math.Max(s_Written, upTo);
        }

        // 16-bit PCM, its channels mixed, taken at the recording's frequency.
        static float[] ReadWav(string file, int frequency)
        {
            try
            {
                var d = File.ReadAllBytes(file);
                int channels = 0, rate = 0, bits = 0, pos = 12;
                while (pos + 8 <= d.Length && d[0] == 'R' && d[8] == 'W')
                {
                    string id = System.Text.Encoding.ASCII.GetString(d, pos, 4);
                    int size = BitConverter.ToInt32(d, pos + 4);
                    if (id == "fmt ")
                    {
                        channels = BitConverter.ToInt16(d, pos + 10);
                        rate = BitConverter.ToInt32(d, pos + 12);
                        bits = BitConverter.ToInt16(d, pos + 22);
                    }
                    else if (id == "data" && bits == 16 && channels > 0)
                    {
                        int frames = Math.Min(size, d.Length - pos - 8) / (2 * channels);
                        var mixed = new float[frames];
                        for (int f = 0; f < frames; f++)
                        {
                            for (int c = 0; c < channels; c++)
                                mixed[f] += BitConverter.ToInt16(d, pos + 8 + (f * channels + c) * 2) / 32768f / channels;
                        }
                        var samples = new float[(long)frames * frequency / rate];
                        for (long i = 0; i < samples.Length; i++) samples[i] = mixed[i * rate / frequency];
                        return samples;
                    }
                    pos += 8 + Math.Max(0, size) + (size & 1);
                }
                Debug.LogError("Microphone: " + file + " is not a 16-bit PCM WAV file; recording silence");
            }
            catch (Exception e)
            {
                Debug.LogError("Microphone: " + file + " could not be read (" + e.Message + "); recording silence");
            }
            return null;
        }

        static string CommandLineSource()
        {
            var args = Environment.GetCommandLineArgs();
            int i = Array.IndexOf(args, "--microphone");
            return i >= 0 && i + 1 < args.Length ? args[i + 1] : null;
        }

        internal static void Reset()
        {
            s_Recording = false;
            s_Clip = null;
            s_Samples = null;
        }
    }
}
