namespace JalsaTia.Scripts
{
    /// <summary>
    /// The check types 1–28, in the order of CheckManagerConst.CHECK_TYPE_NAME (the server's
    /// checktype). The check screens switch on the int constants; the check setup uses the enum,
    /// which names several types twice.
    /// </summary>
    public static class SubCheckEnum
    {
        /// <summary>
        /// These values must stay 1–28 in this order: they are the server's checktype and the keys
        /// of CheckPanelView's screens.
        /// </summary>
        public const int CHECK_WORTH = 1;
        public const int CHECK_BASE = 2;
        public const int CHECK_BLEND = 3;
        public const int CHECK_MULTI = 4;
        public const int CHECK_SNR = 5;
        public const int CHECK_ANISOMORPHISM = 6;
        public const int CHECK_CONTRAST = 7;
        public const int CHECK_COLORVISION = 8;
        public const int CHECK_STARE = 9;
        public const int CHECK_SCAN = 10;
        public const int CHECK_FOLLOW = 11;
        public const int CHECK_READING = 12;
        public const int CHECK_ADJUST_LEFT = 13;
        public const int CHECK_ADJUST_RIGHT = 14;
        public const int CHECK_ADJUST_BOTH = 15;
        public const int CHECK_SENSITIVITY = 16;
        public const int CHECK_AUTHENTICATION = 17;
        public const int CHECK_REMEMBER = 18;
        public const int CHECK_DISTINGUISH = 19;
        public const int CHECK_COPY = 20;
        public const int CHECK_VISUAL = 21;
        public const int CHECK_SPACE = 22;
        public const int CHECK_FINE = 23;
        public const int CHECK_BIGSCOPE_STERE = 24;
        public const int CHECK_DYNAMIC_STEREO = 25;
        public const int CHECK_TITMUS = 26;
        public const int CHECK_TVPS = 27;
        public const int CHECK_MULTI2 = 28;

        /// <summary>
        /// Names that share a value are one value, so ToString gives only one of them and a switch
        /// can list only one. Types with no name, such as 10, print as their number.
        /// </summary>
        public enum CHECK_TYPE
        {
            WORTH_4D = CHECK_WORTH,
            SIMULTANEOUS_VISION = CHECK_WORTH,
            YANWEI = CHECK_BASE,
            EYEPOS = CHECK_BASE,
            RONGHE = CHECK_BLEND,
            BLEND_DETECTION = CHECK_BLEND,
            LITISHI = CHECK_MULTI,
            STEREOPSIS = CHECK_MULTI,
            DUIBIMINGANDU = CHECK_CONTRAST,
            CONFRAT_SENSITIVITY = CHECK_CONTRAST,
            TIAOJIE_ZUO = CHECK_ADJUST_LEFT,
            ADJUSTLEFT = CHECK_ADJUST_LEFT,
            TIAOJIE_YOU = CHECK_ADJUST_RIGHT,
            ADJUSTRIGHT = CHECK_ADJUST_RIGHT,
            TIAOJIE_SHUAN = CHECK_ADJUST_BOTH,
            ADJUSTBOTH = CHECK_ADJUST_BOTH,
            JUSANLINMIN = CHECK_SENSITIVITY,
            VEGENC_TIVITY = CHECK_SENSITIVITY,
            TITMUS = CHECK_TITMUS,
            TVPS = CHECK_TVPS,
            TVPS_VISION = CHECK_TVPS,
            MULTIPOINT = CHECK_MULTI2,
            VERGENCE_BALANCE = CHECK_MULTI2,
        }

        /// <summary>The background of the check screen's frame.</summary>
        public enum CHECK_UI_STYLE
        {
            /// <summary>
            /// WHITE is 0, so a default style is white.
            /// </summary>
            WHITE,
            BLACK,
        }
    }
}
