/*
 * Lists tb_Template rows in a grid; clicking a row loads its Id, title and content into the
 * editors. The buttons then insert a new template, update or mark as default the clicked one, or
 * delete the grid's selected rows. After any successful write, AfterChange rebinds the list, which
 * clears the remembered Id. It then rebuilds the template menus in any open FrmEdit or
 * FrmBatchCreate. IsDefault is stored as the text 'True' or 'False' and shown as 是 or blank.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Avatar
{
    /// <summary>
    /// 模板管理：模板的增加、修改、删除和设为默认。模板内容每行“字段 X Y”（毫米）
    /// </summary>
    public class FrmTemplate : XtraForm
    {
        private Panel pnlEdit;
        private LabelControl lblTitle;
        private TextEdit txtTitle;
        private LabelControl lblContent;
        private TextEdit txtContent;
        private FlowLayoutPanel pnlButtons;
        private SimpleButton btnAdd;
        private SimpleButton btnEdit;
        private SimpleButton btnDelete;
        private SimpleButton btnDefault;
        private DataGridView dgv;

        //当前选中的模板 Id
        private string templateId = "";

        public FrmTemplate()
        {
            InitializeComponent();
        }

        private void FrmTemplate_Load(object sender, EventArgs e)
        {
            BindTemplate();
            ReceiptHelper.InitTranslate(this);
        }

        private void BindTemplate()
        {
            var sb = new StringBuilder();
            sb.Append(" select Id, Title, Content,                                  ");
            // Only the exact text 'True' shows as 是; any other stored value shows blank.
            sb.Append("        case when IsDefault = 'True' then '是' else '' end as IsDefault ");
            sb.Append(" from   tb_Template                                          ");
            sb.Append(" order by Title                                              ");
            DgvHelper.Bind(dgv, sb);
            templateId = "";
        }

        /// <summary>
        /// 模板有变化后重建开单和批量开单的模板菜单
        /// </summary>
        private void AfterChange()
        {
            BindTemplate();
            if (FrmEdit.Instance != null && !FrmEdit.Instance.IsDisposed) FrmEdit.Instance.InitPopupTemplate();
            if (FrmBatchCreate.Instance != null && !FrmBatchCreate.Instance.IsDisposed) FrmBatchCreate.Instance.InitPopupTemplate();
        }

        /// <summary>
        /// Validates only the title, so the content may be empty. On failure it shows the message,
        /// focuses the title box and returns false.
        /// </summary>
        private bool GetContent()
        {
            if (txtTitle.Text.Trim().Length == 0)
            {
                MT.Error("请填写模板名称");
                txtTitle.Focus();
                return false;
            }
            return true;
        }

        #region 按钮事件
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!GetContent()) return;
            var sb = new StringBuilder();
            sb.Append(" insert into tb_Template (Id, Title, IsDefault, Content) values (");
            // New templates always start as not default. The Id is the helper's value converted to
            // a 64-bit integer, the same form that edit and set-as-default produce from
            // templateId.
            sb.Append(DBHelper.Param(Convert.ToInt64(GuidHelper.NewGuid(true))) + ", ");
            sb.Append(DBHelper.Param(txtTitle.Text.Trim()) + ", 'False', ");
            sb.Append(DBHelper.Param(txtContent.Text) + ")");
            if (DBHelper.Insert(sb)) AfterChange();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (templateId.Length == 0)
            {
                MT.Error("请先选择要修改的模板");
                return;
            }
            // The title check comes after the selection check, so with nothing chosen only the
            // selection message appears.
            if (!GetContent()) return;
            var sb = new StringBuilder();
            sb.Append(" update tb_Template set ");
            sb.Append(" Title   = " + DBHelper.Param(txtTitle.Text.Trim()) + ", ");
            // The content is stored untrimmed, which keeps its line layout intact.
            sb.Append(" Content = " + DBHelper.Param(txtContent.Text));
            sb.Append(" where Id = " + DBHelper.Param(Convert.ToInt64(templateId)));
            if (DBHelper.Update(sb)) AfterChange();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Delete works on the grid's selected rows rather than templateId, so several
            // templates can be removed in one go.
            if (dgv.SelectedRows.Count == 0)
            {
                MT.Error("请先选择要删除的模板");
                return;
            }
            if (MB.Ask(string.Format("即将删除 {0} 个模板！\n选【是】继续删除，选【否】取消操作", dgv.SelectedRows.Count)) == false)
            {
                return;
            }
            var sb = new StringBuilder();
            sb.Append(" delete from tb_Template where Id in (" + ReportHelper.IdParams(DgvHelper.GetIds(dgv)) + ")");
            if (DBHelper.Update(sb)) AfterChange();
        }

        /// <summary>
        /// 当前模板设为默认，其它模板取消默认
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            if (templateId.Length == 0)
            {
                MT.Error("请先选择要设为默认的模板");
                return;
            }
            var sb = new StringBuilder();
            // Order matters: clearing every row first and then marking one leaves only the chosen
            // template 'True'. In the reverse order, the clear would undo the mark.
            sb.Append(" update tb_Template set IsDefault = 'False';");
            sb.Append(" update tb_Template set IsDefault = 'True' where Id = " + DBHelper.Param(Convert.ToInt64(templateId)) + ";");
            if (DBHelper.Update(sb)) AfterChange();
        }
        #endregion

        /// <summary>
        /// 点击一行，模板名称和内容显示到编辑框
        /// </summary>
        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            templateId = DgvHelper.GetString(dgv, e.RowIndex, "Id");
            txtTitle.Text = DgvHelper.GetString(dgv, e.RowIndex, "Title");
            // CRLF is first collapsed to LF so the second Replace does not double it, then every
            // LF becomes CRLF for the multiline box. For example, "a\nb\r\nc" becomes
            // "a\r\nb\r\nc".
            txtContent.Text = DgvHelper.GetString(dgv, e.RowIndex, "Content").Replace("\r\n", "\n").Replace("\n", "\r\n");
        }

        private void dgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DgvHelper.RowPostPaint(sender, e);
        }

        private void InitializeComponent()
        {
            this.pnlEdit = new Panel();
            this.lblTitle = new LabelControl();
            this.txtTitle = new TextEdit();
            this.lblContent = new LabelControl();
            this.txtContent = new TextEdit();
            this.pnlButtons = new FlowLayoutPanel();
            this.btnAdd = new SimpleButton();
            this.btnEdit = new SimpleButton();
            this.btnDelete = new SimpleButton();
            this.btnDefault = new SimpleButton();
            this.dgv = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.pnlEdit.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlEdit
            // 
            this.pnlEdit.Controls.Add(this.txtContent);
            this.pnlEdit.Controls.Add(this.lblContent);
            this.pnlEdit.Controls.Add(this.txtTitle);
            this.pnlEdit.Controls.Add(this.lblTitle);
            this.pnlEdit.Controls.Add(this.pnlButtons);
            this.pnlEdit.Dock = DockStyle.Left;
            this.pnlEdit.Name = "pnlEdit";
            this.pnlEdit.Padding = new Padding(8);
            this.pnlEdit.Width = 420;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new Point(8, 60);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "模板名称";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new Point(8, 84);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Width = 400;
            // 
            // lblContent
            // 
            this.lblContent.Location = new Point(8, 116);
            this.lblContent.Name = "lblContent";
            this.lblContent.Text = "模板内容（每行：字段 X Y，单位毫米）";
            // 
            // txtContent
            // 
            this.txtContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.txtContent.Location = new Point(8, 140);
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.ScrollBars = ScrollBars.Vertical;
            this.txtContent.Size = new Size(400, 450);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnAdd);
            this.pnlButtons.Controls.Add(this.btnEdit);
            this.pnlButtons.Controls.Add(this.btnDelete);
            this.pnlButtons.Controls.Add(this.btnDefault);
            this.pnlButtons.Dock = DockStyle.Top;
            this.pnlButtons.Height = 46;
            this.pnlButtons.Name = "pnlButtons";
            // 
            // 按钮
            // 
            CtrlHelper.InitButton(this.btnAdd, "btnAdd", "增加", this.btnAdd_Click);
            CtrlHelper.InitButton(this.btnEdit, "btnEdit", "修改", this.btnEdit_Click);
            CtrlHelper.InitButton(this.btnDelete, "btnDelete", "删除", this.btnDelete_Click);
            CtrlHelper.InitButton(this.btnDefault, "btnDefault", "设为默认", this.btnDefault_Click);
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AutoGenerateColumns = false;
            this.dgv.BorderStyle = BorderStyle.None;
            this.dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Columns.Add(NewColumn("Id", "Id", 60, false));
            this.dgv.Columns.Add(NewColumn("Title", "模板名称", 200, true));
            this.dgv.Columns.Add(NewColumn("IsDefault", "默认", 60, true));
            this.dgv.Columns.Add(NewColumn("Content", "模板内容", 300, false));
            this.dgv.Dock = DockStyle.Fill;
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowHeadersWidth = 60;
            this.dgv.RowTemplate.Height = 27;
            this.dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv.CellClick += new DataGridViewCellEventHandler(this.dgv_CellClick);
            this.dgv.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dgv_RowPostPaint);
            // 
            // FrmTemplate
            // 
            this.ClientSize = new Size(1000, 600);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.pnlEdit);
            this.Name = "frmTemplate";
            this.Text = "模板管理";
            this.Load += new EventHandler(this.FrmTemplate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.pnlEdit.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Name and DataPropertyName are the same, so each column's name is also the data field it
        /// shows. With AutoGenerateColumns off, only these four columns exist. The hidden Id and
        /// Content columns still hold values that dgv_CellClick reads.
        /// </summary>
        private static DataGridViewColumn NewColumn(string name, string caption, int width, bool visible)
        {
            var col = new DataGridViewTextBoxColumn();
            col.Name = name;
            col.DataPropertyName = name;
            col.HeaderText = caption;
            col.Width = width;
            col.Visible = visible;
            return col;
        }
    }
}
