/*
 * Shows the receipts in tb_ReceiptMain that are not flagged as deleted, in a grid that saves its
 * column order and widths whenever the user changes them. Edit hands the selected row's Id to the
 * shared FrmEdit instance. Delete flags every selected row after a confirmation, then reloads the
 * list. Preview and print put the selected Ids into ReceiptMain.Id and the preview flag into
 * ALLHelper before calling ReportHelper.PrintReport. Other forms reach this form through the
 * static Instance and call BindReceiptMain to refresh it.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Avatar
{
    /// <summary>
    /// 开单记录：未删除的单据，最新的在前；修改、删除到回收站、预览和打印
    /// </summary>
    public class FrmList : XtraForm
    {
        /// <summary>
        /// 开单和修改后通过它刷新列表
        /// </summary>
        public static FrmList Instance;

        private FlowLayoutPanel pnlButtons;
        private SimpleButton btnRefresh;
        private SimpleButton btnEdit;
        private SimpleButton btnDelete;
        private SimpleButton btnPreview;
        private SimpleButton btnPrint;
        private DataGridView dgv;

        public FrmList()
        {
            // Each new list form overwrites Instance, so refreshes from other forms, such as
            // FrmReceiptImport after an import, go to the most recently constructed list.
            Instance = this;
            InitializeComponent();
            DgvHelper.InitColumn(dgv, true, true);
            // SaveStyle runs on every column move and every resize, so no separate save step is
            // needed.
            dgv.ColumnDisplayIndexChanged += (sender, e) => DgvHelper.SaveStyle(sender);
            dgv.ColumnWidthChanged += (sender, e) => DgvHelper.SaveStyle(sender);
        }

        private void FrmList_Load(object sender, EventArgs e)
        {
            BindReceiptMain();
            ReceiptHelper.InitTranslate(this);
        }

        /// <summary>
        /// 重新加载未删除的单据
        /// </summary>
        public void BindReceiptMain()
        {
            // Each fragment is padded with spaces so the appended pieces stay separated in the
            // final SQL. Rows flagged IsDeleted = 1 by the delete button never appear here.
            var sb = new StringBuilder();
            sb.Append(" select *              ");
            sb.Append(" from   tb_ReceiptMain ");
            sb.Append(" where  IsDeleted = 0  ");
            sb.Append(" order by Id desc      ");
            DgvHelper.Bind(dgv, sb);
        }

        #region 按钮事件
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            BindReceiptMain();
        }

        /// <summary>
        /// 把当前单据交给开单界面修改，并切换到该标签
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // An empty Id is treated as no selection.
            var id = DgvHelper.GetString(dgv, "Id");
            if (id.Length == 0)
            {
                MT.Error("请先选择要修改的数据");
                return;
            }

            // ReceiptMain.Id is shared state; Print overwrites it with the Ids of all selected
            // rows, so it holds whatever the last edit or print put there.
            ReceiptMain.Id = id;
            //修改按钮的 Tag 保存要修改的单据 Id
            FrmEdit.Instance.btnEdit.Tag = id;
            FrmEdit.Instance.BeginEdit();
            FrmEdit.Instance.ShowReceipt();
        }

        /// <summary>
        /// 选中的单据移到回收站
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Delete acts on every selected row, and the prompt shows that same count.
            if (dgv.SelectedRows.Count == 0)
            {
                MT.Error("请先选择要删除的数据");
                return;
            }
            if (MB.Ask(string.Format("即将把 {0} 张单据移到回收站！\n选【是】继续删除，选【否】取消操作", dgv.SelectedRows.Count)) == false)
            {
                return;
            }

            // Rows are only flagged, not removed, so they stay in the table but drop out of
            // BindReceiptMain's query; the list is reloaded right after the update.
            var sb = new StringBuilder();
            sb.Append(" update tb_ReceiptMain set IsDeleted = 1 ");
            sb.Append(" where Id in (" + ReportHelper.IdParams(DgvHelper.GetIds(dgv)) + ")");
            DBHelper.Update(sb);
            BindReceiptMain();
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            Print(true);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            Print(false);
        }

        private void Print(bool isPreview)
        {
            if (dgv.SelectedRows.Count == 0)
            {
                MT.Error("请先选择要打印的数据");
                return;
            }
            // Unlike edit, which uses one Id, printing passes the whole selection from GetIds.
            ReceiptMain.Id = DgvHelper.GetIds(dgv);
            // PrintReport reads IsPreview as shared state, so it must be set before the call: true
            // for preview, false for print.
            ALLHelper.IsPreview = isPreview;
            ReportHelper.PrintReport();
        }
        #endregion

        private void dgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DgvHelper.RowPostPaint(sender, e);
        }

        /// <summary>
        /// The grid is added before the button panel, and WinForms docks later-added controls
        /// first, so the Top panel takes its 46-pixel strip and the Fill grid takes the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlButtons = new FlowLayoutPanel();
            this.btnRefresh = new SimpleButton();
            this.btnEdit = new SimpleButton();
            this.btnDelete = new SimpleButton();
            this.btnPreview = new SimpleButton();
            this.btnPrint = new SimpleButton();
            this.dgv = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnRefresh);
            this.pnlButtons.Controls.Add(this.btnEdit);
            this.pnlButtons.Controls.Add(this.btnDelete);
            this.pnlButtons.Controls.Add(this.btnPreview);
            this.pnlButtons.Controls.Add(this.btnPrint);
            this.pnlButtons.Dock = DockStyle.Top;
            this.pnlButtons.Height = 46;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Padding = new Padding(4);
            // 
            // 按钮
            // 
            CtrlHelper.InitButton(this.btnRefresh, "btnRefresh", "刷新", this.btnRefresh_Click);
            CtrlHelper.InitButton(this.btnEdit, "btnEdit", "修改", this.btnEdit_Click);
            CtrlHelper.InitButton(this.btnDelete, "btnDelete", "删除", this.btnDelete_Click);
            CtrlHelper.InitButton(this.btnPreview, "btnPreview", "预览", this.btnPreview_Click);
            CtrlHelper.InitButton(this.btnPrint, "btnPrint", "打印", this.btnPrint_Click);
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
            // FrmList
            // 
            this.ClientSize = new Size(1100, 600);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.pnlButtons);
            this.Name = "frmList";
            this.Text = "开单记录";
            this.Load += new EventHandler(this.FrmList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
