/*
 * Static fields holding the receipt currently being saved, shared by the whole process: header
 * values, the total as a decimal, the total split by digit position, and the amount in words with
 * its per-digit forms.
 */
namespace Avatar
{
    /// <summary>
    /// 正在保存的单据内容，开单、修改和批量开单共用；Id 在批量开单后为逗号分隔的多个 Id
    /// </summary>
    public static class ReceiptMain
    {
        public static string Id, ReceiptNo, ReceiptDate, Payer, Paytype, Reason1, Reason2, Remark, Creator, CreateDate, Payee, Status;
        public static decimal Total;
        public static string Total12, Total11, Total10, Total9, Total8, Total7, Total6, Total5, Total4, Total3, Total2, Total1, Total_1, Total_2, Total_3;
        //大写金额及按位拆分的大写数字，TotalBigTmp 为模板用的大写数字文本
        public static string TotalBig, TotalBigTmp, TotalBig12, TotalBig11, TotalBig10, TotalBig9, TotalBig8, TotalBig7, TotalBig6, TotalBig5, TotalBig4, TotalBig3, TotalBig2, TotalBig1;
        public static string DataLastEditor, DataLastEditTime;
    }
}
