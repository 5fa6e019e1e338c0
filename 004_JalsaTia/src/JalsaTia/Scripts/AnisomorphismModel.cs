/*
 * Holds four static direction counters shared across classes; InIt sets all four back to zero.
 */
namespace JalsaTia.Scripts
{
    public class AnisomorphismModel
    {
        public static int LEFTANUM;
        public static int RIGHTNUM;
        public static int UPNUM;
        public static int DOWNNUM;

        public static void InIt()
        {
            LEFTANUM = 0;
            RIGHTNUM = 0;
            UPNUM = 0;
            DOWNNUM = 0;
        }
    }
}
