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

        /// <summary>The SFTP server that keeps the patients' case images.</summary>
        public static AfterSalesUrl AfterSalesUrlConfig;
        /// <summary>The local folder (ending in a separator) where case images are written and cached.</summary>
        public static string BaseDataPath;

        public class AfterSalesUrl
        {
            public string IP;
            public int Port;
            public string User;
            public string Password;
            /// <summary>The remote folder (ending in a separator) that holds the images.</summary>
            public string RootPath;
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
