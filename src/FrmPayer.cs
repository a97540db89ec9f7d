/*
 * Reuses FrmReason2's screen for tb_Payer by setting the form text and table name in the
 * constructor.
 */
namespace Avatar
{
    /// <summary>
    /// 交款单位维护（tb_Payer），界面和操作同 FrmReason2
    /// </summary>
    public class FrmPayer : FrmReason2
    {
        public FrmPayer()
        {
            myFormText = "交款单位";
            myTableName = "tb_Payer";
            Name = "frmPayer";
            Text = "交款单位";
        }
    }
}
