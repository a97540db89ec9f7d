/*
 * Reuses FrmReason2's screen for tb_Paytype by setting the form text and table name in the
 * constructor.
 */
namespace Avatar
{
    /// <summary>
    /// 收款方式维护（tb_Paytype），界面和操作同 FrmReason2
    /// </summary>
    public class FrmPaytype : FrmReason2
    {
        public FrmPaytype()
        {
            myFormText = "收款方式";
            myTableName = "tb_Paytype";
            Name = "frmPaytype";
            Text = "收款方式";
        }
    }
}
