using System;

namespace JalsaTia.Scripts {
    /// <summary>
    /// Config.这个类只是定义命令号。具体是怎么解析处理。在成功运行一段时间之后可以把这个值更改。比如由通用的16进制变成自定义的字符串
    /// 具体处理在BInput 里面
    /// </summary>
    public static class BInputConfig {
        /// <summary>
        /// Codes 0x00 to 0x2E are remote command numbers. The arrow keys start at 0x0101, so they
        /// never collide with these.
        /// </summary>
        public const ushort CHECKSTART = 0x00;//开始诊断 自动调整速度比(双履)
        public const ushort TRIANSTART = 1;//开始训练

        public const ushort ADJUSTSTARTRIGHTTRAIN = 0x02;  //开始训练 调速模式 右误调训练
        public const ushort ADJUSTSTARTLEFTTRAIN = 0x03;  //开始训练 调速模式 左误调训练
        public const ushort ADJUSTSTARTDOUBLETRAIN = 0x04;  //开始训练 调速模式 双误调训练

        public const ushort SIMULTANEOUSSTARTLEFTTRAIN = 0x05;//开始训练 同速模式左单训练
        public const ushort SIMULTANEOUSSTARTRIGHTTRAIN = 0x06;//开始训练 同速模式右单训练
        public const ushort SIMULTANEOUSSTARTALTERNATETRAIN = 0x07;//开始训练 同速模式交替训练

        public const ushort BLENDSTARTADJUSTTRAIN = 0x08;//开始训练 融合模式集合调节训练
        public const ushort BLENDSTARTDIVIDETTRAIN = 0x09;//开始训练 融合模式分离调节训练
        public const ushort BLENDSTARTCONVERGETTRAIN = 0x0A;//开始训练 融合模式会聚功能训练

        public const ushort STEREOSTARTTRAIN = 0x0B;//开始立体视觉


        public const ushort OPENTRAINRECORD = 0x0C;//打开训练记录


        public const ushort STARTCHECK = 0x0D;//开始检查 自动调整速度比(双履)
        public const ushort ADJUSTSTARTCHECK = 0x0E;//开始检查 调速模式

        public const ushort RIGHTADJUSTSTARTCHECK = 0x0F;// 调整模式 右单调整检查
        public const ushort LEFTADJUSTSTARTCHECK = 0x10;// 调整模式 左单调整检查
        public const ushort BOTHADJUSTSTARTCHECK = 0x11;// 调整模式 双调整检查

        public const ushort SIMULTANEOUSSTARTCHECK = 0x12;// 开始检查 同速模式
        public const ushort BLENDSTARTCHECK = 0x13;//开始检查 融合模式
        public const ushort STEREOSTARTCHECK = 0x14;//开始检查 立体视标
        public const ushort OPENCHECKRECORD = 0x15;//打开检查记录

        public const ushort BACK = 0x16;//返回
        /// <summary>
        /// Out of numeric order: 0x2E comes after INSTRUCTIONS (0x2D).
        /// </summary>
        public const ushort BLENDCHECKSTART = 0X2E; //融合视功能检查 启动

        public const ushort TRAINPAUSE = 0x17;//训练暂停
        public const ushort TRAINCONTINUE = 0x18;//训练继续

        public const ushort SHUTDOWN = 0x19;//关机
        public const ushort CONFIRM = 0x1A;//确认 Y
        public const ushort CANCEL = 0x1B;//取消 N

        public const ushort NEXTSTEP = 0x1C;//下一步
        public const ushort LASTSTEP = 0x1D;//上一步
        public const ushort SEARCH = 0x1E;//搜索

        public const ushort MARKRUPTUREPOINT = 0x1F;//标记断裂点
        public const ushort RESET = 0X20;//复位  重置

        public const ushort SCREENCALIBRATION = 0x21;//屏幕校准

        public const ushort STATE_4A = 0x22;//执行步骤4A
        public const ushort STATE_4B = 0x23;//执行步骤4B
        public const ushort STATE_4C = 0x24;//执行步骤4C
        public const ushort STATE_4D = 0x25;//执行步骤4D

