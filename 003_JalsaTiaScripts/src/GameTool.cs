/*
 * A set of static helpers with no shared state. They format durations, convert between binary or
 * hex strings and bytes, convert Unix seconds to and from local dates, check IP addresses and
 * phone numbers, report device info as JSON, strip whitespace and shuffle lists. Each method
 * depends only on its arguments or on the clock, the platform or DNS, so they can be called in any
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using UnityEngine;
using Newtonsoft.Json;

namespace JalsaTia.Scripts
{
    public static class GameTool
    {
        /// <summary>
        /// 秒换时间显示格式
        /// </summary>
        public static string sec_to_ms(int duration)
        {
            // Days and hours are folded into minutes, giving minutes:seconds. For example, 3725 is
            // 1 h 2 m 5 s, so total_min is 60+2 = 62 and the result is "62:05". Likewise 90000 is
            // 1 day 1 h, so total_min is 1440+60 = 1500 and the result is "1500:00".
            TimeSpan timeSpan = new TimeSpan(0, 0, duration);
            int day_to_hours = 0;
            int hour_min_to_min = 0;
            if (timeSpan.Days > 0)
            {
                day_to_hours = timeSpan.Days * 24;
            }

            if (timeSpan.Hours > 0)
            {
                hour_min_to_min += timeSpan.Hours;
            }

            int total_min = (day_to_hours * 60) + (hour_min_to_min * 60) + timeSpan.Minutes;

            return $"{total_min.ToString().PadLeft(2, '0')}:{timeSpan.Seconds.ToString().PadLeft(2, '0')}";
        }

        public static string sec_to_ms_unit(int duration)
        {
            // Folds days and hours into minutes the same way as sec_to_ms, but uses unit
            // characters instead of a colon. For example, 65 gives "01分05秒".
            TimeSpan timeSpan = new TimeSpan(0, 0, duration);
            int day_to_hours = 0;
            int hour_min_to_min = 0;
            if (timeSpan.Days > 0)
            {
                day_to_hours = timeSpan.Days * 24;
            }

            if (timeSpan.Hours > 0)
            {
                hour_min_to_min += timeSpan.Hours;
            }

            int total_min = (day_to_hours * 60) + (hour_min_to_min * 60) + timeSpan.Minutes;

            return $"{total_min.ToString().PadLeft(2, '0')}分{timeSpan.Seconds.ToString().PadLeft(2, '0')}秒";
        }

        public static string Get10Turn8Bits(int source)
        {
            // Left-pads to 8 digits: 5 gives "101", then "00000101". A value that needs more than
            // 8 bits comes back unpadded at full length, and a negative value yields 32 digits.
            string r = Convert.ToString(source, 2);
            string result = "";
            for (int i = 0; i < 8 - r.Length; i++)
            {
                result += "0";
            }

            result += r;
            return result;
        }

        public static string byteToHexStr(byte[] bytes)
        {
            // Writes two uppercase hex digits per byte with no separator. For example, {0x0A,
            // 0xFF} gives "0AFF", and null gives an empty string.
            string returnStr = "";
            if (bytes != null)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    returnStr += bytes[i].ToString("X2");
                }
            }

            return returnStr;
        }

        public static byte[] GetHexValue(string str)
        {
            // Expects hex tokens separated by single spaces; "0A FF" gives {10, 255}. The first
            // token that fails to parse stops the loop, and because the exception is swallowed,
            // that byte and every later one stay 0.
            string[] substr = str.Split(' ');
            byte[] mybytes = new byte[substr.Length];
            try
            {
                for (int i = 0; i < substr.Length; i++)
                {
                    mybytes[i] = (byte)int.Parse(substr[i],
                        System.Globalization.NumberStyles.HexNumber);
                }
            }
            catch
            {
            }

            return mybytes;
        }

        //string序列 每4bit转十进制
        public static string Convert5bitDec(string inputStr)
        {
            string result = "";
            try
            {
                // Reads four hex digits at a time and writes each group as a five-digit decimal;
                // "00FF0001" gives "0025500001". If the length is not a multiple of 4, Substring
                // throws at the tail and the prefix built so far is returned.
                for (int i = 0; i < inputStr.Length; i += 4)
                {
                    string sub16Bit = inputStr.Substring(i, 4);
                    int dec = Convert.ToInt32(sub16Bit, 16);
                    result += dec.ToString("00000");
                }
            }
            catch (Exception e)
            {
            }

            return result;
        }


        public static byte[] strToToHexByte(string hexString)
        {
            // Spaces are removed first, and an odd length gets a space appended so the byte count
            // rounds up. For example, "0A FF" becomes "0AFF", which gives {10, 255}. Unlike
            // GetHexValue, parse errors here are not caught.
            hexString = hexString.Replace(" ", "");
            if ((hexString.Length % 2) != 0)
                hexString += " ";
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            return returnBytes;
        }


        //2进制字符串转Ascii字符串
        public static string _2bitAsciiConvertDec(string inputStr)
        {
            string result = "";
            try
            {
                // Each pair of hex digits becomes one char, so "4142" gives "AB". With an odd
                // length, the last Substring throws; the exception is caught and the characters
                // decoded before it are returned.
                for (int i = 0; i < inputStr.Length; i += 2)
                {
                    string sub8Bit = inputStr.Substring(i, 2);
                    int dec = Convert.ToInt32(sub8Bit, 16);
                    result += $"{(char)dec}";
                }
            }
            catch (Exception e)
            {
            }

            return result;
        }

        public static string GetCurTime()
        {
            // The parts are joined without padding: month and day, then hour, minute and second,
            // with no separator between them. DateTime.Now is read again for each part, and the
            // tick count is appended last.
            return DateTime.Now.Year + "_" + DateTime.Now.Month + DateTime.Now.Day + "_" + DateTime.Now.Hour +
                   DateTime.Now.Minute +
                   DateTime.Now.Second + DateTime.Now.Ticks;
        }


        public static uint GetCurrentTimestamp()
        {
            DateTime currentTime = DateTime.UtcNow;
            DateTime epochTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // Returns whole seconds since the Unix epoch in UTC; the cast drops the fractional
            // part.
            return (uint)(currentTime - epochTime).TotalSeconds;
        }


        /// <summary>
        /// 判断是否IP地址合法
        /// </summary>
        public static bool IsIP(string IP)
        {
            // The four-part check runs before TryParse, which on its own also accepts shortened
            // forms such as "10.1". An IPv6 address with no dots splits into one part and is
            // rejected. A null argument throws in Split.
            string[] ips = IP.Split('.');
            if (ips.Count() != 4)
            {
                return false;
            }

            return IPAddress.TryParse(IP, out _);
        }

        /// <summary>
        /// 获取设备信息
        /// </summary>
        /// <returns></returns>
        public static string GetDeviceInfo()
        {
            DeviceInfo device = new DeviceInfo();
            // On other platforms this assignment is skipped.
            switch (Application.platform)
            {
                case RuntimePlatform.Android:
                    device.platform = "Android";
                    break;
                case RuntimePlatform.IPhonePlayer:
                    device.platform = "IPhone";
                    break;
                case RuntimePlatform.WindowsPlayer:
                case RuntimePlatform.WindowsEditor:
                    device.platform = "Windows";
                    break;
                case RuntimePlatform.OSXEditor:
                case RuntimePlatform.OSXPlayer:
                    device.platform = "OSX";
                    break;
            }

            device.deviceModel = SystemInfo.deviceModel;
            device.versionInfo = SystemInfo.operatingSystem;
            return JsonConvert.SerializeObject(device);
        }

        /// <summary>
        /// 检验手机号
        /// </summary>
        public static bool CheckPhoneIsAble(string input)
        {
            // Inputs shorter than 11 characters are rejected before any regex runs. Otherwise, a
            // match with any one of the three patterns is enough.
            if (input.Length < 11)
            {
                return false;
            }

            string pattern = "^1[3578][01379]\\d{8}$";
            string pattern1 = "^1[34578][01256]\\d{8}";//电信手机号码正则
            string pattern2 = "^(1[012345678]\\d{8}|1[345678][012356789]\\d{8})$";//联通手机号码正则
            return Regex.IsMatch(input, pattern) || Regex.IsMatch(input, pattern1) ||
                   Regex.IsMatch(input, pattern2);
        }

        /// <summary>
        /// 获取日期
        /// </summary>
        /// <returns></returns>
        public static string GetDateStr(this long s, string format = "yyyy年MM月dd日")
        {
            // Shifts the Unix epoch into local time and then adds s seconds, so the result is a
            // local date. For example, s = 0 at UTC+8 gives the epoch day at 08:00 local time.
            DateTime dateTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 01, 01));
            return dateTime.AddSeconds(s).ToString(format);
        }

        /// <summary>
        /// 获取当前日期
        /// </summary>
        /// <returns></returns>
        public static string GetDateTime()
        {
            return DateTime.Now.ToString("yyyy年MM月dd日 HH:mm:ss");
        }

        /// <summary>
        /// 将日期字符串转换成DateTime类型
        /// </summary>
        public static DateTime GetDateTime(long s)
        {
            // Uses the same local-epoch conversion as GetDateStr but returns the DateTime instead
            // of text.
            DateTime dateTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 01, 01));
            return dateTime.AddSeconds(s);
        }
        
        //时间戳
        public static UInt32 GetSecondByDateTime(this DateTime d)
        {
            // 621355968000000000 is the tick count of the Unix epoch in UTC, and 10000000 ticks
            // make one second. The result is therefore Unix seconds, truncated to 32 bits.
            return (UInt32)((d.ToUniversalTime().Ticks - 621355968000000000) / 10000000);
        }

        /// <summary>
        /// 时间差是否超过指定时间
        /// </summary>
        /// <param name="tm"></param>
        /// <param name="overTm"></param>
        /// <returns></returns>
        public static bool IsOverTm(DateTime tm, int overTm)
        {
            // Compares whole elapsed seconds, truncated, against overTm using strict greater-than.
            // For example, 10.9 s elapsed with overTm 10 gives 10 > 10, which is false.
            return (DateTime.Now - tm).Ticks / 10000000 > overTm;
        }

        /// <summary>
        /// 去掉文本内的空格和不可显示字符
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static string ReplaceSpaceAndS(string content)
        {
            // Plain spaces are removed first, then the regex strips every remaining whitespace
            // character, such as tabs and line breaks.
            return Regex.Replace(content.Replace(" ", ""), @"\s", "");
        }

        /// <summary>
        /// 获取指定位值
        /// </summary>
        /// <param name="input"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static int GetbitValue(int input, int index)
        {
            // Returns 1 when bit index of input is set. For example, input 6 (binary 110) with
            // index 1 gives 2 > 0, so the result is 1.
            if ((1 << index & input) > 0)
            {
                return 1;
            }

            return 0;
        }
        
        
        public static string GetIPAddress()
        {
            string ipAddress = "";

            // Takes the first IPv4 address in the local host's DNS entry. If none of the addresses
            // is IPv4, an empty string is returned.
            IPAddress[] ipAddresses = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
            foreach (IPAddress ip in ipAddresses)
            {
                if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    ipAddress = ip.ToString();
                    
                    Logger.Log($"GetIPAddress ipAddress:{ipAddress}");
                    break;
                }
            }

            return ipAddress;
        }
        
        /// <summary>
        /// 打乱列表 Fisher-Yates
        /// </summary>
        /// <param name="original"></param>
        /// <returns></returns>
        public static List<T> GetShuffledList<T>(List<T> original)
        {
            // Shuffles a copy and leaves original untouched. Random.Range with int bounds excludes
            // the maximum, so each position i swaps with a pick from i up to the last index, i
            // itself included.
            List<T> copiedList = new List<T>(original);
            for (int i = 0; i < copiedList.Count; i++)
            {
                int randomIndex = UnityEngine.Random.Range(i, copiedList.Count);
                (copiedList[i], copiedList[randomIndex]) = (copiedList[randomIndex], copiedList[i]);
            }
            return copiedList;
        }
    }
}
