namespace Avatar
{
    partial class FrmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.imgCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.xtraTabbedMdiManager1 = new DevExpress.XtraTabbedMdi.XtraTabbedMdiManager(this.components);
            this.tmrInit = new System.Windows.Forms.Timer(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barStatus = new DevExpress.XtraBars.Bar();
            this.barStcUser = new DevExpress.XtraBars.BarStaticItem();
            this.barStcPower = new DevExpress.XtraBars.BarStaticItem();
            this.barStcRegister = new DevExpress.XtraBars.BarStaticItem();
            this.barStcCompile = new DevExpress.XtraBars.BarStaticItem();
            this.barStcVersion = new DevExpress.XtraBars.BarStaticItem();
            this.barStcIP = new DevExpress.XtraBars.BarStaticItem();
            this.barBtnSoftPath = new DevExpress.XtraBars.BarButtonItem();
            this.barMainMenu = new DevExpress.XtraBars.Bar();
            this.skinDropDown = new DevExpress.XtraBars.SkinDropDownButtonItem();
            this.barBtnSystem = new DevExpress.XtraBars.BarButtonItem();
            this.pmSystem = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barBtnSwitchUser = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnUser = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnEditPassword = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnBackupPath = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnCreateShortCut = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSetting = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnTranslate = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnCompany = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnReceiptNo = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnReceiptStatus = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnTemplate = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnBatch = new DevExpress.XtraBars.BarButtonItem();
            this.pmBatch = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barBtnBatchCreate = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnImportReceipt = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnImportPayer = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnPaytype = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnPayer = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnReason1 = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnReason2 = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnRemark = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnStat = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnHelp = new DevExpress.XtraBars.BarButtonItem();
            this.pmHelp = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barBtnSupport = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnRegister = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnHome = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnBuy = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnWeixin = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnRecycle = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnCompute = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.imgCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmBatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // imgCollection
            // 
            this.imgCollection.ImageSize = new System.Drawing.Size(24, 24);
            this.imgCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgCollection.ImageStream")));
            this.imgCollection.Images.SetKeyName(0, "historyitem_32x32.png");
            this.imgCollection.Images.SetKeyName(1, "add_32x32.png");
            this.imgCollection.Images.SetKeyName(2, "edit_32x32.png");
            // 
            // xtraTabbedMdiManager1
            // 
            this.xtraTabbedMdiManager1.MdiParent = this;
            // 
            // tmrInit
            // 
            this.tmrInit.Tick += new System.EventHandler(this.tmrInit_Tick);
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barStatus,
            this.barMainMenu});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnSwitchUser,
            this.barStcPower,
            this.barStcUser,
            this.barStcRegister,
            this.barStcCompile,
            this.barStcVersion,
            this.barStcIP,
            this.barBtnSoftPath,
            this.barBtnUser,
            this.barBtnEditPassword,
            this.barBtnBackupPath,
            this.barBtnCreateShortCut,
            this.barBtnSystem,
            this.barBtnTranslate,
            this.barBtnCompany,
            this.barBtnReceiptStatus,
            this.barBtnTemplate,
            this.barBtnBatchCreate,
            this.barBtnImportReceipt,
            this.barBtnBatch,
            this.barBtnPaytype,
            this.barBtnPayer,
            this.barBtnReason1,
            this.barBtnStat,
            this.barBtnRegister,
            this.barBtnHome,
            this.barBtnBuy,
            this.barBtnWeixin,
            this.barBtnHelp,
            this.barBtnCompute,
            this.skinDropDown,
            this.barBtnReceiptNo,
            this.barBtnReason2,
            this.barBtnRemark,
            this.barBtnSetting,
            this.barBtnSupport,
            this.barBtnImportPayer,
            this.barBtnRecycle});
            this.barManager1.MainMenu = this.barMainMenu;
            this.barManager1.MaxItemId = 64;
            this.barManager1.StatusBar = this.barStatus;
            // 
            // barStatus
            // 
            this.barStatus.BarName = "barStatus";
            this.barStatus.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barStatus.DockCol = 0;
            this.barStatus.DockRow = 0;
            this.barStatus.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barStatus.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStcUser),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStcPower),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStcRegister),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStcCompile),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStcVersion),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStcIP),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSoftPath)});
            this.barStatus.OptionsBar.AllowQuickCustomization = false;
            this.barStatus.OptionsBar.DrawDragBorder = false;
            this.barStatus.OptionsBar.UseWholeRow = true;
            this.barStatus.Text = "barStatus";
            // 
            // barStcUser
            // 
            this.barStcUser.Caption = "当前用户:";
            this.barStcUser.Id = 11;
            this.barStcUser.Name = "barStcUser";
            // 
            // barStcPower
            // 
            this.barStcPower.Caption = "用户权限:";
            this.barStcPower.Id = 10;
            this.barStcPower.Name = "barStcPower";
            // 
            // barStcRegister
            // 
            this.barStcRegister.Caption = "注册状态:";
            this.barStcRegister.Id = 13;
            this.barStcRegister.Name = "barStcRegister";
            // 
            // barStcCompile
            // 
            this.barStcCompile.Caption = "版本类型:";
            this.barStcCompile.Id = 14;
            this.barStcCompile.Name = "barStcCompile";
            // 
            // barStcVersion
            // 
            this.barStcVersion.Caption = "版本号:";
            this.barStcVersion.Id = 15;
            this.barStcVersion.Name = "barStcVersion";
            // 
            // barStcIP
            // 
            this.barStcIP.Caption = "本机IP:";
            this.barStcIP.Id = 16;
            this.barStcIP.Name = "barStcIP";
            // 
            // barBtnSoftPath
            // 
            this.barBtnSoftPath.Caption = "软件目录:";
            this.barBtnSoftPath.Id = 17;
            this.barBtnSoftPath.Name = "barBtnSoftPath";
            toolTipTitleItem1.Text = "提示";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "点击打开软件所在目录";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.barBtnSoftPath.SuperTip = superToolTip1;
            this.barBtnSoftPath.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSoftPath_ItemClick);
            // 
            // barMainMenu
            // 
            this.barMainMenu.BarName = "barMainMenu";
            this.barMainMenu.DockCol = 0;
            this.barMainMenu.DockRow = 0;
            this.barMainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMainMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.skinDropDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSystem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSetting),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnTranslate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnCompany),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnReceiptNo),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnReceiptStatus),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnTemplate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnBatch),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnPaytype),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnPayer),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnReason1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnReason2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnRemark),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnStat),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnHelp),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnRegister),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnCompute)});
            this.barMainMenu.OptionsBar.DrawBorder = false;
            this.barMainMenu.OptionsBar.DrawDragBorder = false;
            this.barMainMenu.OptionsBar.MultiLine = true;
            this.barMainMenu.OptionsBar.UseWholeRow = true;
            this.barMainMenu.Text = "barMainMenu";
            // 
            // skinDropDown
            // 
            this.skinDropDown.Id = 51;
            this.skinDropDown.Name = "skinDropDown";
            // 
            // barBtnSystem
            // 
            this.barBtnSystem.AccessibleName = "";
            this.barBtnSystem.ActAsDropDown = true;
            this.barBtnSystem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barBtnSystem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barBtnSystem.Caption = "系统管理";
            this.barBtnSystem.DropDownControl = this.pmSystem;
            this.barBtnSystem.Hint = null;
            this.barBtnSystem.Id = 23;
            this.barBtnSystem.Name = "barBtnSystem";
            this.barBtnSystem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // pmSystem
            // 
            this.pmSystem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSwitchUser, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnUser),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnEditPassword, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnBackupPath),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnCreateShortCut)});
            this.pmSystem.Manager = this.barManager1;
            this.pmSystem.Name = "pmSystem";
            // 
            // barBtnSwitchUser
            // 
            this.barBtnSwitchUser.Caption = "切换用户";
            this.barBtnSwitchUser.Id = 6;
            this.barBtnSwitchUser.Name = "barBtnSwitchUser";
            this.barBtnSwitchUser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSwitchUser_ItemClick);
            // 
            // barBtnUser
            // 
            this.barBtnUser.AccessibleName = "";
            this.barBtnUser.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barBtnUser.Caption = "用户管理";
            this.barBtnUser.Hint = null;
            this.barBtnUser.Id = 19;
            this.barBtnUser.Name = "barBtnUser";
            this.barBtnUser.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnUser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnUser_ItemClick);
            // 
            // barBtnEditPassword
            // 
            this.barBtnEditPassword.AccessibleName = "";
            this.barBtnEditPassword.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barBtnEditPassword.Caption = "修改密码";
            this.barBtnEditPassword.Hint = null;
            this.barBtnEditPassword.Id = 20;
            this.barBtnEditPassword.Name = "barBtnEditPassword";
            this.barBtnEditPassword.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnEditPassword.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnEditPassword_ItemClick);
            // 
            // barBtnBackupPath
            // 
            this.barBtnBackupPath.AccessibleName = "";
            this.barBtnBackupPath.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barBtnBackupPath.Caption = "备份目录";
            this.barBtnBackupPath.Hint = null;
            this.barBtnBackupPath.Id = 21;
            this.barBtnBackupPath.Name = "barBtnBackupPath";
            this.barBtnBackupPath.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnBackupPath.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnBackupPath_ItemClick);
            // 
            // barBtnCreateShortCut
            // 
            this.barBtnCreateShortCut.AccessibleName = "";
            this.barBtnCreateShortCut.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barBtnCreateShortCut.Caption = "创建桌面快捷方式";
            this.barBtnCreateShortCut.Hint = null;
            this.barBtnCreateShortCut.Id = 22;
            this.barBtnCreateShortCut.Name = "barBtnCreateShortCut";
            this.barBtnCreateShortCut.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnCreateShortCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnCreateShortCut_ItemClick);
            // 
            // barBtnSetting
            // 
            this.barBtnSetting.Caption = "系统设置";
            this.barBtnSetting.Id = 58;
            this.barBtnSetting.Name = "barBtnSetting";
            this.barBtnSetting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSetting_ItemClick);
            // 
            // barBtnTranslate
            // 
            this.barBtnTranslate.AccessibleName = "";
            this.barBtnTranslate.ActAsDropDown = true;
            this.barBtnTranslate.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barBtnTranslate.Caption = "数据字典";
            this.barBtnTranslate.Hint = null;
            this.barBtnTranslate.Id = 25;
            this.barBtnTranslate.Name = "barBtnTranslate";
            this.barBtnTranslate.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnTranslate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnTranslate_ItemClick);
            // 
            // barBtnCompany
            // 
            this.barBtnCompany.AccessibleName = "";
            this.barBtnCompany.ActAsDropDown = true;
            this.barBtnCompany.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barBtnCompany.Caption = "公司抬头";
            this.barBtnCompany.Hint = null;
            this.barBtnCompany.Id = 26;
            this.barBtnCompany.Name = "barBtnCompany";
            this.barBtnCompany.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnCompany.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnCompany_ItemClick);
            // 
            // barBtnReceiptNo
            // 
            this.barBtnReceiptNo.Caption = "单据编号";
            this.barBtnReceiptNo.Id = 54;
            this.barBtnReceiptNo.Name = "barBtnReceiptNo";
            this.barBtnReceiptNo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnReceiptNo_ItemClick);
            // 
            // barBtnReceiptStatus
            // 
            this.barBtnReceiptStatus.AccessibleName = "";
            this.barBtnReceiptStatus.ActAsDropDown = true;
            this.barBtnReceiptStatus.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barBtnReceiptStatus.Caption = "单据状态";
            this.barBtnReceiptStatus.Hint = null;
            this.barBtnReceiptStatus.Id = 28;
            this.barBtnReceiptStatus.Name = "barBtnReceiptStatus";
            this.barBtnReceiptStatus.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnReceiptStatus.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnReceiptStatus_ItemClick);
            // 
            // barBtnTemplate
            // 
            this.barBtnTemplate.AccessibleName = "";
            this.barBtnTemplate.ActAsDropDown = true;
            this.barBtnTemplate.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barBtnTemplate.Caption = "模板管理";
            this.barBtnTemplate.Hint = null;
            this.barBtnTemplate.Id = 29;
            this.barBtnTemplate.Name = "barBtnTemplate";
            this.barBtnTemplate.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnTemplate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnTemplate_ItemClick);
            // 
            // barBtnBatch
            // 
            this.barBtnBatch.AccessibleName = "";
            this.barBtnBatch.ActAsDropDown = true;
            this.barBtnBatch.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barBtnBatch.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barBtnBatch.Caption = "批量操作";
            this.barBtnBatch.DropDownControl = this.pmBatch;
            this.barBtnBatch.Hint = null;
            this.barBtnBatch.Id = 33;
            this.barBtnBatch.Name = "barBtnBatch";
            this.barBtnBatch.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // pmBatch
            // 
            this.pmBatch.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnBatchCreate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnImportReceipt),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnImportPayer)});
            this.pmBatch.Manager = this.barManager1;
            this.pmBatch.Name = "pmBatch";
            // 
            // barBtnBatchCreate
            // 
            this.barBtnBatchCreate.AccessibleName = "";
            this.barBtnBatchCreate.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barBtnBatchCreate.Caption = "批量开单";
            this.barBtnBatchCreate.Hint = null;
            this.barBtnBatchCreate.Id = 30;
            this.barBtnBatchCreate.Name = "barBtnBatchCreate";
            this.barBtnBatchCreate.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnBatchCreate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnBatchCreate_ItemClick);
            // 
            // barBtnImportReceipt
            // 
            this.barBtnImportReceipt.AccessibleName = "";
            this.barBtnImportReceipt.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barBtnImportReceipt.Caption = "批量导入收据";
            this.barBtnImportReceipt.Hint = null;
            this.barBtnImportReceipt.Id = 31;
            this.barBtnImportReceipt.Name = "barBtnImportReceipt";
            this.barBtnImportReceipt.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnImportReceipt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnImportReceipt_ItemClick);
            // 
            // barBtnImportPayer
            // 
            this.barBtnImportPayer.Caption = "批量导入交款单位";
            this.barBtnImportPayer.Id = 62;
            this.barBtnImportPayer.Name = "barBtnImportPayer";
            this.barBtnImportPayer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnImportPayer_ItemClick);
            // 
            // barBtnPaytype
            // 
            this.barBtnPaytype.AccessibleName = "";
            this.barBtnPaytype.ActAsDropDown = true;
            this.barBtnPaytype.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barBtnPaytype.Caption = "收款方式";
            this.barBtnPaytype.Hint = null;
            this.barBtnPaytype.Id = 34;
            this.barBtnPaytype.Name = "barBtnPaytype";
            this.barBtnPaytype.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnPaytype.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnPaytype_ItemClick);
            // 
            // barBtnPayer
            // 
            this.barBtnPayer.AccessibleName = "";
            this.barBtnPayer.ActAsDropDown = true;
            this.barBtnPayer.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barBtnPayer.Caption = "交款单位";
            this.barBtnPayer.Hint = null;
            this.barBtnPayer.Id = 35;
            this.barBtnPayer.Name = "barBtnPayer";
            this.barBtnPayer.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnPayer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnPayer_ItemClick);
            // 
            // barBtnReason1
            // 
            this.barBtnReason1.AccessibleName = "";
            this.barBtnReason1.ActAsDropDown = true;
            this.barBtnReason1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barBtnReason1.Caption = "收款事由";
            this.barBtnReason1.Hint = null;
            this.barBtnReason1.Id = 36;
            this.barBtnReason1.Name = "barBtnReason1";
            this.barBtnReason1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnReason1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnReason1_ItemClick);
            // 
            // barBtnReason2
            // 
            this.barBtnReason2.Caption = "其它说明";
            this.barBtnReason2.Id = 56;
            this.barBtnReason2.Name = "barBtnReason2";
            this.barBtnReason2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnReason2_ItemClick);
            // 
            // barBtnRemark
            // 
            this.barBtnRemark.Caption = "备注";
            this.barBtnRemark.Id = 57;
            this.barBtnRemark.Name = "barBtnRemark";
            this.barBtnRemark.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnRemark_ItemClick);
            // 
            // barBtnStat
            // 
            this.barBtnStat.AccessibleName = "";
            this.barBtnStat.ActAsDropDown = true;
            this.barBtnStat.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barBtnStat.Caption = "单据统计";
            this.barBtnStat.Hint = null;
            this.barBtnStat.Id = 38;
            this.barBtnStat.Name = "barBtnStat";
            this.barBtnStat.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnStat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnStat_ItemClick);
            // 
            // barBtnHelp
            // 
            this.barBtnHelp.AccessibleName = "";
            this.barBtnHelp.ActAsDropDown = true;
            this.barBtnHelp.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barBtnHelp.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barBtnHelp.Caption = "帮助";
            this.barBtnHelp.DropDownControl = this.pmHelp;
            this.barBtnHelp.Hint = null;
            this.barBtnHelp.Id = 48;
            this.barBtnHelp.Name = "barBtnHelp";
            this.barBtnHelp.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // pmHelp
            // 
            this.pmHelp.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSupport),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnRegister),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnHome),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnBuy, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnWeixin),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnRecycle)});
            this.pmHelp.Manager = this.barManager1;
            this.pmHelp.Name = "pmHelp";
            // 
            // barBtnSupport
            // 
            this.barBtnSupport.Caption = "常见问题";
            this.barBtnSupport.Id = 60;
            this.barBtnSupport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnSupport.ImageOptions.Image")));
            this.barBtnSupport.Name = "barBtnSupport";
            this.barBtnSupport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSupport_ItemClick);
            // 
            // barBtnRegister
            // 
            this.barBtnRegister.AccessibleName = "";
            this.barBtnRegister.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barBtnRegister.Caption = "注册软件";
            this.barBtnRegister.Hint = null;
            this.barBtnRegister.Id = 40;
            this.barBtnRegister.Name = "barBtnRegister";
            this.barBtnRegister.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnRegister.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnRegister_ItemClick);
            // 
            // barBtnHome
            // 
            this.barBtnHome.AccessibleName = "";
            this.barBtnHome.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barBtnHome.Caption = "官方网站";
            this.barBtnHome.Hint = null;
            this.barBtnHome.Id = 41;
            this.barBtnHome.ImageOptions.Image = global::Avatar.Properties.Resources.home24;
            this.barBtnHome.Name = "barBtnHome";
            this.barBtnHome.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnHome.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnHome_ItemClick);
            // 
            // barBtnBuy
            // 
            this.barBtnBuy.AccessibleName = "";
            this.barBtnBuy.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barBtnBuy.Caption = "购买软件";
            this.barBtnBuy.Hint = null;
            this.barBtnBuy.Id = 45;
            this.barBtnBuy.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnBuy.ImageOptions.Image")));
            this.barBtnBuy.Name = "barBtnBuy";
            this.barBtnBuy.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnBuy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnBuy_ItemClick);
            // 
            // barBtnWeixin
            // 
            this.barBtnWeixin.AccessibleName = "";
            this.barBtnWeixin.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barBtnWeixin.Caption = "微信公众号";
            this.barBtnWeixin.Hint = null;
            this.barBtnWeixin.Id = 46;
            this.barBtnWeixin.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnWeixin.ImageOptions.Image")));
            this.barBtnWeixin.Name = "barBtnWeixin";
            this.barBtnWeixin.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnWeixin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnWeixin_ItemClick);
            // 
            // barBtnRecycle
            // 
            this.barBtnRecycle.Caption = "单据回收站";
            this.barBtnRecycle.Id = 63;
            this.barBtnRecycle.Name = "barBtnRecycle";
            this.barBtnRecycle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnRecycle_ItemClick);
            // 
            // barBtnCompute
            // 
            this.barBtnCompute.AccessibleName = "";
            this.barBtnCompute.ActAsDropDown = true;
            this.barBtnCompute.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barBtnCompute.Caption = "计算器";
            this.barBtnCompute.Hint = null;
            this.barBtnCompute.Id = 49;
            this.barBtnCompute.ImageOptions.Image = global::Avatar.Properties.Resources.calc24;
            this.barBtnCompute.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barBtnCompute.ImageOptions.LargeImage")));
            this.barBtnCompute.Name = "barBtnCompute";
            this.barBtnCompute.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barBtnCompute.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnCompute_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(1234, 74);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 766);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(1234, 32);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 74);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 692);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1234, 74);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 692);
            // 
            // FrmMain
            // 
            this.ClientSize = new System.Drawing.Size(1234, 798);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IsMdiContainer = true;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "主界面";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imgCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmSystem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmBatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmHelp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.Utils.ImageCollection imgCollection;
        private DevExpress.XtraTabbedMdi.XtraTabbedMdiManager xtraTabbedMdiManager1;
        private System.Windows.Forms.Timer tmrInit;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.Bar barStatus;
        private DevExpress.XtraBars.BarStaticItem barStcUser;
        private DevExpress.XtraBars.BarStaticItem barStcPower;
        private DevExpress.XtraBars.BarStaticItem barStcRegister;
        private DevExpress.XtraBars.BarStaticItem barStcCompile;
        private DevExpress.XtraBars.BarStaticItem barStcVersion;
        private DevExpress.XtraBars.BarStaticItem barStcIP;
        private DevExpress.XtraBars.BarButtonItem barBtnSoftPath;
        private DevExpress.XtraBars.Bar barMainMenu;
        private DevExpress.XtraBars.SkinDropDownButtonItem skinDropDown;
        private DevExpress.XtraBars.BarButtonItem barBtnSystem;
        private DevExpress.XtraBars.PopupMenu pmSystem;
        private DevExpress.XtraBars.BarButtonItem barBtnSwitchUser;
        private DevExpress.XtraBars.BarButtonItem barBtnUser;
        private DevExpress.XtraBars.BarButtonItem barBtnEditPassword;
        private DevExpress.XtraBars.BarButtonItem barBtnBackupPath;
        private DevExpress.XtraBars.BarButtonItem barBtnCreateShortCut;
        private DevExpress.XtraBars.BarButtonItem barBtnTranslate;
        private DevExpress.XtraBars.BarButtonItem barBtnCompany;
        private DevExpress.XtraBars.BarButtonItem barBtnReceiptNo;
        private DevExpress.XtraBars.BarButtonItem barBtnReceiptStatus;
        private DevExpress.XtraBars.BarButtonItem barBtnTemplate;
        private DevExpress.XtraBars.BarButtonItem barBtnBatch;
        private DevExpress.XtraBars.PopupMenu pmBatch;
        private DevExpress.XtraBars.BarButtonItem barBtnBatchCreate;
        private DevExpress.XtraBars.BarButtonItem barBtnImportReceipt;
        private DevExpress.XtraBars.BarButtonItem barBtnPaytype;
        private DevExpress.XtraBars.BarButtonItem barBtnPayer;
        private DevExpress.XtraBars.BarButtonItem barBtnReason1;
        private DevExpress.XtraBars.BarButtonItem barBtnStat;
        private DevExpress.XtraBars.BarButtonItem barBtnHelp;
        private DevExpress.XtraBars.PopupMenu pmHelp;
        private DevExpress.XtraBars.BarButtonItem barBtnRegister;
        private DevExpress.XtraBars.BarButtonItem barBtnHome;
        private DevExpress.XtraBars.BarButtonItem barBtnBuy;
        private DevExpress.XtraBars.BarButtonItem barBtnWeixin;
        private DevExpress.XtraBars.BarButtonItem barBtnCompute;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barBtnReason2;
        private DevExpress.XtraBars.BarButtonItem barBtnRemark;
        private DevExpress.XtraBars.BarButtonItem barBtnSetting;
        private DevExpress.XtraBars.BarButtonItem barBtnSupport;
        public DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarButtonItem barBtnImportPayer;
        private DevExpress.XtraBars.BarButtonItem barBtnRecycle;
    }
}
