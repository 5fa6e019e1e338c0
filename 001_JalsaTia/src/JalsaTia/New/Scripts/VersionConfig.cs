namespace JalsaTia.New.Scripts
{
    /// <summary>
    /// The version config: StreamingAssets/Configuration.scf holds the installed one, and Url the
    /// place of the current one on the server. Both are JSON, encrypted with FileCryptoTool.
    /// </summary>
    public class VersionConfig
    {
        public string Url;
        public int Version;
        public ConfigInfo Config;

        public class ConfigInfo
        {
            public ApkInfo Apk;
            /// <summary>The clinic server.</summary>
            public ServerInfo Server;
            /// <summary>The app's service addresses (the payment service).</summary>
            public JalsaTia.Scripts.GameConfig.AppConfiguration APPConfiguration;
            /// <summary>The SFTP server of the case images.</summary>
            public JalsaTia.Scripts.GameConfig.AfterSalesUrl AfterSales;
        }

        public class ApkInfo
        {
            public string AppVersionCode;
        }

        public class ServerInfo
        {
            public string IP;
            public int Port;
        }
    }
}
