/*
 * Numbering state: LoadReceiptNo fills it from the settings row, CreateNewReceiptNo builds
 * NewReceiptNo from it, and GetReceiptNo saves part of it back.
 */
namespace Avatar
{
    /// <summary>
    /// 单据编号设置（tb_ReceiptNo）和最近生成的编号
    /// </summary>
    public static class ReceiptNo
    {
        public static string Prefix = "";
        public static string DateFormat = "yyyyMMdd";
        public static int NumLong = 4;
        public static int CurrNum = 1;
        public static int CurrDay;
        public static bool OverAgain;
        public static string NewReceiptNo = "";
    }
}
