/*
 * Turns decimal amounts into uppercase Chinese numerals in three forms: money text with yuan, jiao
 * and fen rounded to cents, number text with a point and every remaining decimal, and a per-digit
 * template. The simplified and traditional methods differ only in the digit and section tables
 * they pass to the shared private builders. Money and number forms both build their integer part
 * with IntegerToText and work on the absolute value, so the sign is dropped.
 */
using System;
using System.Globalization;
using System.Text;

namespace Avatar
{
    /// <summary>
    /// 金额转中文大写：金额（元角分）、数字（点）两种写法，简体和繁体各一套；
    /// 模板文本为按位的大写数字（见 MoneyToTemplateCHS）
    /// </summary>
    public static class RMBHelper
    {
        private static readonly string[] CHS_NUM = { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };
        private static readonly string[] CHT_NUM = { "零", "壹", "貳", "參", "肆", "伍", "陸", "柒", "捌", "玖" };
        private static readonly string[] CHS_UNIT = { "", "拾", "佰", "仟" };
        private static readonly string[] CHS_SECTION = { "", "万", "亿", "兆", "京", "垓", "秭", "穰" };
        private static readonly string[] CHT_SECTION = { "", "萬", "億", "兆", "京", "垓", "秭", "穰" };

        #region 简体
        /// <summary>
        /// 1234.56 → 壹仟贰佰叁拾肆元伍角陆分，100 → 壹佰元整
        /// </summary>
        public static string MoneyToCHS(decimal money)
        {
            return ToMoney(money, CHS_NUM, CHS_SECTION, "元", "角", "分", "整");
        }

        /// <summary>
        /// 1234.56 → 壹仟贰佰叁拾肆点伍陆
        /// </summary>
        public static string NumberToCHS(decimal number)
        {
            return ToNumber(number, CHS_NUM, CHS_SECTION, "点");
        }

        /// <summary>
        /// 1234.56 → 壹贰叁肆伍陆零
        /// </summary>
        public static string MoneyToTemplateCHS(decimal money)
        {
            return ToTemplate(money, CHS_NUM);
        }
        #endregion

        #region 繁体
        /// <summary>
        /// 1234.56 → 壹仟貳佰參拾肆圓伍角陸分，100 → 壹佰圓整
        /// </summary>
        public static string MoneyToCHT(decimal money)
        {
            return ToMoney(money, CHT_NUM, CHT_SECTION, "圓", "角", "分", "整");
        }

        /// <summary>
        /// 1234.56 → 壹仟貳佰參拾肆點伍陸
        /// </summary>
        public static string NumberToCHT(decimal number)
        {
            return ToNumber(number, CHT_NUM, CHT_SECTION, "點");
        }

        public static string MoneyToTemplateCHT(decimal money)
        {
            return ToTemplate(money, CHT_NUM);
        }
        #endregion

        private static string ToMoney(decimal money, string[] num, string[] section, string yuan, string jiao, string fen, string whole)
        {
            // Rounding to two places first makes cents an exact integer from 0 to 99. Half a cent
            // rounds up, so 0.005 becomes one cent.
            money = Math.Round(Math.Abs(money), 2, MidpointRounding.AwayFromZero);
            decimal integer = decimal.Truncate(money);
            int cents = (int)((money - integer) * 100);
            int j = cents / 10, f = cents % 10;

            var sb = new StringBuilder();
            if (integer > 0) sb.Append(IntegerToText(integer, num, section) + yuan);
            // A whole amount ends in the whole marker, and zero gives 零元整 (or 零圓整).
            if (cents == 0) return (integer > 0 ? sb.ToString() : num[0] + yuan) + whole;
            if (j > 0) sb.Append(num[j] + jiao);
            else if (integer > 0) sb.Append(num[0]);  //1001.05 → 壹仟零壹元零伍分
            // With no yuan part nothing comes before the jiao: 0.50 gives 伍角 and 0.05 gives just
            // 伍分.
            if (f > 0) sb.Append(num[f] + fen);
            return sb.ToString();
        }

        private static string ToNumber(decimal number, string[] num, string[] section, string point)
        {
            // The decimal keeps its own scale in its text, so trailing zeros are trimmed. 1234.50
            // gives only 伍 after the point, and 12.00 gives no point at all.
            string text = Math.Abs(number).ToString(CultureInfo.InvariantCulture);
            int dot = text.IndexOf('.');
            string decimals = dot < 0 ? "" : text.Substring(dot + 1).TrimEnd('0');
            decimal integer = decimal.Truncate(Math.Abs(number));

            var sb = new StringBuilder(integer > 0 ? IntegerToText(integer, num, section) : num[0]);
            if (decimals.Length > 0) sb.Append(point);
            foreach (char c in decimals) sb.Append(num[c - '0']);
            return sb.ToString();
        }

        //模板文本：金额按三位小数写出后每一位数字的大写，StringHelper.GetDigitOfNumber(文本, p) 与 (金额, p) 取同一位
        private static string ToTemplate(decimal money, string[] num)
        {
            var sb = new StringBuilder();
            foreach (char c in StringHelper.DigitsOfNumber(money)) sb.Append(num[c - '0']);
            return sb.ToString();
        }

        /// <summary>
        /// 整数部分的读法：每四位一节（万、亿……），节内拾佰仟，中间的连续零只读一个零
        /// </summary>
        private static string IntegerToText(decimal integer, string[] num, string[] section)
        {
            string digits = integer.ToString("0", CultureInfo.InvariantCulture);
            var sb = new StringBuilder();
            bool zero = false, sectionHasDigit = false;
            for (int i = 0; i < digits.Length; i++)
            {
                // pos is the digit's power of ten. Example 10010: 壹 and then 万 at pos 4; the zeros
                // at pos 3 and 2 set zero; 壹拾 at pos 1 gets one 零 before it; the last zero adds
                // nothing. The result is 壹万零壹拾.
                int pos = digits.Length - 1 - i, d = digits[i] - '0';
                if (d == 0)
                {
                    // A zero only records that 零 is owed before the next non-zero digit, so
                    // trailing zeros never print it.
                    zero = sb.Length > 0;
                }
                else
                {
                    if (zero) sb.Append(num[0]);
                    zero = false;
                    // pos % 4 picks the unit within a four-digit section from CHS_UNIT, which both
                    // scripts share.
                    sb.Append(num[d] + CHS_UNIT[pos % 4]);
                    sectionHasDigit = true;
                }
                if (pos % 4 == 0)
                {
                    // A section name is written only if that section had a non-zero digit, so
                    // 100000000 gives 壹亿 without an empty 万.
                    if (sectionHasDigit) sb.Append(section[pos / 4]);
                    sectionHasDigit = false;
                }
            }
            return sb.ToString();
        }
    }
}
