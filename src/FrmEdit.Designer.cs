namespace Avatar
{
    partial class FrmEdit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEdit));
            this.tmrTime = new System.Windows.Forms.Timer(this.components);
            this.pnlContainer = new DevExpress.XtraEditors.PanelControl();
            this.pnlReceipt = new System.Windows.Forms.Panel();
            this.lblLabel = new DevExpress.XtraEditors.LabelControl();
            this.teReceiptDate = new DevExpress.XtraEditors.TimeEdit();
            this.chkCanEditDate = new DevExpress.XtraEditors.CheckEdit();
            this.lblReceiptNo = new DevExpress.XtraEditors.LabelControl();
            this.lblSignet = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.lblCreator = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.cbbPayee = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panel3 = new System.Windows.Forms.Panel();
            this.chkPaytype = new DevExpress.XtraEditors.CheckEdit();
            this.chkReason2 = new DevExpress.XtraEditors.CheckEdit();
            this.chkStatus = new DevExpress.XtraEditors.CheckEdit();
            this.chkTotal = new DevExpress.XtraEditors.CheckEdit();
            this.chkRemark = new DevExpress.XtraEditors.CheckEdit();
            this.chkReason1 = new DevExpress.XtraEditors.CheckEdit();
            this.chkPayer = new DevExpress.XtraEditors.CheckEdit();
            this.cbbCNType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtTotalBig = new DevExpress.XtraEditors.TextEdit();
            this.cbbStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbbReason2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbbRemark = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbbReason1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbbPayer = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbbPaytype = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.txtTotal = new DevExpress.XtraEditors.TextEdit();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.deReceiptDate = new DevExpress.XtraEditors.DateEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.btnEdit = new DevExpress.XtraEditors.DropDownButton();
            this.btnAdd_Print = new DevExpress.XtraEditors.DropDownButton();
            this.pmTemplate = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.btnAdd_Preview = new DevExpress.XtraEditors.DropDownButton();
            this.btnClean = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            this.pnlReceipt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teReceiptDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCanEditDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbPayee.Properties)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPaytype.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReason2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReason1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPayer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbCNType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalBig.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbReason2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbReason1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbPayer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbPaytype.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deReceiptDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deReceiptDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pmTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // tmrTime
            // 
            this.tmrTime.Tick += new System.EventHandler(this.tmrTime_Tick);
            // 
            // pnlContainer
            // 
            this.pnlContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pnlContainer.Controls.Add(this.pnlReceipt);
            this.pnlContainer.Controls.Add(this.layoutControl1);
            this.pnlContainer.Location = new System.Drawing.Point(12, 61);
            this.pnlContainer.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Padding = new System.Windows.Forms.Padding(18, 20, 18, 20);
            this.pnlContainer.Size = new System.Drawing.Size(1082, 679);
            this.pnlContainer.TabIndex = 11;
            // 
            // pnlReceipt
            // 
            this.pnlReceipt.BackColor = System.Drawing.Color.White;
            this.pnlReceipt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlReceipt.Controls.Add(this.lblLabel);
            this.pnlReceipt.Controls.Add(this.teReceiptDate);
            this.pnlReceipt.Controls.Add(this.chkCanEditDate);
            this.pnlReceipt.Controls.Add(this.lblReceiptNo);
            this.pnlReceipt.Controls.Add(this.lblSignet);
            this.pnlReceipt.Controls.Add(this.labelControl18);
            this.pnlReceipt.Controls.Add(this.lblCreator);
            this.pnlReceipt.Controls.Add(this.labelControl20);
            this.pnlReceipt.Controls.Add(this.cbbPayee);
            this.pnlReceipt.Controls.Add(this.panel3);
            this.pnlReceipt.Controls.Add(this.labelControl29);
            this.pnlReceipt.Controls.Add(this.deReceiptDate);
            this.pnlReceipt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReceipt.Location = new System.Drawing.Point(20, 97);
            this.pnlReceipt.Margin = new System.Windows.Forms.Padding(4, 18, 4, 2);
            this.pnlReceipt.Name = "pnlReceipt";
            this.pnlReceipt.Size = new System.Drawing.Size(1042, 560);
            this.pnlReceipt.TabIndex = 5;
            // 
            // lblLabel
            // 
            this.lblLabel.Appearance.Options.UseTextOptions = true;
            this.lblLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblLabel.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.lblLabel.Location = new System.Drawing.Point(972, 154);
            this.lblLabel.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(30, 252);
            this.lblLabel.TabIndex = 22;
            this.lblLabel.Text = "①存根白 ②客户红 ③财务黄";
            // 
            // teReceiptDate
            // 
            this.teReceiptDate.EditValue = new System.DateTime(2018, 12, 13, 0, 0, 0, 0);
            this.teReceiptDate.Location = new System.Drawing.Point(370, 116);
            this.teReceiptDate.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.teReceiptDate.Name = "teReceiptDate";
            this.teReceiptDate.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.teReceiptDate.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.teReceiptDate.Properties.Appearance.Options.UseFont = true;
            this.teReceiptDate.Properties.Appearance.Options.UseForeColor = true;
            this.teReceiptDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.teReceiptDate.Size = new System.Drawing.Size(140, 24);
            this.teReceiptDate.TabIndex = 21;
            // 
            // chkCanEditDate
            // 
            this.chkCanEditDate.Location = new System.Drawing.Point(100, 118);
            this.chkCanEditDate.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.chkCanEditDate.Name = "chkCanEditDate";
            this.chkCanEditDate.Properties.Caption = "开单日期";
            this.chkCanEditDate.Size = new System.Drawing.Size(94, 22);
            this.chkCanEditDate.TabIndex = 20;
            this.chkCanEditDate.CheckedChanged += new System.EventHandler(this.chkCanEditDate_CheckedChanged);
            // 
            // lblReceiptNo
            // 
            this.lblReceiptNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReceiptNo.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblReceiptNo.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblReceiptNo.Appearance.Options.UseFont = true;
            this.lblReceiptNo.Appearance.Options.UseForeColor = true;
            this.lblReceiptNo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblReceiptNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblReceiptNo.Location = new System.Drawing.Point(774, 116);
            this.lblReceiptNo.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.lblReceiptNo.Name = "lblReceiptNo";
            this.lblReceiptNo.Size = new System.Drawing.Size(156, 24);
            this.lblReceiptNo.TabIndex = 18;
            this.lblReceiptNo.Text = "201001020001";
            // 
            // lblSignet
            // 
            this.lblSignet.Location = new System.Drawing.Point(783, 458);
            this.lblSignet.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.lblSignet.Name = "lblSignet";
            this.lblSignet.Size = new System.Drawing.Size(120, 18);
            this.lblSignet.TabIndex = 17;
            this.lblSignet.Text = "收款单位（盖章）";
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(391, 458);
            this.labelControl18.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(45, 18);
            this.labelControl18.TabIndex = 16;
            this.labelControl18.Text = "收款人";
            // 
            // lblCreator
            // 
            this.lblCreator.Location = new System.Drawing.Point(150, 458);
            this.lblCreator.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.lblCreator.Name = "lblCreator";
            this.lblCreator.Size = new System.Drawing.Size(45, 18);
            this.lblCreator.TabIndex = 15;
            this.lblCreator.Text = "管理员";
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(89, 458);
            this.labelControl20.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(45, 18);
            this.labelControl20.TabIndex = 14;
            this.labelControl20.Text = "开单人";
            // 
            // cbbPayee
            // 
            this.cbbPayee.Location = new System.Drawing.Point(457, 455);
            this.cbbPayee.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.cbbPayee.Name = "cbbPayee";
            this.cbbPayee.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbPayee.Size = new System.Drawing.Size(140, 24);
            this.cbbPayee.TabIndex = 8;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.chkPaytype);
            this.panel3.Controls.Add(this.chkReason2);
            this.panel3.Controls.Add(this.chkStatus);
            this.panel3.Controls.Add(this.chkTotal);
            this.panel3.Controls.Add(this.chkRemark);
            this.panel3.Controls.Add(this.chkReason1);
            this.panel3.Controls.Add(this.chkPayer);
            this.panel3.Controls.Add(this.cbbCNType);
            this.panel3.Controls.Add(this.txtTotalBig);
            this.panel3.Controls.Add(this.cbbStatus);
            this.panel3.Controls.Add(this.cbbReason2);
            this.panel3.Controls.Add(this.cbbRemark);
            this.panel3.Controls.Add(this.cbbReason1);
            this.panel3.Controls.Add(this.cbbPayer);
            this.panel3.Controls.Add(this.cbbPaytype);
            this.panel3.Controls.Add(this.txtTotal);
            this.panel3.Controls.Add(this.labelControl25);
            this.panel3.Location = new System.Drawing.Point(70, 154);
            this.panel3.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(897, 274);
            this.panel3.TabIndex = 2;
            // 
            // chkPaytype
            // 
            this.chkPaytype.Location = new System.Drawing.Point(604, 31);
            this.chkPaytype.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.chkPaytype.Name = "chkPaytype";
            this.chkPaytype.Properties.Caption = "收款方式";
            this.chkPaytype.Size = new System.Drawing.Size(94, 22);
            superToolTip1.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem1.Text = "<color=red>勾选</color>：   开单或修改后清空内容\r\n<color=red>不勾选</color>：开单或修改后<color=red>不</color>清空内容";
            superToolTip1.Items.Add(toolTipItem1);
            this.chkPaytype.SuperTip = superToolTip1;
            this.chkPaytype.TabIndex = 12;
            this.chkPaytype.CheckedChanged += new System.EventHandler(this.chkPayer_CheckedChanged);
            // 
            // chkReason2
            // 
            this.chkReason2.Location = new System.Drawing.Point(604, 92);
            this.chkReason2.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.chkReason2.Name = "chkReason2";
            this.chkReason2.Properties.Caption = "其它说明";
            this.chkReason2.Size = new System.Drawing.Size(94, 22);
            superToolTip2.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem2.Text = "<color=red>勾选</color>：   开单或修改后清空内容\r\n<color=red>不勾选</color>：开单或修改后<color=red>不</color>清空内容";
            superToolTip2.Items.Add(toolTipItem2);
            this.chkReason2.SuperTip = superToolTip2;
            this.chkReason2.TabIndex = 13;
            this.chkReason2.CheckedChanged += new System.EventHandler(this.chkPayer_CheckedChanged);
            // 
            // chkStatus
            // 
            this.chkStatus.Location = new System.Drawing.Point(604, 155);
            this.chkStatus.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.chkStatus.Name = "chkStatus";
            this.chkStatus.Properties.Caption = "单据状态";
            this.chkStatus.Size = new System.Drawing.Size(94, 22);
            superToolTip3.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem3.Text = "<color=red>勾选</color>：   开单或修改后清空内容\r\n<color=red>不勾选</color>：开单或修改后<color=red>不</color>清空内容";
            superToolTip3.Items.Add(toolTipItem3);
            this.chkStatus.SuperTip = superToolTip3;
            this.chkStatus.TabIndex = 14;
            this.chkStatus.CheckedChanged += new System.EventHandler(this.chkPayer_CheckedChanged);
            // 
            // chkTotal
            // 
            this.chkTotal.Location = new System.Drawing.Point(604, 214);
            this.chkTotal.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.chkTotal.Name = "chkTotal";
            this.chkTotal.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.chkTotal.Properties.Appearance.Options.UseFont = true;
            this.chkTotal.Properties.Caption = "￥";
            this.chkTotal.Size = new System.Drawing.Size(44, 31);
            superToolTip4.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem4.Text = "<color=red>勾选</color>：   开单或修改后清空内容\r\n<color=red>不勾选</color>：开单或修改后<color=red>不</color>清空内容";
            superToolTip4.Items.Add(toolTipItem4);
            this.chkTotal.SuperTip = superToolTip4;
            this.chkTotal.TabIndex = 15;
            this.chkTotal.CheckedChanged += new System.EventHandler(this.chkPayer_CheckedChanged);
            // 
            // chkRemark
            // 
            this.chkRemark.Location = new System.Drawing.Point(30, 155);
            this.chkRemark.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.chkRemark.Name = "chkRemark";
            this.chkRemark.Properties.Caption = "备注";
            this.chkRemark.Size = new System.Drawing.Size(94, 22);
            superToolTip5.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem5.Text = "<color=red>勾选</color>：   开单或修改后清空内容\r\n<color=red>不勾选</color>：开单或修改后<color=red>不</color>清空内容";
            superToolTip5.Items.Add(toolTipItem5);
            this.chkRemark.SuperTip = superToolTip5;
            this.chkRemark.TabIndex = 11;
            this.chkRemark.CheckedChanged += new System.EventHandler(this.chkPayer_CheckedChanged);
            // 
            // chkReason1
            // 
            this.chkReason1.Location = new System.Drawing.Point(30, 92);
            this.chkReason1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.chkReason1.Name = "chkReason1";
            this.chkReason1.Properties.Caption = "收款事由";
            this.chkReason1.Size = new System.Drawing.Size(94, 22);
            superToolTip6.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem6.Text = "<color=red>勾选</color>：   开单或修改后清空内容\r\n<color=red>不勾选</color>：开单或修改后<color=red>不</color>清空内容";
            superToolTip6.Items.Add(toolTipItem6);
            this.chkReason1.SuperTip = superToolTip6;
            this.chkReason1.TabIndex = 10;
            this.chkReason1.CheckedChanged += new System.EventHandler(this.chkPayer_CheckedChanged);
            // 
            // chkPayer
            // 
            this.chkPayer.Location = new System.Drawing.Point(30, 31);
            this.chkPayer.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.chkPayer.Name = "chkPayer";
            this.chkPayer.Properties.Caption = "交款单位";
            this.chkPayer.Size = new System.Drawing.Size(94, 22);
            superToolTip7.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem7.Text = "<color=red>勾选</color>：   开单或修改后清空内容\r\n<color=red>不勾选</color>：开单或修改后<color=red>不</color>清空内容";
            superToolTip7.Items.Add(toolTipItem7);
            this.chkPayer.SuperTip = superToolTip7;
            this.chkPayer.TabIndex = 9;
            this.chkPayer.CheckedChanged += new System.EventHandler(this.chkPayer_CheckedChanged);
            // 
            // cbbCNType
            // 
            this.cbbCNType.EditValue = "简体金额";
            this.cbbCNType.Location = new System.Drawing.Point(464, 217);
            this.cbbCNType.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.cbbCNType.Name = "cbbCNType";
            this.cbbCNType.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(247)))));
            this.cbbCNType.Properties.Appearance.Options.UseBackColor = true;
            this.cbbCNType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbCNType.Properties.Items.AddRange(new object[] {
            "简体金额",
            "简体整数",
            "繁体金额",
            "繁体整数"});
            this.cbbCNType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbbCNType.Size = new System.Drawing.Size(92, 24);
            this.cbbCNType.TabIndex = 31;
            this.cbbCNType.SelectedIndexChanged += new System.EventHandler(this.cbbCNType_SelectedIndexChanged);
            // 
            // txtTotalBig
            // 
            this.txtTotalBig.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtTotalBig.Location = new System.Drawing.Point(130, 217);
            this.txtTotalBig.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.txtTotalBig.Name = "txtTotalBig";
            this.txtTotalBig.Properties.ReadOnly = true;
            this.txtTotalBig.Size = new System.Drawing.Size(330, 24);
            this.txtTotalBig.TabIndex = 30;
            this.txtTotalBig.ToolTip = "双击显示大写类型";
            this.txtTotalBig.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            this.txtTotalBig.ToolTipTitle = "提示";
            // 
            // cbbStatus
            // 
            this.cbbStatus.Location = new System.Drawing.Point(703, 154);
            this.cbbStatus.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.cbbStatus.Name = "cbbStatus";
            this.cbbStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbStatus.Size = new System.Drawing.Size(162, 24);
            this.cbbStatus.TabIndex = 6;
            // 
            // cbbReason2
            // 
            this.cbbReason2.Location = new System.Drawing.Point(703, 92);
            this.cbbReason2.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.cbbReason2.Name = "cbbReason2";
            this.cbbReason2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbReason2.Size = new System.Drawing.Size(162, 24);
            this.cbbReason2.TabIndex = 5;
            // 
            // cbbRemark
            // 
            this.cbbRemark.Location = new System.Drawing.Point(130, 154);
            this.cbbRemark.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.cbbRemark.Name = "cbbRemark";
            this.cbbRemark.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbRemark.Size = new System.Drawing.Size(426, 24);
            this.cbbRemark.TabIndex = 3;
            // 
            // cbbReason1
            // 
            this.cbbReason1.Location = new System.Drawing.Point(130, 92);
            this.cbbReason1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.cbbReason1.Name = "cbbReason1";
            this.cbbReason1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbReason1.Size = new System.Drawing.Size(426, 24);
            this.cbbReason1.TabIndex = 2;
            // 
            // cbbPayer
            // 
            this.cbbPayer.Location = new System.Drawing.Point(130, 31);
            this.cbbPayer.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.cbbPayer.Name = "cbbPayer";
            this.cbbPayer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbPayer.Size = new System.Drawing.Size(426, 24);
            this.cbbPayer.TabIndex = 1;
            // 
            // cbbPaytype
            // 
            this.cbbPaytype.Location = new System.Drawing.Point(703, 31);
            this.cbbPaytype.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.cbbPaytype.Name = "cbbPaytype";
            this.cbbPaytype.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbPaytype.Size = new System.Drawing.Size(162, 24);
            this.cbbPaytype.TabIndex = 4;
            // 
            // txtTotal
            // 
            this.txtTotal.EditValue = "0";
            this.txtTotal.Location = new System.Drawing.Point(660, 211);
            this.txtTotal.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtTotal.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 15F);
            this.txtTotal.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.txtTotal.Properties.Appearance.Options.UseBackColor = true;
            this.txtTotal.Properties.Appearance.Options.UseFont = true;
            this.txtTotal.Properties.Appearance.Options.UseForeColor = true;
            this.txtTotal.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTotal.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtTotal.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTotal.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtTotal.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTotal.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtTotal.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTotal.Size = new System.Drawing.Size(204, 36);
            this.txtTotal.TabIndex = 7;
            this.txtTotal.TextChanged += new System.EventHandler(this.txtTotal_TextChanged);
            this.txtTotal.Click += new System.EventHandler(this.txtTotal_Click);
            this.txtTotal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTotal_KeyPress);
            // 
            // labelControl25
            // 
            this.labelControl25.Location = new System.Drawing.Point(18, 220);
            this.labelControl25.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(105, 18);
            this.labelControl25.TabIndex = 18;
            this.labelControl25.Text = "人民币（大写）";
            // 
            // labelControl29
            // 
            this.labelControl29.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl29.Appearance.Font = new System.Drawing.Font("黑体", 20F, System.Drawing.FontStyle.Bold);
            this.labelControl29.Appearance.Options.UseFont = true;
            this.labelControl29.Location = new System.Drawing.Point(385, 37);
            this.labelControl29.Margin = new System.Windows.Forms.Padding(4, 20, 4, 2);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Size = new System.Drawing.Size(350, 34);
            this.labelControl29.TabIndex = 1;
            this.labelControl29.Text = "obriro";
            // 
            // deReceiptDate
            // 
            this.deReceiptDate.EditValue = new System.DateTime(2018, 12, 13, 8, 37, 0, 0);
            this.deReceiptDate.Location = new System.Drawing.Point(201, 116);
            this.deReceiptDate.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.deReceiptDate.Name = "deReceiptDate";
            this.deReceiptDate.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.deReceiptDate.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.deReceiptDate.Properties.Appearance.Options.UseFont = true;
            this.deReceiptDate.Properties.Appearance.Options.UseForeColor = true;
            this.deReceiptDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deReceiptDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deReceiptDate.Size = new System.Drawing.Size(160, 24);
            this.deReceiptDate.TabIndex = 19;
            // 
            // layoutControl1
            // 
            this.layoutControl1.AutoScroll = false;
            this.layoutControl1.AutoSize = true;
            this.layoutControl1.Controls.Add(this.btnEdit);
            this.layoutControl1.Controls.Add(this.btnAdd_Print);
            this.layoutControl1.Controls.Add(this.btnAdd_Preview);
            this.layoutControl1.Controls.Add(this.btnClean);
            this.layoutControl1.Controls.Add(this.btnAdd);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl1.Location = new System.Drawing.Point(20, 22);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(633, 402, 812, 500);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1042, 75);
            this.layoutControl1.TabIndex = 4;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // btnEdit
            // 
            this.btnEdit.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnEdit.Appearance.Options.UseFont = true;
            this.btnEdit.Enabled = false;
            this.btnEdit.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.ImageOptions.Image")));
            this.btnEdit.Location = new System.Drawing.Point(210, 2);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnEdit.MaximumSize = new System.Drawing.Size(0, 60);
            this.btnEdit.MinimumSize = new System.Drawing.Size(0, 60);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(204, 60);
            this.btnEdit.StyleController = this.layoutControl1;
            this.btnEdit.TabIndex = 13;
            this.btnEdit.Text = "修改";
            this.btnEdit.ShowDropDownControl += new DevExpress.XtraEditors.ShowDropDownControlEventHandler(this.btnEdit_ShowDropDownControl);
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnAdd_Print
            // 
            this.btnAdd_Print.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnAdd_Print.Appearance.Options.UseFont = true;
            this.btnAdd_Print.DropDownControl = this.pmTemplate;
            this.btnAdd_Print.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Print.ImageOptions.Image")));
            this.btnAdd_Print.Location = new System.Drawing.Point(836, 2);
            this.btnAdd_Print.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnAdd_Print.MaximumSize = new System.Drawing.Size(0, 60);
            this.btnAdd_Print.MinimumSize = new System.Drawing.Size(0, 60);
            this.btnAdd_Print.Name = "btnAdd_Print";
            this.btnAdd_Print.Size = new System.Drawing.Size(204, 60);
            this.btnAdd_Print.StyleController = this.layoutControl1;
            this.btnAdd_Print.TabIndex = 11;
            this.btnAdd_Print.Text = "开单并打印";
            this.btnAdd_Print.ShowDropDownControl += new DevExpress.XtraEditors.ShowDropDownControlEventHandler(this.btnAdd_Print_ShowDropDownControl);
            this.btnAdd_Print.Click += new System.EventHandler(this.btnAdd_Print_Click);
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
            this.barManager1.DockingEnabled = false;
            this.barManager1.Form = this;
            // 
            // btnAdd_Preview
            // 
            this.btnAdd_Preview.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnAdd_Preview.Appearance.Options.UseFont = true;
            this.btnAdd_Preview.DropDownControl = this.pmTemplate;
            this.btnAdd_Preview.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Preview.ImageOptions.Image")));
            this.btnAdd_Preview.Location = new System.Drawing.Point(628, 2);
            this.btnAdd_Preview.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnAdd_Preview.MaximumSize = new System.Drawing.Size(0, 60);
            this.btnAdd_Preview.MinimumSize = new System.Drawing.Size(0, 60);
            this.btnAdd_Preview.Name = "btnAdd_Preview";
            this.btnAdd_Preview.Size = new System.Drawing.Size(204, 60);
            this.btnAdd_Preview.StyleController = this.layoutControl1;
            this.btnAdd_Preview.TabIndex = 10;
            this.btnAdd_Preview.Text = "开单并预览";
            this.btnAdd_Preview.ShowDropDownControl += new DevExpress.XtraEditors.ShowDropDownControlEventHandler(this.btnAdd_Preview_ShowDropDownControl);
            this.btnAdd_Preview.Click += new System.EventHandler(this.btnAdd_Preview_Click);
            // 
            // btnClean
            // 
            this.btnClean.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnClean.Appearance.Options.UseFont = true;
            this.btnClean.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnClean.ImageOptions.Image")));
            this.btnClean.Location = new System.Drawing.Point(2, 2);
            this.btnClean.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnClean.MaximumSize = new System.Drawing.Size(0, 60);
            this.btnClean.MinimumSize = new System.Drawing.Size(0, 60);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(204, 60);
            this.btnClean.StyleController = this.layoutControl1;
            this.btnClean.TabIndex = 7;
            this.btnClean.Text = "清空";
            this.btnClean.Click += new System.EventHandler(this.btnClean_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnAdd.Appearance.Options.UseFont = true;
            this.btnAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.ImageOptions.Image")));
            this.btnAdd.Location = new System.Drawing.Point(418, 2);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnAdd.MaximumSize = new System.Drawing.Size(0, 60);
            this.btnAdd.MinimumSize = new System.Drawing.Size(0, 60);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(206, 60);
            this.btnAdd.StyleController = this.layoutControl1;
            this.btnAdd.TabIndex = 6;
            this.btnAdd.Text = "开单";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem2});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 11);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1042, 75);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btnAdd;
            this.layoutControlItem3.Location = new System.Drawing.Point(416, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(210, 64);
            this.layoutControlItem3.Text = "开单";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.btnClean;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(208, 64);
            this.layoutControlItem4.Text = "清空";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.btnAdd_Preview;
            this.layoutControlItem7.Location = new System.Drawing.Point(626, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(208, 64);
            this.layoutControlItem7.Text = "开单并预览";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.btnAdd_Print;
            this.layoutControlItem8.Location = new System.Drawing.Point(834, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(208, 64);
            this.layoutControlItem8.Text = "开单并打印";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnEdit;
            this.layoutControlItem2.Location = new System.Drawing.Point(208, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(208, 64);
            this.layoutControlItem2.Text = "修改";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // FrmEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1259, 868);
            this.ControlBox = false;
            this.Controls.Add(this.pnlContainer);
            this.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.Name = "FrmEdit";
            this.Text = "新开单据";
            this.Load += new System.EventHandler(this.FrmEdit_Load);
            this.Resize += new System.EventHandler(this.FrmEdit_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            this.pnlContainer.PerformLayout();
            this.pnlReceipt.ResumeLayout(false);
            this.pnlReceipt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teReceiptDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCanEditDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbPayee.Properties)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPaytype.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReason2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReason1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPayer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbCNType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalBig.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbReason2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbReason1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbPayer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbPaytype.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deReceiptDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deReceiptDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pmTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer tmrTime;
        private DevExpress.XtraEditors.PanelControl pnlContainer;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton btnClean;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private System.Windows.Forms.Panel pnlReceipt;
        private DevExpress.XtraEditors.TimeEdit teReceiptDate;
        private DevExpress.XtraEditors.CheckEdit chkCanEditDate;
        public DevExpress.XtraEditors.LabelControl lblReceiptNo;
        private DevExpress.XtraEditors.LabelControl lblSignet;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl lblCreator;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.ComboBoxEdit cbbPayee;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraEditors.TextEdit txtTotalBig;
        private DevExpress.XtraEditors.ComboBoxEdit cbbReason2;
        private DevExpress.XtraEditors.ComboBoxEdit cbbRemark;
        private DevExpress.XtraEditors.ComboBoxEdit cbbReason1;
        private DevExpress.XtraEditors.ComboBoxEdit cbbPayer;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cbbPaytype;
        private DevExpress.XtraEditors.TextEdit txtTotal;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.DateEdit deReceiptDate;
        private DevExpress.XtraEditors.DropDownButton btnAdd_Print;
        private DevExpress.XtraEditors.DropDownButton btnAdd_Preview;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraBars.PopupMenu pmTemplate;
        public DevExpress.XtraEditors.ComboBoxEdit cbbCNType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        public DevExpress.XtraEditors.DropDownButton btnEdit;
        private DevExpress.XtraEditors.LabelControl lblLabel;
        public DevExpress.XtraEditors.ComboBoxEdit cbbStatus;
        private DevExpress.XtraEditors.CheckEdit chkPayer;
        private DevExpress.XtraEditors.CheckEdit chkPaytype;
        private DevExpress.XtraEditors.CheckEdit chkReason2;
        private DevExpress.XtraEditors.CheckEdit chkStatus;
        private DevExpress.XtraEditors.CheckEdit chkTotal;
        private DevExpress.XtraEditors.CheckEdit chkRemark;
        private DevExpress.XtraEditors.CheckEdit chkReason1;
        private DevExpress.XtraBars.BarManager barManager1;
    }
}
