namespace Avatar
{
    partial class FrmBatchCreate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBatchCreate));
            this.dgvMain = new System.Windows.Forms.DataGridView();
            this.pmTemplate = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barBtnCleanSelected = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnCleanAll = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnAddRow10 = new DevExpress.XtraBars.BarButtonItem();
            this.barHeaderItem = new DevExpress.XtraBars.BarHeaderItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.btnBatchSelectPayer = new DevExpress.XtraEditors.SimpleButton();
            this.btnOperation = new DevExpress.XtraEditors.DropDownButton();
            this.btnAdd_Print = new DevExpress.XtraEditors.DropDownButton();
            this.btnAdd_Preview = new DevExpress.XtraEditors.DropDownButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.dgvPaytype = new System.Windows.Forms.DataGridView();
            this.Paytype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvUser = new System.Windows.Forms.DataGridView();
            this.Username = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPayer = new System.Windows.Forms.DataGridView();
            this.Payer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvReason1 = new System.Windows.Forms.DataGridView();
            this.Reason1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvReason2 = new System.Windows.Forms.DataGridView();
            this.Reason2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvRemark = new System.Windows.Forms.DataGridView();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pmHead = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pmColumn = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barBtnAddRow50 = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnAddRow100 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaytype)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReason1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReason2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRemark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmHead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmColumn)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvMain
            // 
            this.dgvMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMain.Location = new System.Drawing.Point(10, 66);
            this.dgvMain.Name = "dgvMain";
            this.dgvMain.RowHeadersWidth = 60;
            this.dgvMain.RowTemplate.Height = 27;
            this.dgvMain.Size = new System.Drawing.Size(1266, 595);
            this.dgvMain.TabIndex = 1;
            // 
            // pmTemplate
            // 
            this.pmTemplate.Manager = this.barManager1;
            this.pmTemplate.MenuCaption = "选择模板";
            this.pmTemplate.Name = "pmTemplate";
            this.pmTemplate.ShowCaption = true;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnCleanSelected,
            this.barBtnCleanAll,
            this.barBtnCopy,
            this.barBtnAddRow10,
            this.barHeaderItem,
            this.barBtnAddRow50,
            this.barBtnAddRow100});
            this.barManager1.MaxItemId = 8;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(10, 10);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(1266, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(10, 661);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(1266, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(10, 10);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 651);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1276, 10);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 651);
            // 
            // barBtnCleanSelected
            // 
            this.barBtnCleanSelected.Caption = "清空选中行内容";
            this.barBtnCleanSelected.Id = 0;
            this.barBtnCleanSelected.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnCleanSelected.ImageOptions.Image")));
            this.barBtnCleanSelected.Name = "barBtnCleanSelected";
            // 
            // barBtnCleanAll
            // 
            this.barBtnCleanAll.Caption = "清空全部行内容";
            this.barBtnCleanAll.Id = 1;
            this.barBtnCleanAll.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnCleanAll.ImageOptions.Image")));
            this.barBtnCleanAll.Name = "barBtnCleanAll";
            // 
            // barBtnCopy
            // 
            this.barBtnCopy.Caption = "复制到下方单元格";
            this.barBtnCopy.Id = 2;
            this.barBtnCopy.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnCopy.ImageOptions.Image")));
            this.barBtnCopy.Name = "barBtnCopy";
            // 
            // barBtnAddRow10
            // 
            this.barBtnAddRow10.Caption = "增加10行空行";
            this.barBtnAddRow10.Id = 3;
            this.barBtnAddRow10.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnAddRow.ImageOptions.Image")));
            this.barBtnAddRow10.Name = "barBtnAddRow10";
            // 
            // barHeaderItem
            // 
            this.barHeaderItem.Caption = "快捷操作";
            this.barHeaderItem.Id = 5;
            this.barHeaderItem.Name = "barHeaderItem";
            // 
            // layoutControl1
            // 
            this.layoutControl1.AutoSize = true;
            this.layoutControl1.Controls.Add(this.btnBatchSelectPayer);
            this.layoutControl1.Controls.Add(this.btnOperation);
            this.layoutControl1.Controls.Add(this.btnAdd_Print);
            this.layoutControl1.Controls.Add(this.btnAdd_Preview);
            this.layoutControl1.Controls.Add(this.btnAdd);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl1.Location = new System.Drawing.Point(10, 10);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(473, 495, 812, 488);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1266, 56);
            this.layoutControl1.TabIndex = 3;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // btnBatchSelectPayer
            // 
            this.btnBatchSelectPayer.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnBatchSelectPayer.ImageOptions.Image")));
            this.btnBatchSelectPayer.Location = new System.Drawing.Point(2, 2);
            this.btnBatchSelectPayer.MaximumSize = new System.Drawing.Size(0, 44);
            this.btnBatchSelectPayer.MinimumSize = new System.Drawing.Size(0, 44);
            this.btnBatchSelectPayer.Name = "btnBatchSelectPayer";
            this.btnBatchSelectPayer.Size = new System.Drawing.Size(222, 44);
            this.btnBatchSelectPayer.StyleController = this.layoutControl1;
            this.btnBatchSelectPayer.TabIndex = 25;
            this.btnBatchSelectPayer.Text = "批量选择交款单位";
            this.btnBatchSelectPayer.Click += new System.EventHandler(this.btnBatchSelectPayer_Click);
            // 
            // btnOperation
            // 
            this.btnOperation.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnOperation.ImageOptions.Image")));
            this.btnOperation.Location = new System.Drawing.Point(228, 2);
            this.btnOperation.MaximumSize = new System.Drawing.Size(0, 44);
            this.btnOperation.MenuManager = this.barManager1;
            this.btnOperation.MinimumSize = new System.Drawing.Size(0, 44);
            this.btnOperation.Name = "btnOperation";
            this.btnOperation.Size = new System.Drawing.Size(222, 44);
            this.btnOperation.StyleController = this.layoutControl1;
            this.btnOperation.TabIndex = 24;
            this.btnOperation.Text = "快捷操作";
            this.btnOperation.ShowDropDownControl += new DevExpress.XtraEditors.ShowDropDownControlEventHandler(this.btnOperation_ShowDropDownControl);
            this.btnOperation.Click += new System.EventHandler(this.btnOperation_Click);
            // 
            // btnAdd_Print
            // 
            this.btnAdd_Print.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnAdd_Print.Appearance.Options.UseFont = true;
            this.btnAdd_Print.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Print.ImageOptions.Image")));
            this.btnAdd_Print.Location = new System.Drawing.Point(905, 2);
            this.btnAdd_Print.MaximumSize = new System.Drawing.Size(0, 44);
            this.btnAdd_Print.MinimumSize = new System.Drawing.Size(0, 44);
            this.btnAdd_Print.Name = "btnAdd_Print";
            this.btnAdd_Print.Size = new System.Drawing.Size(359, 44);
            this.btnAdd_Print.StyleController = this.layoutControl1;
            this.btnAdd_Print.TabIndex = 20;
            this.btnAdd_Print.Text = "开单并打印";
            this.btnAdd_Print.ShowDropDownControl += new DevExpress.XtraEditors.ShowDropDownControlEventHandler(this.btnAdd_Print_ShowDropDownControl);
            this.btnAdd_Print.Click += new System.EventHandler(this.btnAdd_Print_Click);
            // 
            // btnAdd_Preview
            // 
            this.btnAdd_Preview.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnAdd_Preview.Appearance.Options.UseFont = true;
            this.btnAdd_Preview.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Preview.ImageOptions.Image")));
            this.btnAdd_Preview.Location = new System.Drawing.Point(679, 2);
            this.btnAdd_Preview.MaximumSize = new System.Drawing.Size(0, 44);
            this.btnAdd_Preview.MinimumSize = new System.Drawing.Size(0, 44);
            this.btnAdd_Preview.Name = "btnAdd_Preview";
            this.btnAdd_Preview.Size = new System.Drawing.Size(222, 44);
            this.btnAdd_Preview.StyleController = this.layoutControl1;
            this.btnAdd_Preview.TabIndex = 19;
            this.btnAdd_Preview.Text = "开单并预览";
            this.btnAdd_Preview.ShowDropDownControl += new DevExpress.XtraEditors.ShowDropDownControlEventHandler(this.btnAdd_Preview_ShowDropDownControl);
            this.btnAdd_Preview.Click += new System.EventHandler(this.btnAdd_Preview_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnAdd.Appearance.Options.UseFont = true;
            this.btnAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.ImageOptions.Image")));
            this.btnAdd.Location = new System.Drawing.Point(454, 2);
            this.btnAdd.MaximumSize = new System.Drawing.Size(0, 44);
            this.btnAdd.MinimumSize = new System.Drawing.Size(0, 44);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(221, 44);
            this.btnAdd.StyleController = this.layoutControl1;
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "开单";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem2,
            this.layoutControlItem1,
            this.layoutControlItem5,
            this.layoutControlItem3});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1266, 56);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.btnAdd_Preview;
            this.layoutControlItem4.Location = new System.Drawing.Point(677, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem4.Size = new System.Drawing.Size(226, 56);
            this.layoutControlItem4.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 10);
            this.layoutControlItem4.Text = "开单并预览";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnAdd_Print;
            this.layoutControlItem2.Location = new System.Drawing.Point(903, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.Size = new System.Drawing.Size(363, 56);
            this.layoutControlItem2.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 10);
            this.layoutControlItem2.Text = "开单并打印";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnAdd;
            this.layoutControlItem1.Location = new System.Drawing.Point(452, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(225, 56);
            this.layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 10);
            this.layoutControlItem1.Text = "开单";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.btnBatchSelectPayer;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(226, 56);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btnOperation;
            this.layoutControlItem3.Location = new System.Drawing.Point(226, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(226, 56);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // dgvPaytype
            // 
            this.dgvPaytype.AllowUserToAddRows = false;
            this.dgvPaytype.AllowUserToDeleteRows = false;
            this.dgvPaytype.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPaytype.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Paytype});
            this.dgvPaytype.Location = new System.Drawing.Point(379, 73);
            this.dgvPaytype.Name = "dgvPaytype";
            this.dgvPaytype.ReadOnly = true;
            this.dgvPaytype.RowHeadersWidth = 60;
            this.dgvPaytype.RowTemplate.Height = 27;
            this.dgvPaytype.Size = new System.Drawing.Size(350, 300);
            this.dgvPaytype.TabIndex = 38;
            this.dgvPaytype.Visible = false;
            // 
            // Paytype
            // 
            this.Paytype.DataPropertyName = "Content";
            this.Paytype.HeaderText = "收款方式";
            this.Paytype.MinimumWidth = 6;
            this.Paytype.Name = "Paytype";
            this.Paytype.ReadOnly = true;
            this.Paytype.Width = 200;
            // 
            // dgvUser
            // 
            this.dgvUser.AllowUserToAddRows = false;
            this.dgvUser.AllowUserToDeleteRows = false;
            this.dgvUser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Username});
            this.dgvUser.Location = new System.Drawing.Point(747, 379);
            this.dgvUser.Name = "dgvUser";
            this.dgvUser.ReadOnly = true;
            this.dgvUser.RowHeadersWidth = 60;
            this.dgvUser.RowTemplate.Height = 27;
            this.dgvUser.Size = new System.Drawing.Size(350, 300);
            this.dgvUser.TabIndex = 37;
            this.dgvUser.Visible = false;
            // 
            // Username
            // 
            this.Username.DataPropertyName = "Username";
            this.Username.HeaderText = "用户管理";
            this.Username.MinimumWidth = 6;
            this.Username.Name = "Username";
            this.Username.ReadOnly = true;
            this.Username.Width = 200;
            // 
            // dgvPayer
            // 
            this.dgvPayer.AllowUserToAddRows = false;
            this.dgvPayer.AllowUserToDeleteRows = false;
            this.dgvPayer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPayer.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Payer});
            this.dgvPayer.Location = new System.Drawing.Point(13, 73);
            this.dgvPayer.Name = "dgvPayer";
            this.dgvPayer.ReadOnly = true;
            this.dgvPayer.RowHeadersWidth = 60;
            this.dgvPayer.RowTemplate.Height = 27;
            this.dgvPayer.Size = new System.Drawing.Size(350, 300);
            this.dgvPayer.TabIndex = 36;
            this.dgvPayer.Visible = false;
            // 
            // Payer
            // 
            this.Payer.DataPropertyName = "Content";
            this.Payer.HeaderText = "交款单位";
            this.Payer.MinimumWidth = 6;
            this.Payer.Name = "Payer";
            this.Payer.ReadOnly = true;
            this.Payer.Width = 200;
            // 
            // dgvReason1
            // 
            this.dgvReason1.AllowUserToAddRows = false;
            this.dgvReason1.AllowUserToDeleteRows = false;
            this.dgvReason1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvReason1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Reason1});
            this.dgvReason1.Location = new System.Drawing.Point(12, 379);
            this.dgvReason1.Name = "dgvReason1";
            this.dgvReason1.ReadOnly = true;
            this.dgvReason1.RowHeadersWidth = 60;
            this.dgvReason1.RowTemplate.Height = 27;
            this.dgvReason1.Size = new System.Drawing.Size(350, 300);
            this.dgvReason1.TabIndex = 39;
            this.dgvReason1.Visible = false;
            // 
            // Reason1
            // 
            this.Reason1.DataPropertyName = "Content";
            this.Reason1.HeaderText = "收款事由";
            this.Reason1.MinimumWidth = 6;
            this.Reason1.Name = "Reason1";
            this.Reason1.ReadOnly = true;
            this.Reason1.Width = 200;
            // 
            // dgvReason2
            // 
            this.dgvReason2.AllowUserToAddRows = false;
            this.dgvReason2.AllowUserToDeleteRows = false;
            this.dgvReason2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvReason2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Reason2});
            this.dgvReason2.Location = new System.Drawing.Point(747, 73);
            this.dgvReason2.Name = "dgvReason2";
            this.dgvReason2.ReadOnly = true;
            this.dgvReason2.RowHeadersWidth = 60;
            this.dgvReason2.RowTemplate.Height = 27;
            this.dgvReason2.Size = new System.Drawing.Size(350, 300);
            this.dgvReason2.TabIndex = 40;
            this.dgvReason2.Visible = false;
            // 
            // Reason2
            // 
            this.Reason2.DataPropertyName = "Content";
            this.Reason2.HeaderText = "其它说明";
            this.Reason2.MinimumWidth = 6;
            this.Reason2.Name = "Reason2";
            this.Reason2.ReadOnly = true;
            this.Reason2.Width = 200;
            // 
            // dgvRemark
            // 
            this.dgvRemark.AllowUserToAddRows = false;
            this.dgvRemark.AllowUserToDeleteRows = false;
            this.dgvRemark.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRemark.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Remark});
            this.dgvRemark.Location = new System.Drawing.Point(379, 379);
            this.dgvRemark.Name = "dgvRemark";
            this.dgvRemark.ReadOnly = true;
            this.dgvRemark.RowHeadersWidth = 60;
            this.dgvRemark.RowTemplate.Height = 27;
            this.dgvRemark.Size = new System.Drawing.Size(350, 300);
            this.dgvRemark.TabIndex = 41;
            this.dgvRemark.Visible = false;
            // 
            // Remark
            // 
            this.Remark.DataPropertyName = "Content";
            this.Remark.HeaderText = "备注";
            this.Remark.MinimumWidth = 6;
            this.Remark.Name = "Remark";
            this.Remark.ReadOnly = true;
            this.Remark.Width = 200;
            // 
            // pmHead
            // 
            this.pmHead.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barHeaderItem)});
            this.pmHead.Manager = this.barManager1;
            this.pmHead.Name = "pmHead";
            // 
            // pmColumn
            // 
            this.pmColumn.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barHeaderItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnCleanSelected),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnCleanAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnAddRow10),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnAddRow50),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnAddRow100)});
            this.pmColumn.Manager = this.barManager1;
            this.pmColumn.Name = "pmColumn";
            // 
            // barBtnAddRow50
            // 
            this.barBtnAddRow50.Caption = "增加50行空行";
            this.barBtnAddRow50.Id = 6;
            this.barBtnAddRow50.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnAddRow50.ImageOptions.Image")));
            this.barBtnAddRow50.Name = "barBtnAddRow50";
            // 
            // barBtnAddRow100
            // 
            this.barBtnAddRow100.Caption = "增加100行空行";
            this.barBtnAddRow100.Id = 7;
            this.barBtnAddRow100.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnAddRow100.ImageOptions.Image")));
            this.barBtnAddRow100.Name = "barBtnAddRow100";
            // 
            // FrmBatchCreate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1286, 671);
            this.Controls.Add(this.dgvRemark);
            this.Controls.Add(this.dgvReason2);
            this.Controls.Add(this.dgvReason1);
            this.Controls.Add(this.dgvPaytype);
            this.Controls.Add(this.dgvUser);
            this.Controls.Add(this.dgvPayer);
            this.Controls.Add(this.dgvMain);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FrmBatchCreate";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Text = "批量开单";
            this.Load += new System.EventHandler(this.FrmBatchCreate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaytype)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReason1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReason2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRemark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmHead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmColumn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraBars.PopupMenu pmTemplate;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.DropDownButton btnAdd_Print;
        private DevExpress.XtraEditors.DropDownButton btnAdd_Preview;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private System.Windows.Forms.DataGridView dgvPaytype;
        private System.Windows.Forms.DataGridView dgvUser;
        private System.Windows.Forms.DataGridView dgvPayer;
        private System.Windows.Forms.DataGridView dgvReason1;
        private System.Windows.Forms.DataGridView dgvReason2;
        private System.Windows.Forms.DataGridView dgvRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn Payer;
        private System.Windows.Forms.DataGridViewTextBoxColumn Paytype;
        private System.Windows.Forms.DataGridViewTextBoxColumn Username;
        private System.Windows.Forms.DataGridViewTextBoxColumn Reason1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Reason2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barBtnCleanSelected;
        private DevExpress.XtraBars.BarButtonItem barBtnCleanAll;
        private DevExpress.XtraBars.BarButtonItem barBtnCopy;
        private DevExpress.XtraBars.BarButtonItem barBtnAddRow10;
        private DevExpress.XtraBars.BarHeaderItem barHeaderItem;
        private DevExpress.XtraBars.PopupMenu pmHead;
        private DevExpress.XtraBars.PopupMenu pmColumn;
        private DevExpress.XtraEditors.DropDownButton btnOperation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        //主界面
        public System.Windows.Forms.DataGridView dgvMain;
        private DevExpress.XtraEditors.SimpleButton btnBatchSelectPayer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraBars.BarButtonItem barBtnAddRow50;
        private DevExpress.XtraBars.BarButtonItem barBtnAddRow100;
    }
}