        public const ushort INVISIBILITY = 0X26; //隐身功能

        public const ushort ADDNEWPLAYER = 0x27;//新增学员
        public const ushort MODIFYPLAYER = 0x28;//修改学员
        public const ushort MODIFYPLAYERTRAINPLAN = 0x29;//修改学员训练方案

        public const ushort SIGNOUT = 0x2A;//退出 退到登陆界面
        public const ushort PARAMSETTING = 0x2B;//参数设置
        public const ushort ABOUTUS = 0x2C;//关于我们
        public const ushort INSTRUCTIONS = 0x2D;//使用说明


        public const ushort STATE_KEY_LEFT = 0x0101; //  方向键左
        public const ushort STATE_KEY_RIGHT = 0x0102;// （方向键右）
        public const ushort STATE_KEY_UP = 0x0103;  //（方向键上）
        public const ushort STATE_KEY_DOWN = 0x0104;  //（方向键下）

        /// <summary>
        /// The answer keys the check screens take: the arrow keys and, from the back of the
        /// remote, the keys of steps 4A to 4D, paired as GetOrientation pairs them.
        /// </summary>
        public const ushort ORIGIN_BTN_LEFT = STATE_KEY_LEFT;
        public const ushort ORIGIN_BTN_RIGHT = STATE_KEY_RIGHT;
        public const ushort ORIGIN_BTN_UP = STATE_KEY_UP;
        public const ushort ORIGIN_BTN_DOWN = STATE_KEY_DOWN;
        public const ushort BACK_BTN_LEFT = STATE_4A;
        public const ushort BACK_BTN_RIGHT = STATE_4B;
        public const ushort BACK_BTN_UP = STATE_4C;
        public const ushort BACK_BTN_DOWN = STATE_4D;

        /// <summary>
        /// 获取方向 因为遥控器设定的编号不一样.所以要根据code来换算
        /// </summary>
        public static ushort GetOrientation(ushort  code) {
            // Arrow keys and steps 4A to 4D give the same direction: left 4, right 3, up 2, down
            // 1. Any other code is logged as an error and returned unchanged.
            switch (code) {
                case BInputConfig.STATE_KEY_LEFT:
                case BInputConfig.STATE_4A:
                    return 4;

                case BInputConfig.STATE_KEY_RIGHT:
                case BInputConfig.STATE_4B:
                    return 3;

                case BInputConfig.STATE_KEY_UP:
                case BInputConfig.STATE_4C:
                    return 2;
               
                case BInputConfig.STATE_KEY_DOWN:
                case BInputConfig.STATE_4D:
                    return 1;

                default:
                    Logger.LogError(string.Format( "GetOrientation 调用错误？code:{0}",code));
                    return code;
            }
        }

        /// <summary>
        /// Only codes in CommonCodeList or TrainCodeList pass. Everything else, such as SHUTDOWN or
        /// the start and record commands, is rejected by BInput.Analyse.
        /// </summary>
        public static bool CanDoingInputCode(ushort code) {
            return CommonCodeList.Contains(code) || TrainCodeList.Contains(code);
        }

        /// <summary>
        /// Static initializers run before the class is first used, so these lists are filled before
        /// CanDoingInputCode reads them.
        /// </summary>
        static XList<ushort> CommonCodeList = new XList<ushort>() { 
            CONFIRM,
            CANCEL,
            NEXTSTEP,
            LASTSTEP,
            BACK
        };

        /// <summary>
        /// Holds every code that BInput accepts during audio playback, plus pause, continue,
        /// break-point marking, blend check start and reset.
        /// </summary>
        static XList<ushort> TrainCodeList = new XList<ushort>() { 
            STATE_KEY_LEFT,
            STATE_KEY_RIGHT,
            STATE_KEY_UP,
            STATE_KEY_DOWN,
            STATE_4A,
            STATE_4B,
            STATE_4C,
            STATE_4D,
            TRAINPAUSE,
            TRAINCONTINUE,
            MARKRUPTUREPOINT,
            BLENDCHECKSTART,
            RESET,
            INVISIBILITY
        };

    }
}
