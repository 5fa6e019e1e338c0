/*
 * A thin static wrapper over Unity's Debug log calls that adds string.Format overloads and colored
 * variants. The colored methods wrap the text in rich-text color tags and all go through Log, so
 * they print at the normal level.
 */
using System;
using UnityEngine;

namespace JalsaTia.Scripts
{
    public class Logger
    {
        /// <summary>
        /// 输出错误信息log
        /// </summary>
        /// <param name="info">需要输出的错误信息log</param> 
        public static void LogError(string info, params object[] args)
        {
            // Reached only when format arguments are passed. Placeholders follow string.Format
            // rules, so literal braces in info must be doubled.
            info = string.Format(info, args);

            LogError(info);
        }

        public static void LogError(string info)
        {
            Debug.LogError(info);
        }

        public static void LogError(object info)
        {
            Debug.LogError(info);
        }

        public static void LogException(Exception e)
        {
            // Logs the full exception text, stack trace included, at error level.
            Debug.LogError(e.ToString());
        }

        /// <summary>
        /// 输出警告信息log
        /// </summary>
        /// <param name="info">需要输出的警告信息log</param> 
        public static void LogWarning(string info, params object[] args)
        {
            info = string.Format(info, args);
            LogWarning(info);
        }

        public static void LogWarning(string info)
        {
            Debug.LogWarning(info);
        }

        /// <summary>
        /// 输出普通信息log
        /// </summary>
        /// <param name="info">需要输出的普通信息log</param> 
        public static void Log(string info)
        {
            Debug.Log(info);
        }

        public static void Log(object info)
        {
            Debug.Log(info);
        }

        public static void Log_Red(string info, params object[] args)
        {
            // Formats first, then hands the result to the single-argument Log_Red.
            info = string.Format(info, args);
            Log_Red(info);
        }

        public static void Log_Red(string info)
        {
            // Unity's console renders this rich-text tag as colored text.
            Log(string.Format("<color=red>{0}</color>", info));
        }

        public static void Log_Yellow(string info)
        {
            Log(string.Format("<color=yellow>{0}</color>", info));
        }

        public static void Log_Green(string info)
        {
            Log(string.Format("<color=green>{0}</color>", info));
        }

        public static void Log_Blue(string info)
        {
            // Uses a hex color code rather than a named color.
            Log(string.Format("<color=#3EB4F2>{0}</color>", info));
        }
    }
}
