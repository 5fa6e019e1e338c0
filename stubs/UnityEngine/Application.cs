// Part of the engine stand-in: Application, Time, Screen, Cursor, SystemInfo and Debug, with the
// enums they use. Paths are under the current directory; the platform is the program's shipped
// target, WindowsPlayer. Debug writes to stderr (stdout is the player's own output).
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaLocalAreaNetwork = 2,
    }

    public enum UserAuthorization
    {
        Microphone = 2,
    }

    public enum LogType
    {
        Error = 0,
        Warning = 2,
        Log = 3,
        Exception = 4,
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceivedThreaded;

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            var handlers = logMessageReceivedThreaded;
            if (handlers == null) return;
            foreach (LogCallback h in handlers.GetInvocationList())
            {
                try { h(condition, stackTrace, type); }
                catch (Exception e) { Console.Error.WriteLine("Exception in a log handler: " + e); }
            }
        }

        public static string streamingAssetsPath => Path.Combine(Environment.CurrentDirectory, "StreamingAssets");

        public static string persistentDataPath
        {
            get
            {
                string p = Path.Combine(Environment.CurrentDirectory, "PersistentData");
                Directory.CreateDirectory(p);
                return p;
            }
        }

        public static string dataPath => Path.Combine(Environment.CurrentDirectory, "Data");

        public static RuntimePlatform platform => RuntimePlatform.WindowsPlayer;

        public static NetworkReachability internetReachability => NetworkReachability.ReachableViaLocalAreaNetwork;

        // The player loop stops after the current frame.
        public static void Quit() => Engine.quitRequested = true;

        // Opens nothing: the URL only goes to the log.
        public static void OpenURL(string url) => Debug.Log("OpenURL: " + url);

        public static bool HasUserAuthorization(UserAuthorization mode) => true;

        public static AsyncOperation RequestUserAuthorization(UserAuthorization mode)
        {
            var op = new AsyncOperation();
            op.m_Finished = true;
            op.Complete();
            return op;
        }
    }

    public static class Time
    {
        public static float deltaTime => Engine.deltaTime;
        public static float time => Engine.time;
        public static float realtimeSinceStartup => (float)Engine.RealNow;

        public static float timeScale
        {
            get => Engine.timeScale;
            set => Engine.timeScale = Math.Max(0f, value);
        }
    }

    public static class Screen
    {
        public static int width => 1920;
        public static int height => 1080;
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    public static class SystemInfo
    {
        public static string deviceModel
        {
            get
            {
                try
                {
                    const string dmi = "/sys/class/dmi/id/product_name";
                    if (File.Exists(dmi))
                    {
                        string model = File.ReadAllText(dmi).Trim();
                        if (model.Length > 0) return model;
                    }
                }
                catch (Exception) { }
                return Environment.MachineName;
            }
        }

        public static string operatingSystem =>
            Environment.OSVersion.VersionString + (Environment.Is64BitOperatingSystem ? " 64bit" : "");
    }

    public static class Debug
    {
        static readonly object s_Lock = new object();

        static string Text(object message) => message == null ? "Null" : message.ToString();

        internal static void Write(string text, string stackTrace, LogType type)
        {
            lock (s_Lock)
            {
                switch (type)
                {
                    case LogType.Log: Console.Error.WriteLine(text); break;
                    case LogType.Warning: Console.Error.WriteLine("Warning: " + text); break;
                    case LogType.Error: Console.Error.WriteLine("Error: " + text); break;
                    default: Console.Error.WriteLine(text + (string.IsNullOrEmpty(stackTrace) ? "" : "\n" + stackTrace)); break;
                }
            }
            Application.RaiseLog(text, stackTrace, type);
        }

        public static void Log(object message) => Write(Text(message), "", LogType.Log);
        public static void LogWarning(object message) => Write(Text(message), "", LogType.Warning);
        public static void LogError(object message) => Write(Text(message), Environment.StackTrace, LogType.Error);

        // The stack without the reflection frames of the player's own calls.
        internal static void LogExceptionInternal(Exception e)
        {
            var lines = (e.StackTrace ?? "").Split('\n');
            var kept = Array.FindAll(lines, l => l.Length > 0 && !l.Contains("System.Reflection.") && !l.Contains("wrapper managed-to-native"));
            Write(e.GetType().Name + ": " + e.Message, string.Join("\n", kept), LogType.Exception);
        }
    }
}
