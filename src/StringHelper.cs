/*
 * Picks one digit out of an amount written with three decimals, or one character out of a text,
 * counting from the right so that both use the same positions.
 */
using System;
using System.Globalization;

namespace Avatar
{
    public static class StringHelper
    {
        /// <summary>
        /// 金额按三位小数写出后的数字串（不含小数点），如 1234.56 → 1234560
        /// </summary>
        internal static string DigitsOfNumber(decimal number)
        {
            // Abs drops any minus sign, and the invariant culture makes the separator a "." for
            // Replace to remove: -12.5 gives "12.500", then "12500".
            return Math.Abs(number).ToString("0.000", CultureInfo.InvariantCulture).Replace(".", "");
        }

        /// <summary>
        /// 金额按三位小数写出后从右数第 p 位的数字：p 为 1~3 是小数，4 是个位；超出最高位返回空
        /// </summary>
        public static string GetDigitOfNumber(decimal number, int p)
        {
            return GetDigitOfNumber(DigitsOfNumber(number), p);
        }

        /// <summary>
        /// 文本从右数第 p 位的字符，用于 RMBHelper.MoneyToTemplateCHS/CHT 的大写数字文本（位序与金额相同）；超出返回空
        /// </summary>
        public static string GetDigitOfNumber(string text, int p)
        {
            // A position past the highest digit returns "" instead of throwing, so p = 6 on
            // "12500" gives "".
            if (string.IsNullOrEmpty(text) || p < 1 || p > text.Length) return "";
            // Position 1 is the last character, so "12500" with p = 4 reads index 1, which is '2',
            // the ones digit of 12.5.
            return text[text.Length - p].ToString();
        }
    }
}
