/*
 * Recycle bin for receipts: lists tb_ReceiptMain rows with IsDeleted = 1, newest Id first, in a
 * read-only multi-select grid. Restore sets IsDeleted back to 0, and permanent delete removes the
 * rows. Both then reload this grid and, when it is open, the list form's grid, so the two stay in
 * step.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Avatar
{
    /// <summary>
    /// 单据回收站：已删除的单据，恢复或彻底删除
    /// </summary>
    public class FrmDeleted : XtraForm
    {
        private FlowLayoutPanel pnlButtons;
        private SimpleButton btnRefresh;
        private SimpleButton btnRestore;
        private SimpleButton btnDelete;
        private DataGridView dgv;

        public FrmDeleted()
        {
            InitializeComponent();
            // InitializeComponent must run first so that the grid is on this form and named, which
            // gives LoadStyle and SaveStyle the section frmDeleted.dgv.
            DgvHelper.InitColumn(dgv, true, true);
            dgv.ColumnDisplayIndexChanged += (sender, e) => DgvHelper.SaveStyle(sender);
            dgv.ColumnWidthChanged += (sender, e) => DgvHelper.SaveStyle(sender);
        }

        private void FrmDeleted_Load(object sender, EventArgs e)
        {
            // Bind keeps the columns from InitColumn, so select * fills them by field name and
            // other fields stay hidden.
            BindDeleted();
            ReceiptHelper.InitTranslate(this);
        }

        private void BindDeleted()
        {
            var sb = new StringBuilder();
            sb.Append(" select *              ");
            sb.Append(" from   tb_ReceiptMain ");
            sb.Append(" where  IsDeleted = 1  ");
            sb.Append(" order by Id desc      ");
            DgvHelper.Bind(dgv, sb);
        }

        /// <summary>
        /// 回收站和开单记录都重新加载
        /// </summary>
        private void RefreshAll()
        {
            BindDeleted();
            if (FrmList.Instance != null && !FrmList.Instance.IsDisposed) FrmList.Instance.BindReceiptMain();
        }

        #region 按钮事件
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            BindDeleted();
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            if (dgv.SelectedRows.Count == 0)
            {
                MT.Error("请先选择要恢复的数据");
                return;
            }
            var sb = new StringBuilder();
            sb.Append(" update tb_ReceiptMain set IsDeleted = 0 ");
            // GetIds gives the selected Ids in row order, comma-separated; they pass through
            // ReportHelper.IdParams before going into the in (...) list.
            sb.Append(" where Id in (" + ReportHelper.IdParams(DgvHelper.GetIds(dgv)) + ")");
            // The result is not checked; the grids are reloaded either way.
            DBHelper.Update(sb);
            RefreshAll();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgv.SelectedRows.Count == 0)
            {
                MT.Error("请先选择要删除的数据");
                return;
            }
            // Continues only when the answer is not false; the count shown is the number of
            // selected rows.
            if (MB.Ask(string.Format("即将彻底删除 {0} 张单据，删除后不能恢复！\n选【是】继续删除，选【否】取消操作", dgv.SelectedRows.Count)) == false)
            {
                return;
            }
            var sb = new StringBuilder();
            sb.Append(" delete from tb_ReceiptMain ");
            // IsDeleted = 1 limits the delete to recycled rows, even if a listed Id belongs to a
            // live receipt.
            sb.Append(" where IsDeleted = 1 and Id in (" + ReportHelper.IdParams(DgvHelper.GetIds(dgv)) + ")");
            DBHelper.Update(sb);
            RefreshAll();
        }
        #endregion

        private void dgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DgvHelper.RowPostPaint(sender, e);
        }

        /// <summary>
        /// The Fill grid is added before the Top button panel, so the panel takes its strip first
        /// and the grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlButtons = new FlowLayoutPanel();
            this.btnRefresh = new SimpleButton();
            this.btnRestore = new SimpleButton();
            this.btnDelete = new SimpleButton();
            this.dgv = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnRefresh);
            this.pnlButtons.Controls.Add(this.btnRestore);
            this.pnlButtons.Controls.Add(this.btnDelete);
            this.pnlButtons.Dock = DockStyle.Top;
            this.pnlButtons.Height = 46;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Padding = new Padding(4);
            // 
            // 按钮
            // 
            CtrlHelper.InitButton(this.btnRefresh, "btnRefresh", "刷新", this.btnRefresh_Click, 110);
            CtrlHelper.InitButton(this.btnRestore, "btnRestore", "恢复", this.btnRestore_Click, 110);
            CtrlHelper.InitButton(this.btnDelete, "btnDelete", "彻底删除", this.btnDelete_Click, 110);
            // 
            // dgv
            // 
            this.dgv.BorderStyle = BorderStyle.None;
            this.dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Dock = DockStyle.Fill;
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersWidth = 60;
            this.dgv.RowTemplate.Height = 27;
            this.dgv.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dgv_RowPostPaint);
            // 
            // FrmDeleted
            // 
            this.ClientSize = new Size(1100, 600);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.pnlButtons);
            this.Name = "frmDeleted";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "单据回收站";
            this.Load += new EventHandler(this.FrmDeleted_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
