/*
 * Integer scene identifiers used for scene switching. GetTypeName maps each known value to its
 * constant's name, and any other value yields an empty string.
 */
namespace JalsaTia.Scripts
{
    /// <summary>
    /// 当前场景的枚举  各个具体的场景的枚举类型是这个类，目的用于场景跳转
    /// </summary>
    public class ECurSceneType
    {
        public const int WAITING_CONNECT = 0;//等待章节界面
        public const int MAIN_SCENE = 1;//主界面
        public const int BATTLE = 2;//战斗界面
        public static string GetTypeName(int type)
        {
            switch (type)
            {
                case WAITING_CONNECT:
                    return "WAITING_CONNECT";
                case MAIN_SCENE:
                    return "MAIN_SCENE";
                case BATTLE:
                    return "BATTLE";
            }
            // Reached for any value other than 0, 1 or 2.
            return "";
        }
    }
}
