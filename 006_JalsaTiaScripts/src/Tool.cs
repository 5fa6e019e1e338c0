/*
 * A set of static helpers with no shared state. They cover device info as JSON, a mobile-number
 * format check, conversions between second counts from 1970 and DateTime values or formatted
 * strings, and an elapsed-time test. They also cover whitespace stripping, DES encryption and
 * decryption of strings as Base64 text, seconds-to-clock formatting and two small display helpers.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using Random = UnityEngine.Random;

namespace JalsaTia.Scripts
{
    public class Tool
    {
        public static string GetDeviceInfo()
        {
            DeviceInfo deviceInfo = new DeviceInfo();
            // Platforms not listed here leave deviceInfo.platform unassigned. The model and OS
            // strings are filled on every platform.
            switch (Application.platform)
            {
                case RuntimePlatform.Android:
                    deviceInfo.platform = "Android";
                    break;
                case RuntimePlatform.IPhonePlayer:
                    deviceInfo.platform = "IPhone";
                    break;
                case RuntimePlatform.WindowsPlayer:
                case RuntimePlatform.WindowsEditor:
                    deviceInfo.platform = "Windows";
                    break;
                case RuntimePlatform.OSXPlayer:
                case RuntimePlatform.OSXEditor:
                    deviceInfo.platform = "OSX";
                    break;
            }
            deviceInfo.deviceModel = SystemInfo.deviceModel;
            deviceInfo.versionInfo = SystemInfo.operatingSystem;
            return JsonConvert.SerializeObject(deviceInfo);
        }

        /// <summary>
        /// 检查电话号码是否合法
        /// </summary>
        /// <param name="input"></param>
        public static bool CheckPhoneIsAble(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return false;
            }
            // Accepts exactly 11 digits: a 1, then a digit from 3 to 9, then nine more digits. The
            // anchors reject any extra characters on either side.
            Regex rx = new Regex("^1[3-9]\\d{9}$");
            return rx.IsMatch(input);
        }

        /// <summary>
        /// 获取时间字符串
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string GetDateStr(long s, string format = "yyyy年MM月dd日")
        {
            // The 1970-01-01 start is converted once using the current zone's rules, and then s
            // seconds are added. GetDateTime(long) below does the same without formatting.
            DateTime dateTimeStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            return dateTimeStart.AddSeconds(s).ToString(format);
        }

        /// <summary>
        /// 获取时间字符串
        /// </summary>
        /// <returns></returns>
        public static string GetDateTime()
        {
            return DateTime.Now.ToString("yyyy年MM月dd日 HH:mm:ss");
        }

        /// <summary>
        /// 获取时间
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static DateTime GetDateTime(long s)
        {
            DateTime dateTimeStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            return dateTimeStart.AddSeconds(s);
        }

        /// <summary>
        /// 根据时间获取秒数
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static uint GetSecondByDateTime(DateTime d)
        {
            // 转换为UTC时间再计算，避免时区问题
            DateTime utcTime = d.ToUniversalTime();
            // Dividing the tick difference by 10,000,000 yields whole seconds and drops any
            // fraction.
            return (uint)((utcTime.Ticks - 621355968000000000) / 10000000);
        }

        /// <summary>
        /// 判断时间是否超时 单位秒
        /// </summary>
        /// <param name="tm">记录的时间</param>
        /// <param name="overTm">要检测的时间</param>
        /// <returns></returns>
        public static bool IsOverTm(DateTime tm, int overTm)
        {
            //当前时间
            DateTime currentTime = DateTime.Now;
            //计算时间差
            TimeSpan s = currentTime - tm;

            // Seconds are truncated before the strict comparison. With overTm 10, an elapsed 10.9
            // s gives 10 > 10, which is false, and 11 s gives true. A tm in the future gives a
            // span of zero or less and returns false for any non-negative overTm.
            return s.Ticks / 10000000 > overTm;
        }

        //去除空格及换行
        public static string ReplaceSpaceAndS(string content)
        {
            string resBack;
            // content must not be null. The regex pass also removes tabs, carriage returns and
            // newlines.
            resBack = content.Replace(" ", "");
            resBack = Regex.Replace(resBack, @"\s", "");
            return resBack;
        }

        /// <summary>
        /// 加密数据
        /// </summary>
        /// <param name="encryptKey"></param>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ToEncryptStr(string encryptKey, string str)
        {
            try
            {
                // The key's UTF-16 bytes serve as both the DES key and the IV, so the key string
                // has to encode to the 8 bytes DES takes, which is four characters.
                byte[] rgbKey = Encoding.Unicode.GetBytes(encryptKey);
                DESCryptoServiceProvider desCryptoServiceProvider = new DESCryptoServiceProvider();
                byte[] inputByteArray = Encoding.Unicode.GetBytes(str);
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, desCryptoServiceProvider.CreateEncryptor(rgbKey, rgbKey), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                cStream.FlushFinalBlock();
                cStream.Close();
                return Convert.ToBase64String(mStream.ToArray());
            }
            catch (CryptographicException e)
            {
                // Only a CryptographicException is rewrapped as a plain Exception that carries its
                // message; other exceptions pass through unchanged.
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// 解密数据
        /// </summary>
        /// <param name="encryptKey"></param>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ToDecryptStr(string encryptKey, string str)
        {
            try
            {
                byte[] rgbKey = Encoding.Unicode.GetBytes(encryptKey);
                // str must be Base64 text produced by ToEncryptStr with the same key. The
                // plaintext is read back through a 200-byte buffer and decoded as UTF-16.
                byte[] inputByteArray = Convert.FromBase64String(str);
                DESCryptoServiceProvider cryptoServiceProvider = new DESCryptoServiceProvider();
                MemoryStream ms = new MemoryStream(inputByteArray);
                CryptoStream cStream = new CryptoStream(ms, cryptoServiceProvider.CreateDecryptor(rgbKey, rgbKey), CryptoStreamMode.Read);
                byte[] buffer = new byte[200];
                MemoryStream mStream = new MemoryStream();
                int readLine;
                while ((readLine = cStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    mStream.Write(buffer, 0, readLine);
                }
                return Encoding.Unicode.GetString(mStream.ToArray());
            }
            catch (CryptographicException e)
            {
                throw new Exception(e.Message);
            }
        }
        
        /// <summary>
        /// 将秒数转换为00:00:00格式的时间字符串
        /// </summary>
        /// <param name="totalSeconds">总秒数</param>
        /// <param name="alwaysShowHours">是否总是显示小时</param>
        /// <returns>格式化的时间字符串，如 00:45:30 或 45:30</returns>
        public static string ConvertSecondsToTimeString(int totalSeconds, bool alwaysShowHours = false)
        {
            // Negative input is clamped to 0, which gives 00:00.
            if (totalSeconds < 0)
            {
                totalSeconds = 0;
            }

            // Hours are not wrapped at 24. For example, 3725 gives 1, 2 and 5 and so "01:02:05",
            // 90000 gives "25:00:00", and 2730 without alwaysShowHours gives "45:30".
            int hours = totalSeconds / 3600;
            int minutes = (totalSeconds % 3600) / 60;
            int seconds = totalSeconds % 60;

            if (alwaysShowHours || hours > 0)
            {
                // 格式：00:45:30
                return $"{hours:D2}:{minutes:D2}:{seconds:D2}";
            }
            else
            {
                // 格式：45:30
                return $"{minutes:D2}:{seconds:D2}";
            }
        }

        
        public static string SafeValue(string val)
        {
            // Null or empty input is shown as a slash placeholder.
            return string.IsNullOrEmpty(val) ? "/" : val;
        }

        public static string ColorByRange(double val, double min, double max)
        {
            // The bounds are inclusive, so a val equal to min or max counts as in range. A NaN val
            // fails both comparisons and gets "text-black".
            if (val < min || val > max)
            {
                return "text-red";
            }
            else
            {
                return "text-black";
            }
        }
    }
}
