namespace JalsaTia.Scripts
{
    /// <summary>
    /// Result codes of the glasses' requests, as Peripheral hands them to its callbacks: the code
    /// of the glasses' reply (0 success, -1 failure), or one of Peripheral's own when no reply
    /// came.
    /// </summary>
    public static class PeripheralConfig
    {
        public const int CODE_SUCC = 0;
        public const int CODE_FAIL = -1;
        public const int CODE_NOT_CONNECTED = 1001;
        public const int CODE_TIMEOUT = 1002;

        /// <summary>Seconds a request waits for its reply.</summary>
        public const float REQUEST_TIMEOUT = 5f;
        /// <summary>Seconds between two heartbeats while connected.</summary>
        public const float HEART_INTERVAL = 5f;
        /// <summary>Battery percentage below which the low-battery notice is given.</summary>
        public const int LOW_POWER = 20;

        public static string GetPeripheralError(int code)
        {
            switch (code)
            {
                case CODE_NOT_CONNECTED:
                    return "蓝牙眼镜未连接，请先连接眼镜";
                case CODE_TIMEOUT:
                    return "蓝牙眼镜无响应，请检查眼镜状态";
                case CODE_FAIL:
                    return "蓝牙眼镜执行失败，请检查眼镜状态";
                default:
                    return string.Format("蓝牙眼镜错误:{0}", code);
            }
        }
    }
}
