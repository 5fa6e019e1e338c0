using System;

namespace JalsaTia.Scripts
{
    public static class BitUtil
    {
        /// <summary>
        /// 设置指定位置的位值。
        /// </summary>
        /// <param name="number">待设置的数字。</param>
        /// <param name="position">位值的位置（从右往左数）。</param>
        /// <param name="value">要设置的位值。</param>
        /// <returns>返回设置后的数字。</returns>
        public static uint SetBit(uint number, int position, bool value)
        {
            if (value)
                return (number | ((uint)1 << position)); // 设置位值为1
            else
                return (number & ~((uint)1 << position)); // 设置位值为0

        }

        /// <summary>
        /// 获取指定位置的位值。
        /// </summary>
        /// <param name="number">待获取位值的数字。</param>
        /// <param name="position">位值的位置（从右往左数）。</param>
        /// <returns>返回指定位置的位值。</returns>
        public static bool GetBit(this uint number, int position)
        {
            return ((number >> position) & 1) == 1;
        }

        /// <summary>
        /// 获取指定位置到指定位置的位值。
        /// </summary>
        /// <param name="number">待获取位值的数字。</param>
        /// <param name="n">起始位置（从右往左数）。</param>
        /// <param name="m">结束位置（从右往左数）。</param>
        /// <returns>返回指定位置范围内的位值。</returns>
        public static uint GetBitsInRange(uint number, int n, int m)
        {
            // 检查位置范围是否合法
            if (n < 0 || m < 0 || n > m || m >= 32)
            {
                throw new ArgumentException("Invalid bit range.");
            }

            // 计算掩码，将范围内的位设置为1，其余位设置为0
            uint mask = ((1u << (m - n + 1)) - 1) << n;

            // 将数字与掩码进行按位与运算，得到指定位置到指定位置的位值
            uint result = (number & mask) >> n;
            return result;
        }

        /// <summary>
        /// 设置指定位置到指定位置的位值。
        /// </summary>
        /// <param name="number">待设置位值的数字。</param>
        /// <param name="n">起始位置（从右往左数）。</param>
        /// <param name="m">结束位置（从右往左数）。</param>
        /// <param name="newValue">要设置的新位值。</param>
        /// <returns>返回设置后的数字。</returns>
        public static uint SetBitsInRange(uint number, int n, int m, uint newValue)
        {
            // 检查位置范围是否合法
            if (n < 0 || m < 0 || n > m || m >= 32)
            {
                throw new ArgumentException("Invalid bit range.");
            }

            // 计算掩码，将需要设置的位范围内的位设置为0，其余位设置为1
            uint mask = ~((uint.MaxValue >> (31 - m)) & (uint.MaxValue << n));

            // 将原始数字与掩码进行按位与运算，以清除指定位置的位值
            number &= mask;

            // 将新值左移到正确的位置，并与掩码进行按位与运算，以确保只设置指定位置的位值
            newValue &= ((1u << (m - n + 1)) - 1);
            number |= (newValue << n);

            return number;
        }

        /// <summary>
        /// 转换成二进制
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        public static string GetBitString(uint v)
        {
            return Convert.ToString(v, 2);
        }
    } //end class
} //end namespace
