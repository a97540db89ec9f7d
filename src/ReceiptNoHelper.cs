/*
 * Builds receipt numbers from a prefix, today's date in the configured format and a zero-padded
 * counter. GetReceiptNo calls the steps in a fixed order. LoadReceiptNo reads settings row 1 into
 * the static ReceiptNo and restarts the counter on a new day. CreateNewReceiptNo builds a
 * candidate, and ExistsReceiptNo checks it against stored receipts. The counter advances until a
 * free number turns up. Only NumLong, CurrNum and CurrDay are written back; Prefix, DateFormat and
 * OverAgain are only read.
 */
using System;
using System.Data;
using System.Text;

namespace Avatar
{
    /// <summary>
    /// 单据编号：前缀 + 日期 + 按位数补零的流水号，设置保存在 tb_ReceiptNo（Id 为 1 的一行）
    /// </summary>
    public static class ReceiptNoHelper
    {
        /// <summary>
        /// 取下一个可用的单据编号：新的一天且设置了重新计数时从 1 开始，跳过已使用的编号，并记下停在哪个号
        /// </summary>
        public static string GetReceiptNo()
        {
            LoadReceiptNo();
            CreateNewReceiptNo();
            // Each taken number bumps the counter and rebuilds the candidate; with 4 digits, if
            // 0001 and 0002 exist, the loop stops at 0003.
            while (ExistsReceiptNo(ReceiptNo.NewReceiptNo))
            {
                ReceiptNo.CurrNum++;
                CreateNewReceiptNo();
            }

            var sb = new StringBuilder();
            sb.Append(" update tb_ReceiptNo set ");
            sb.Append(" NumLong = " + DBHelper.Param(ReceiptNo.NumLong) + ",");
            // The stored CurrNum is the number just handed out, not the next one. The next call
            // rebuilds it and moves past it only if a receipt with that number exists by then.
            sb.Append(" CurrNum = " + DBHelper.Param(ReceiptNo.CurrNum) + ",");
            sb.Append(" CurrDay = " + DBHelper.Param(ReceiptNo.CurrDay));
            sb.Append(" where Id = 1 ");
            DBHelper.Update(sb);
            return ReceiptNo.NewReceiptNo;
        }

        /// <summary>
        /// 由当前设置生成编号到 ReceiptNo.NewReceiptNo；流水号超出位数时位数随之加长
        /// </summary>
        public static void CreateNewReceiptNo()
        {
            string num = ReceiptNo.CurrNum.ToString();
            // The width only grows. With NumLong 4, counter 10000 raises it to 5, and GetReceiptNo
            // then saves the wider width for later numbers.
            if (num.Length > ReceiptNo.NumLong) ReceiptNo.NumLong = num.Length;
            // An empty DateFormat leaves the date out, so the number is just prefix plus counter.
            string date = string.IsNullOrEmpty(ReceiptNo.DateFormat) ? "" : DateTime.Now.ToString(ReceiptNo.DateFormat);
            ReceiptNo.NewReceiptNo = ReceiptNo.Prefix + date + num.PadLeft(ReceiptNo.NumLong, '0');
        }

        /// <summary>
        /// 编号是否已被单据使用（含回收站中的单据）
        /// </summary>
        public static bool ExistsReceiptNo(string receiptNo)
        {
            var sb = new StringBuilder();
            sb.Append(" select count(*) from tb_ReceiptMain where ReceiptNo = " + DBHelper.Param(receiptNo));
            using (var dt = DBHelper.GetDataTable(sb))
            {
                // count(*) always returns one row, so Rows[0] is present; any positive count means
                // the number is taken.
                return Convert.ToInt32(dt.Rows[0][0]) > 0;
            }
        }

        /// <summary>
        /// 读取编号设置（schema.sql 建库时写入默认值：无前缀、yyyyMMdd、4 位）并换到今天：
        /// 每天重新编号且今天还没有编过号时流水号从 1 开始
        /// </summary>
        public static void LoadReceiptNo()
        {
            using (var dt = DBHelper.GetDataTable(new StringBuilder(" select * from tb_ReceiptNo where Id = 1 ")))
            {
                DataRow row = dt.Rows[0];
                ReceiptNo.Prefix = row["Prefix"].ToString();
                ReceiptNo.DateFormat = row["DateFormat"].ToString();
                ReceiptNo.NumLong = ToInt(row["NumLong"], 4);
                ReceiptNo.CurrNum = ToInt(row["CurrNum"], 1);
                ReceiptNo.CurrDay = ToInt(row["CurrDay"], 0);
                string over = row["OverAgain"].ToString();
                // Only "1" or "True" in any letter case counts as set; any other text, including
                // an empty value, means the counter never restarts.
                ReceiptNo.OverAgain = over == "1" || over.Equals("True", StringComparison.OrdinalIgnoreCase);
            }
            // The day is kept as an integer in yyyyMMdd form, so a later day always compares
            // larger.
            int today = Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd"));
            // A stored day before today restarts at 1 only with OverAgain; without it the counter
            // keeps running across days.
            if (ReceiptNo.OverAgain && ReceiptNo.CurrDay < today) ReceiptNo.CurrNum = 1;
            ReceiptNo.CurrDay = today;
        }

        private static int ToInt(object value, int defValue)
        {
            int result;
            // A DBNull column becomes an empty string, fails TryParse and gives defValue.
            return int.TryParse(value.ToString(), out result) ? result : defValue;
        }
    }
}
