/*
 * Reuses FrmReason2 unchanged, pointing it at the tb_Remark table and setting the captions to 备注.
 */
namespace Avatar
{
    /// <summary>
    /// 备注维护（tb_Remark），界面和操作同 FrmReason2
    /// </summary>
    public class FrmRemark : FrmReason2
    {
        public FrmRemark()
        {
            myFormText = "备注";
            myTableName = "tb_Remark";
            Name = "frmRemark";
            Text = "备注";
        }
    }
}
