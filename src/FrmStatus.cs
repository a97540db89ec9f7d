/*
 * Reuses FrmReason2 unchanged, pointing it at the tb_Status table and setting the captions to
 * 单据状态.
 */
namespace Avatar
{
    /// <summary>
    /// 单据状态维护（tb_Status），界面和操作同 FrmReason2
    /// </summary>
    public class FrmStatus : FrmReason2
    {
        public FrmStatus()
        {
            myFormText = "单据状态";
            myTableName = "tb_Status";
            Name = "frmStatus";
            Text = "单据状态";
        }
    }
}
