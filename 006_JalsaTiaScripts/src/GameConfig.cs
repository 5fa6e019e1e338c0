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

        /// <summary>
        /// Pixels per inch of this screen, from its pixels and its size in millimetres (the
        /// accommodation checks' horizontal and vertical); 0 when the size is not known.
        /// </summary>
        public static float GetPPI(int horizontal, int vertical)
        {
            if (horizontal <= 0 || vertical <= 0)
            {
                return 0;
            }
            float pixels = UnityEngine.Mathf.Sqrt(UnityEngine.Screen.width * UnityEngine.Screen.width + UnityEngine.Screen.height * UnityEngine.Screen.height);
            float inches = UnityEngine.Mathf.Sqrt(horizontal * horizontal + vertical * vertical) / 25.4f;
            return pixels / inches;
        }

        /// <summary>The width, in canvas units, of a sign size millimetres wide on a screen of ppi pixels per inch; scale is canvas units per pixel.</summary>
        public static float GetRealESize(float ppi, int size, float scale)
        {
            return size / 25.4f * ppi * scale;
        }
    }
}
