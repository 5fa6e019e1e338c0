/*
 * Holds the endpoint, the app id and key pair used to sign each connection, and the evaluation
 * category sent in the parameter packet.
 */
namespace JalsaTia.Scripts
{
    public static class ISEConfig
    {
        public static string URL = @"wss://ise-api.xfyun.cn/v2/open-ise";

        public static readonly string APPID = @"YOUR_APP_ID";
        public static readonly string APISecret = @"YOUR_API_SECRET";
        public static readonly string APIKey = @"YOUR_API_KEY";

        public static readonly string CATEGORY = "read_syllable";
    }
}
