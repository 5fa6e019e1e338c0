/*
 * Integer layer constants for UI panels: Root 1, Frist 2, Second 3.
 */
namespace JalsaTia.Scripts
{
    public static class PanelLevel
    {
        public const int Root = 1;  // 通用UI层
        public const int Frist = 2; // 一级UI层
        public const int Second = 3; // 二级UI层
    }
}
