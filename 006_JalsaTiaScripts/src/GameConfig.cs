namespace JalsaTia.Scripts
{
    /// <summary>
    /// The program's settings. LoadDll fills them from the version config (VersionCtr) before
    /// anything connects.
    /// </summary>
    public static class GameConfig
    {
        /// <summary>Address and port of the clinic server.</summary>
        public static string SERVER_IP;
        public static int SERVER_PORT;

        /// <summary>The app's service addresses of the version config.</summary>
        public static AppConfiguration APPConfiguration = new AppConfiguration();

        public class AppConfiguration
        {
            /// <summary>The payment service that makes the QR code of an online order.</summary>
            public string PayUrl;
        }

        private static string sAPKVersion;

        public static void SetAPKVersion(string version)
        {
            sAPKVersion = version;
        }

        /// <summary>The version of the installed program, sent with every login.</summary>
        public static string GetAPKVersion()
        {
            return sAPKVersion;
        }
    }
}
