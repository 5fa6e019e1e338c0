/// <summary>
/// Defines integer codes for the game types and maps a code to its Chinese display name.
/// GetGameNameByGameType takes a uint and matches it against the int constants. It returns an empty
/// string for any code not listed, such as 6 or 21. The named codes are 1 to 5 and 22 to 24.
/// </summary>
public class RsGameType
{
    public const int VISUAL_STIMULATION = 1;//视觉刺激
    public const int VISUAL_FINE = 2;//视觉精细
    public const int SIMULTANEOUS_VISION = 3;//同时视
    public const int FUSION = 4;//融合
    public const int STEREOPSIS = 5;//立体视
    public const int RED_LIGHT_FLASHING = 22;//红光闪烁
    public const int VISUAL_PERCEPTION = 23;//视知觉
    public const int GOBAR_STIMULUS = 24;// Gabor刺激

   public static string GetGameNameByGameType(uint gameType)
    {
        switch (gameType)
        {
            case VISUAL_STIMULATION://视觉刺激
                return "视觉刺激";
            case VISUAL_FINE://视觉精细
                return "视觉精细";
            case SIMULTANEOUS_VISION://同时视
                return "同时视";
            case FUSION://融合
                return "融合";
            case STEREOPSIS://立体视
                return "立体视";
            case RED_LIGHT_FLASHING://红光闪烁
                return "红光闪烁";
            case VISUAL_PERCEPTION://视知觉
                return "视知觉";
            case GOBAR_STIMULUS://Gabor刺激
                return "Gabor刺激";
            default:
                return "";
        }
    }
}
