/*
 * Reuses FrmReason2's screen for tb_Reason1 by setting the form text and table name in the
 * constructor.
 */
namespace Avatar
{
    /// <summary>
    /// 收款事由维护（tb_Reason1），界面和操作同 FrmReason2
    /// </summary>
    public class FrmReason1 : FrmReason2
    {
        public FrmReason1()
        {
            myFormText = "收款事由";
            myTableName = "tb_Reason1";
            Name = "frmReason1";
            Text = "收款事由";
        }
    }
}
