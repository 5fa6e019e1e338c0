/*
 * Static string helpers: formatting through a shared builder, escape conversion for table text,
 * UTF-8 conversion, width-weighted length and truncation, splitting on a character, bit strings
 * and MD5 hex digests. The length helpers weight each character by its UTF-8 byte count, so CJK
 * text counts double compared with ASCII.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace JalsaTia.Scripts
{
    public class StringTools
    {
        private static StringBuilder _StringBuilder = new StringBuilder(32);

        /// <summary>
        /// 用于简单的字符串的格式化
        /// </summary>
        /// <param name="format">格式化</param>
        /// <param name="args">参数</param>
        /// <returns></returns>
        public static string Format(string format, params object[] args)
        {
            // The static builder is emptied and reused on each call; ToString returns a new
            // string, so earlier results stay unchanged.
            _StringBuilder.Remove(0, _StringBuilder.Length);
            return _StringBuilder.AppendFormat(format, args).ToString();
        }




        /// <summary>
        /// 转换表中的换行
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static string ConvertString(string content)
        {
            // Turns the two-character sequence backslash-n, as stored in table text, into a real
            // newline.
            return content.Replace("\\n", "\n");
        }
        /// <summary>
        /// 返回字符串
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        public static string GetString(byte[] b)
        {
            // Null or empty input gives an empty string without decoding.
            if (b == null || b.Length == 0) return "";
            return Encoding.UTF8.GetString(b);
        }
        public static byte[] GetByte(string str)
        {
            return Encoding.UTF8.GetBytes(str);
        }
        /// <summary>
        /// 替换\s
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static string Trins(string msg)
        {
            // Removes the literal two-character sequence backslash-s; real whitespace is kept.
            return msg.Replace("\\s", "");
        }
        /// <summary>
        /// 获取字符串长度，英文字符算一半
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static int GetStringLength(string msg)
        {
            if (string.IsNullOrEmpty(msg)) return 0;
            int len = 0;
            char[] c = msg.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                // Byte count of each char encoded alone: ASCII 1, most accented Latin 2, CJK 3.
                int charLen = StringTools.GetByte(c[i].ToString()).Length;
                //中文算一个，英文算1/2
                if (charLen > 1)
                {
                    // 1-byte and 2-byte chars count 1 and 3-byte chars count 2; e.g. "a中" gives 1
                    // + 2 = 3.
                    len += (charLen - 1);
                }
                else
                {
                    len += charLen;
                }
            }
            return len;
        }
        /// <summary>
        /// 按长度截取字符串，英文字符算一半
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static string GetSubstring(string msg, int length)
        {
            if (string.IsNullOrEmpty(msg)) return "";
            int len = 0;
            string retStr = "";
            char[] c = msg.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                int charLen = StringTools.GetByte(c[i].ToString()).Length;
                //中文算一个，英文算1/2
                if (charLen == 3)
                {
                    // Only 3-byte chars drop one here, so a 2-byte char counts 2, unlike in
                    // GetStringLength.
                    len += (charLen - 1);
                }
                else
                {
                    len += charLen;
                }
                // Stops before the char that would pass the limit: "ab中" with length 3 runs 1, 2,
                // 4 and returns "ab".
                if (len > length)
                {
                    return retStr;
                }
                retStr += msg[i];
            }
            return retStr;
        }
        /// <summary>
        /// 分割特定符号
        /// </summary>
        /// <param name="str"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public static XList<string> SplitStr(string str, char param)
        {
            int npos = 0;
            int valpos = -1;
            XList<string> list = new XList<string>();
            if (CommonExt.IsNullOrEmpty(str))
                return list;
            // Empty pieces from adjacent, leading or trailing separators are skipped: "a,,b," on
            // ',' yields a and b.
            while ((valpos = str.IndexOf(param, npos)) != -1)
            {
                if (valpos > npos)
                {
                    list.Add(str.Substring(npos, valpos - npos));
                }
                npos = valpos + 1;
            }
            // Adds the tail after the last separator when anything follows it.
            if (npos <= str.Length - 1)
                list.Add(str.Substring(npos));
            return list;
        }

        public static string SerializerToXml(object obj)
        {
            return "";
        }

        /// <summary>
		/// 将Int值转为二进制字符串
		/// </summary>
		/// <param name="n">Int值</param>
		/// <returns></returns>
		public static string ToBitString(int n)
        {
            //先将给定值转为字符序列
            StringBuilder builder = new StringBuilder(64);
            int[] bitArr = new int[32];
            int isOneFlag = 1;//与此参数进行与操作，判断位是否为1
            for (int i = 0; i < 32; i++)
            {
                // Right shift on int is arithmetic, so for negative input the sign bit repeats: -1
                // gives 32 ones, and 5 gives 29 zeros then 101.
                int criteria = n >> i;
                if ((isOneFlag & criteria) != 0)
                {
                    // Bit i goes to index 31 - i, so the most significant bit comes first.
                    bitArr[31 - i] = 1;
                }
                else
                {
                    bitArr[31 - i] = 0;
                }
            }
            //遍历数组，将字符添加进StringBuilder中，返回字符转字符串结果
            for (int j = 0; j < 32; j++)
            {
                builder.Append(bitArr[j]);
            }
            return builder.ToString();
        }


        public static string GetMD5String(byte[] fileBytes)
        {
            var md5 = System.Security.Cryptography.MD5.Create();
            var result = md5.ComputeHash(fileBytes);
            // Reuses the static builder declared below the method; the output is lowercase hex,
            // two characters per byte, 32 in all.
            sb.Length = 0;
            for (int i = 0; i < result.Length; i++)
            {
                sb.Append(result[i].ToString("x2"));
            }
            return sb.ToString();
        }

        static StringBuilder sb = new StringBuilder();
    }
}
