/*
 * A DevExpress WinForms form for keeping one text column of a base-data table: it lists the rows
 * in a grid and adds, edits or deletes them. Each handler that touches data first calls
 * SetMyTableName, which writes myTableName into the shared BaseData.TableName, so the
 * ReceiptHelper calls that follow work on this table. Clicking a grid cell copies that row's Id
 * into BaseData.Id and its Content into the text box, and enables Edit. Edit and delete then act
 * on BaseData.Id. After a successful write the grid is rebound, the text box is cleared and
 * RefreshBase(null) is called.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace Avatar
{
    public class FrmReason2 : XtraForm
    {
        private LayoutControl layoutControl1;
        private DataGridView dgv;
        private LabelControl lblMsg;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem7;
        private SimpleButton btnAdd;
        private SimpleButton btnEdit;
        private SimpleButton btnClean;
        private SimpleButton btnDelete;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private SimpleButton btnRefresh;
        private LayoutControlItem layoutControlItem8;
        private SimpleButton btnSelect;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlGroup layoutControlGroup2;
        private TextEdit txtContent;
        private LayoutControlItem itemContent;
        private IContainer components = null;

        /// <summary>
        /// Caption of the content field and the name used in the empty-input message. Load
        /// overwrites it with itemContent.Text after InitTranslate, so the message follows the
        /// translated caption.
        /// </summary>
        protected string myFormText = "其它说明";
        protected string myTableName = "tb_Reason2";

        public FrmReason2()
        {
            InitializeComponent();
        }

        private void FrmBaseData_Load(object sender, EventArgs e)
        {
            CtrlHelper.SetLayoutControl(layoutControl1);
            // Must run before InitBaseColumn and BindBase so the first binding reads this form's
            // table.
            SetMyTableName();
            ReceiptHelper.InitBaseColumn(dgv);
            ReceiptHelper.BindBase(dgv);
            ReceiptHelper.InitTranslate(this);
            myFormText = itemContent.Text;
        }

        /// <summary>
        /// Re-applied at the start of each action, because BaseData is shared and its TableName may
        /// have been changed since this form loaded.
        /// </summary>
        private void SetMyTableName()
        {
            itemContent.Text = myFormText;
            BaseData.TableName = myTableName;
        }

        private void BeginEdit()
        {
            // Edit is enabled only by a grid cell click. It starts disabled in InitializeComponent
            // and is disabled again after a successful edit or delete.
            btnEdit.Enabled = true;
        }

        private void EndEdit()
        {
            btnEdit.Enabled = false;
        }

        /// <summary>
        /// Shared by add and edit. Restart zeroes it, so each message reports only the current
        /// operation.
        /// </summary>
        Stopwatch stopwatch = new Stopwatch();
        private void btnAdd_Click(object sender, EventArgs e)
        {
            SetMyTableName();
            if (ReceiptHelper.GetBaseContent(txtContent) == false)
            {
                lblMsg.Text = "请填写" + myFormText;
                return;
            }

            stopwatch.Restart();
            // On success the time also covers the rebind, the clearing of the text box and the
            // refresh, because Stop comes after them.
            if (DBHelper.Insert(ReceiptHelper.AddBase()))
            {
                ReceiptHelper.BindBase(dgv);
                ReceiptHelper.CleanBaseContent(txtContent);
                ReceiptHelper.RefreshBase(null);
                stopwatch.Stop();
                lblMsg.Text = "增加成功，耗时 " + DateHelper.FormatTime(stopwatch);
            }
            else
            {
                stopwatch.Stop();
                lblMsg.Text = "增加失败或记录已存在，耗时 " + DateHelper.FormatTime(stopwatch);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            SetMyTableName();
            if (BaseData.Id.Length == 0)
            {
                MT.Error("请先选择要修改的数据");
                return;
            }

            if (ReceiptHelper.GetBaseContent(txtContent) == false)
            {
                // Unlike add, no message is set when the content is empty.
                return;
            }

            stopwatch.Restart();
            if (ReceiptHelper.EditBase())
            {
                ReceiptHelper.BindBase(dgv);
                ReceiptHelper.CleanBaseContent(txtContent);
                ReceiptHelper.RefreshBase(null);
                EndEdit();
                stopwatch.Stop();
                lblMsg.Text = "修改成功，耗时 " + DateHelper.FormatTime(stopwatch);
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            DgvHelper.InitSelectButton(btnSelect, dgv);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            SetMyTableName();
            if (dgv.SelectedRows.Count == 0)
            {
                MT.Error("请先选择要删除的数据");
                return;
            }

            // The prompt shows the number of selected rows. A false result leaves everything
            // unchanged.
            if (MB.Ask(string.Format("即将删除 {0} 条数据！\n选【是】继续删除，选【否】取消操作", dgv.SelectedRows.Count)) == false)
            {
                return;
            }

            // Replaces the single Id taken from the last cell click with the ids of every selected
            // row.
            BaseData.Id = DgvHelper.GetIds(dgv);
            if (ReceiptHelper.DeleteBase())
            {
                lblMsg.Text = "删除成功";
                EndEdit();
                ReceiptHelper.BindBase(dgv);
                ReceiptHelper.CleanBaseContent(txtContent);
                ReceiptHelper.RefreshBase(null);
            }
        }

        private void btnClean_Click(object sender, EventArgs e)
        {
            ReceiptHelper.CleanBaseContent(txtContent);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            SetMyTableName();
            // Only rebinds the grid; the text box and BaseData.Id are left as they are.
            ReceiptHelper.BindBase(dgv);
        }

        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            BeginEdit();
            BaseData.Id = DgvHelper.GetString(dgv, "Id");
            txtContent.Text = DgvHelper.GetString(dgv, "Content");
        }

        private void dgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DgvHelper.RowPostPaint(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the text box, message label and six fixed 101×41 button cells in the "编辑操作" group
        /// above the grid. It starts Edit disabled and wires Load to FrmBaseData_Load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmReason2));
            this.layoutControl1 = new LayoutControl();
            this.txtContent = new TextEdit();
            this.btnSelect = new SimpleButton();
            this.btnRefresh = new SimpleButton();
            this.btnAdd = new SimpleButton();
            this.btnEdit = new SimpleButton();
            this.btnClean = new SimpleButton();
            this.btnDelete = new SimpleButton();
            this.dgv = new DataGridView();
            this.lblMsg = new LabelControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem7 = new LayoutControlItem();
            this.layoutControlGroup2 = new LayoutControlGroup();
            this.itemContent = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem9 = new LayoutControlItem();
            this.layoutControlItem8 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.txtContent.Properties)).BeginInit();
            ((ISupportInitialize)(this.dgv)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((ISupportInitialize)(this.itemContent)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.txtContent);
            this.layoutControl1.Controls.Add(this.btnSelect);
            this.layoutControl1.Controls.Add(this.btnRefresh);
            this.layoutControl1.Controls.Add(this.btnAdd);
            this.layoutControl1.Controls.Add(this.btnEdit);
            this.layoutControl1.Controls.Add(this.btnClean);
            this.layoutControl1.Controls.Add(this.btnDelete);
            this.layoutControl1.Controls.Add(this.dgv);
            this.layoutControl1.Controls.Add(this.lblMsg);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Margin = new Padding(3, 2, 3, 2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(341, 465, 812, 500);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(636, 501);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // txtContent
            // 
            this.txtContent.Location = new Point(89, 51);
            this.txtContent.Name = "txtContent";
            this.txtContent.Size = new Size(535, 24);
            this.txtContent.StyleController = this.layoutControl1;
            this.txtContent.TabIndex = 23;
            // 
            // btnSelect
            // 
            this.btnSelect.ImageOptions.Image = ((Image)(resources.GetObject("btnSelect.ImageOptions.Image")));
            this.btnSelect.Location = new Point(127, 109);
            this.btnSelect.MaximumSize = new Size(94, 33);
            this.btnSelect.MinimumSize = new Size(94, 33);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new Size(94, 33);
            this.btnSelect.StyleController = this.layoutControl1;
            this.btnSelect.TabIndex = 22;
            this.btnSelect.Text = "全选";
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.ImageOptions.Image = ((Image)(resources.GetObject("btnRefresh.ImageOptions.Image")));
            this.btnRefresh.Location = new Point(26, 109);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(93, 33);
            this.btnRefresh.StyleController = this.layoutControl1;
            this.btnRefresh.TabIndex = 18;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.ImageOptions.Image = ((Image)(resources.GetObject("btnAdd.ImageOptions.Image")));
            this.btnAdd.Location = new Point(531, 109);
            this.btnAdd.Margin = new Padding(3, 2, 3, 2);
            this.btnAdd.MaximumSize = new Size(94, 33);
            this.btnAdd.MinimumSize = new Size(94, 33);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(94, 33);
            this.btnAdd.StyleController = this.layoutControl1;
            this.btnAdd.TabIndex = 17;
            this.btnAdd.Text = "增加";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Enabled = false;
            this.btnEdit.ImageOptions.Image = ((Image)(resources.GetObject("btnEdit.ImageOptions.Image")));
            this.btnEdit.Location = new Point(430, 109);
            this.btnEdit.Margin = new Padding(3, 2, 3, 2);
            this.btnEdit.MaximumSize = new Size(94, 33);
            this.btnEdit.MinimumSize = new Size(94, 33);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(94, 33);
            this.btnEdit.StyleController = this.layoutControl1;
            this.btnEdit.TabIndex = 16;
            this.btnEdit.Text = "修改";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnClean
            // 
            this.btnClean.ImageOptions.Image = ((Image)(resources.GetObject("btnClean.ImageOptions.Image")));
            this.btnClean.Location = new Point(228, 109);
            this.btnClean.Margin = new Padding(3, 2, 3, 2);
            this.btnClean.MaximumSize = new Size(94, 33);
            this.btnClean.MinimumSize = new Size(94, 33);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new Size(94, 33);
            this.btnClean.StyleController = this.layoutControl1;
            this.btnClean.TabIndex = 15;
            this.btnClean.Text = "清空";
            this.btnClean.Click += new EventHandler(this.btnClean_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.ImageOptions.Image = ((Image)(resources.GetObject("btnDelete.ImageOptions.Image")));
            this.btnDelete.Location = new Point(329, 109);
            this.btnDelete.Margin = new Padding(3, 2, 3, 2);
            this.btnDelete.MaximumSize = new Size(94, 33);
            this.btnDelete.MinimumSize = new Size(94, 33);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(94, 33);
            this.btnDelete.StyleController = this.layoutControl1;
            this.btnDelete.TabIndex = 14;
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // dgv
            // 
            this.dgv.BorderStyle = BorderStyle.None;
            this.dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Location = new Point(12, 169);
            this.dgv.Margin = new Padding(3, 2, 3, 2);
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersWidth = 60;
            this.dgv.RowTemplate.Height = 27;
            this.dgv.Size = new Size(626, 299);
            this.dgv.TabIndex = 10;
            this.dgv.CellClick += new DataGridViewCellEventHandler(this.dgv_CellClick);
            this.dgv.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dgv_RowPostPaint);
            // 
            // lblMsg
            // 
            this.lblMsg.Appearance.ForeColor = Color.Red;
            this.lblMsg.Appearance.Options.UseForeColor = true;
            this.lblMsg.Location = new Point(89, 83);
            this.lblMsg.Margin = new Padding(3, 2, 3, 2);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new Size(535, 18);
            this.lblMsg.StyleController = this.layoutControl1;
            this.lblMsg.TabIndex = 5;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlGroup2});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new Size(650, 480);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.dgv;
            this.layoutControlItem7.Location = new Point(0, 157);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new Size(630, 303);
            this.layoutControlItem7.Text = "数据";
            this.layoutControlItem7.TextAlignMode = TextAlignModeItem.CustomSize;
            this.layoutControlItem7.TextSize = new Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] {
            this.itemContent,
            this.layoutControlItem2,
            this.layoutControlItem9,
            this.layoutControlItem8,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem4,
            this.layoutControlItem3});
            this.layoutControlGroup2.Location = new Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new Size(630, 157);
            this.layoutControlGroup2.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 11);
            this.layoutControlGroup2.Text = "编辑操作";
            // 
            // itemContent
            // 
            this.itemContent.Control = this.txtContent;
            this.itemContent.Location = new Point(0, 0);
            this.itemContent.Name = "itemContent";
            this.itemContent.Size = new Size(606, 32);
            this.itemContent.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.itemContent.Text = "填写内容";
            this.itemContent.TextSize = new Size(60, 18);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.lblMsg;
            this.layoutControlItem2.CustomizationFormText = "提示";
            this.layoutControlItem2.Location = new Point(0, 32);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(606, 26);
            this.layoutControlItem2.SizeConstraintsType = SizeConstraintsType.SupportHorzAlignment;
            this.layoutControlItem2.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem2.Text = "提示信息";
            this.layoutControlItem2.TextSize = new Size(60, 18);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.btnSelect;
            this.layoutControlItem9.Location = new Point(101, 58);
            this.layoutControlItem9.MaxSize = new Size(101, 41);
            this.layoutControlItem9.MinSize = new Size(101, 41);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new Size(101, 41);
            this.layoutControlItem9.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem9.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem9.Text = "全选";
            this.layoutControlItem9.TextSize = new Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.btnRefresh;
            this.layoutControlItem8.Location = new Point(0, 58);
            this.layoutControlItem8.MaxSize = new Size(101, 41);
            this.layoutControlItem8.MinSize = new Size(101, 41);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new Size(101, 41);
            this.layoutControlItem8.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem8.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem8.Text = "刷新";
            this.layoutControlItem8.TextSize = new Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.btnClean;
            this.layoutControlItem5.Location = new Point(202, 58);
            this.layoutControlItem5.MaxSize = new Size(101, 41);
            this.layoutControlItem5.MinSize = new Size(101, 41);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(101, 41);
            this.layoutControlItem5.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem5.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem5.Text = "清空";
            this.layoutControlItem5.TextSize = new Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.btnDelete;
            this.layoutControlItem6.Location = new Point(303, 58);
            this.layoutControlItem6.MaxSize = new Size(101, 41);
            this.layoutControlItem6.MinSize = new Size(101, 41);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new Size(101, 41);
            this.layoutControlItem6.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem6.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem6.Text = "删除";
            this.layoutControlItem6.TextSize = new Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.btnEdit;
            this.layoutControlItem4.Location = new Point(404, 58);
            this.layoutControlItem4.MaxSize = new Size(101, 41);
            this.layoutControlItem4.MinSize = new Size(101, 41);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(101, 41);
            this.layoutControlItem4.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem4.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem4.Text = "修改";
            this.layoutControlItem4.TextSize = new Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btnAdd;
            this.layoutControlItem3.Location = new Point(505, 58);
            this.layoutControlItem3.MaxSize = new Size(101, 41);
            this.layoutControlItem3.MinSize = new Size(101, 41);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(101, 41);
            this.layoutControlItem3.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem3.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlItem3.Text = "增加";
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // FrmReason2
            // 
            this.AutoScaleDimensions = new SizeF(8F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(636, 501);
            this.Controls.Add(this.layoutControl1);
            this.Margin = new Padding(3, 2, 3, 2);
            this.Name = "FrmReason2";
            this.Text = "其它说明";
            this.Load += new EventHandler(this.FrmBaseData_Load);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.txtContent.Properties)).EndInit();
            ((ISupportInitialize)(this.dgv)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((ISupportInitialize)(this.itemContent)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
