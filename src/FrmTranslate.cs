/*
 * Maintains tb_Translate rows that map a source caption to a target caption. Load adds three bound
 * columns, then BindTranslate fills the grid and resets the editors and selectedId; a cell click
 * loads one row back into the editors. Add and edit guard their SQL with not exists so that no two
 * rows share a Source. Delete removes all selected rows. Results go to lblMsg, except a missing
 * selection, which goes through MT.Error.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Avatar
{
    /// <summary>
    /// 数据字典：界面文字 原名称 → 新名称（tb_Translate），各窗体再次打开时按它替换
    /// </summary>
    public class FrmTranslate : XtraForm
    {
        private Panel pnlEdit;
        private LabelControl lblSource;
        private LabelControl lblTarget;
        private TextEdit txtSource;
        private TextEdit txtTarget;
        private SimpleButton btnAdd;
        private SimpleButton btnEdit;
        private SimpleButton btnDelete;
        private LabelControl lblMsg;
        private DataGridView dgv;
        /// <summary>
        /// Id of the row last clicked. It is emptied on every rebind, so edit is refused until a
        /// row is clicked again.
        /// </summary>
        private string selectedId = "";

        public FrmTranslate()
        {
            InitializeComponent();
        }

        private void FrmTranslate_Load(object sender, EventArgs e)
        {
            // The columns are added here rather than generated, and they must exist before the
            // first bind so the grid shows only hidden Id, Source and Target.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Add(new DataGridViewTextBoxColumn { Name = "Id", DataPropertyName = "Id", Visible = false });
            dgv.Columns.Add(new DataGridViewTextBoxColumn { Name = "Source", DataPropertyName = "Source", HeaderText = "原名称", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            dgv.Columns.Add(new DataGridViewTextBoxColumn { Name = "Target", DataPropertyName = "Target", HeaderText = "新名称", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            BindTranslate();
            ReceiptHelper.InitTranslate(this);
        }

        private void BindTranslate()
        {
            dgv.DataSource = DBHelper.GetDataTable(new StringBuilder(" select Id, Source, Target from tb_Translate order by Id "));
            selectedId = "";
            txtSource.Text = "";
            txtTarget.Text = "";
        }

        /// <summary>
        /// 原名称和新名称都要填写
        /// </summary>
        private bool CheckInput()
        {
            // The trimmed text is written back into the boxes, so what is saved is exactly what
            // the user then sees.
            txtSource.Text = txtSource.Text.Trim();
            txtTarget.Text = txtTarget.Text.Trim();
            // Both values must be non-empty after trimming; for example, a source of only spaces
            // fails whatever the target is.
            if (txtSource.Text.Length > 0 && txtTarget.Text.Length > 0) return true;
            lblMsg.Text = "请填写原名称和新名称";
            return false;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!CheckInput()) return;
            string source = DBHelper.Param(txtSource.Text);
            var sb = new StringBuilder();
            sb.Append(" insert into tb_Translate (Id, Source, Target) ");
            // The select with where not exists inserts no row when the same Source is already
            // present. The else message treats that outcome together with a failed write.
            sb.Append(" select " + DBHelper.Param(GuidHelper.NewGuid(true)) + ", " + source + ", " + DBHelper.Param(txtTarget.Text));
            sb.Append(" where not exists (select 1 from tb_Translate where Source = " + source + ")");
            if (DBHelper.Insert(sb))
            {
                BindTranslate();
                lblMsg.Text = "增加成功";
            }
            else
            {
                lblMsg.Text = "增加失败或记录已存在";
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (selectedId.Length == 0)
            {
                MT.Error("请先选择要修改的数据");
                return;
            }
            if (!CheckInput()) return;
            // Each value goes through DBHelper.Param once, and the result is reused in the set
            // clause and in the duplicate check.
            string source = DBHelper.Param(txtSource.Text), id = DBHelper.Param(selectedId);
            var sb = new StringBuilder();
            sb.Append(" update tb_Translate set Source = " + source + ", Target = " + DBHelper.Param(txtTarget.Text));
            sb.Append(" where Id = " + id);
            // Renaming to a Source held by another row updates nothing. The Id <> own id exclusion
            // lets a row keep its own Source while only its Target changes.
            sb.Append(" and not exists (select 1 from tb_Translate where Source = " + source + " and Id <> " + id + ")");
            if (DBHelper.Update(sb))
            {
                BindTranslate();
                lblMsg.Text = "修改成功";
            }
            else
            {
                lblMsg.Text = "修改失败或记录已存在";
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgv.SelectedRows.Count == 0)
            {
                MT.Error("请先选择要删除的数据");
                return;
            }
            if (MB.Ask(string.Format("即将删除 {0} 条数据！\n选【是】继续删除，选【否】取消操作", dgv.SelectedRows.Count)) == false) return;

            // Deletes by the Ids of the grid's selected rows, not by selectedId, so with
            // MultiSelect on several rows go at once.
            string ids = ReportHelper.IdParams(DgvHelper.GetIds(dgv));
            // On failure nothing is rebound and lblMsg keeps its previous text.
            if (DBHelper.Update(new StringBuilder(" delete from tb_Translate where Id in (" + ids + ")")))
            {
                BindTranslate();
                lblMsg.Text = "删除成功";
            }
        }

        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            selectedId = DgvHelper.GetString(dgv, e.RowIndex, "Id");
            txtSource.Text = DgvHelper.GetString(dgv, e.RowIndex, "Source");
            txtTarget.Text = DgvHelper.GetString(dgv, e.RowIndex, "Target");
        }

        private void dgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clears the grid's default first-row selection after each bind. Delete then needs an
            // explicit choice, and the grid matches the emptied editors.
            dgv.ClearSelection();
        }

        private void dgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DgvHelper.RowPostPaint(sender, e);
        }

        private void InitializeComponent()
        {
            this.pnlEdit = new Panel();
            this.lblSource = new LabelControl();
            this.lblTarget = new LabelControl();
            this.txtSource = new TextEdit();
            this.txtTarget = new TextEdit();
            this.btnAdd = new SimpleButton();
            this.btnEdit = new SimpleButton();
            this.btnDelete = new SimpleButton();
            this.lblMsg = new LabelControl();
            this.dgv = new DataGridView();
            this.pnlEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlEdit
            // 
            this.pnlEdit.Controls.AddRange(new Control[] { this.lblSource, this.txtSource, this.lblTarget, this.txtTarget,
                this.btnAdd, this.btnEdit, this.btnDelete, this.lblMsg });
            this.pnlEdit.Dock = DockStyle.Top;
            this.pnlEdit.Height = 80;
            this.pnlEdit.Name = "pnlEdit";
            // 
            // lblSource / txtSource / lblTarget / txtTarget
            // 
            this.lblSource.Location = new Point(12, 15);
            this.lblSource.Name = "lblSource";
            this.lblSource.Text = "原名称";
            this.txtSource.Location = new Point(70, 12);
            this.txtSource.Name = "txtSource";
            this.txtSource.Size = new Size(160, 24);
            this.lblTarget.Location = new Point(245, 15);
            this.lblTarget.Name = "lblTarget";
            this.lblTarget.Text = "新名称";
            this.txtTarget.Location = new Point(303, 12);
            this.txtTarget.Name = "txtTarget";
            this.txtTarget.Size = new Size(160, 24);
            // 
            // btnAdd / btnEdit / btnDelete
            // 
            this.btnAdd.Location = new Point(12, 44);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(80, 28);
            this.btnAdd.Text = "增加";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnEdit.Location = new Point(100, 44);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(80, 28);
            this.btnEdit.Text = "修改";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnDelete.Location = new Point(188, 44);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(80, 28);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.ForeColor = Color.Red;
            this.lblMsg.Location = new Point(280, 50);
            this.lblMsg.Name = "lblMsg";
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.BorderStyle = BorderStyle.None;
            this.dgv.Dock = DockStyle.Fill;
            this.dgv.MultiSelect = true;
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowHeadersWidth = 60;
            this.dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv.CellClick += new DataGridViewCellEventHandler(this.dgv_CellClick);
            this.dgv.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgv_DataBindingComplete);
            this.dgv.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dgv_RowPostPaint);
            // 
            // FrmTranslate
            // 
            this.ClientSize = new Size(636, 501);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.pnlEdit);
            this.Name = "frmTranslate";
            this.Text = "数据字典";
            this.Load += new EventHandler(this.FrmTranslate_Load);
            this.pnlEdit.ResumeLayout(false);
            this.pnlEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
