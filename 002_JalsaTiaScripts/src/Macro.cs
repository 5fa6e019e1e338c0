namespace JalsaTia.Scripts
{
    /// <summary>
    /// The program's constants. CheckType is the server's checktype of a record's check (the
    /// index of CheckManagerConst.CHECK_TYPE_NAME), as the record list's tags and the preview
    /// request (10135) carry it.
    /// </summary>
    public static class Macro
    {
        public enum CheckType
        {
            SimultaneousVision = 1,
            EyePosition = 2,
            BlendDetection = 3,
            StereopsisDetection = 4,
            SignalToNoiseRatioCheck = 5,
            Anisomorphism = 6,
            ContrastSensitivity = 7,
            ColorVision = 8,
            Gaze = 9,
            Scanning = 10,
            FollowInspection = 11,
            ReadingAbilityCheck = 12,
            LeftEye = 13,
            RightEye = 14,
            BothEye = 15,
            VergenceSensitivityCheck = 16,
            Discriminative = 17,
            Memory = 18,
            Discrimination = 19,
            Replication = 20,
            ProfileInspection = 21,
            SpatialOrientation = 22,
            Detailed = 23,
            LargeStereo = 24,
            DynamicStereo = 25,
            TitmusCheck = 26,
            VisualPerception = 27,
            Multipoint = 28,
        }
    }
}
