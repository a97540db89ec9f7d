/*
 * Hosts the main MDI window. On load it fills the status bar and checks registration, then a
 * one-shot timer opens the receipt list and receipt editor as fixed tabs. Menu items open child
 * forms inside this window, or as separate dialogs. ChangeActiveTab is public so other code can
 * switch the editor tab between add and edit mode; it finds that tab by its image, not its
 * position. On close the form backs up the database and saves the current skin name.
 */
using System;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraBars;
using DevExpress.LookAndFeel;
namespace Avatar
{
    public partial class FrmMain : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds the most recently constructed main form so other code can reach it, for example to
        /// call ChangeActiveTab. Nothing in this class clears it after the form closes.
        /// </summary>
        public static FrmMain Instance;

        public FrmMain()
        {
            // Set before InitializeComponent, so the reference exists even while the designer
            // setup is still running.
            Instance = this;
            InitializeComponent();
        }
        #region 窗体初始显示  
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Replaces the designer's title with the product name and version number.
            this.Text = string.Format("{0} {1}", AHelper.SOFTNAME, "3.7");

            //状态栏信息显示
            barStcUser.Caption = "当前用户:" + CurrentUser.Username;
            barStcPower.Caption = "用户权限:" + CurrentUser.Power;
            // These captions overwrite the designer's placeholder labels, so the prefix text here
            // is what the user actually sees.
            barStcIP.Caption = "本机IP:" + SystemHelper.GetLocalIP();
            barBtnSoftPath.Caption = "程序目录:" + Application.StartupPath;
            //检查注册
            CheckLoveDollars();
            //启动定时器
            tmrInit.Interval = 100;
            // The timer is only enabled after the registration check returns. If that check opens
            // its modal dialog, the default tabs wait until the dialog is closed.
            tmrInit.Enabled = true;
            //初始化界面的翻译
            ReceiptHelper.InitTranslate(this);

            // Hidden at load regardless of designer settings, so this entry never appears in the
            // system popup.
            barBtnCreateShortCut.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        }
        #endregion

        /// <summary>
        /// Runs on every close, including a user switch, so a database backup happens each time
        /// this window goes away. The skin is saved under section Main, key SkinName.
        /// </summary>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            //软件退出时备份数据
            DBHelper.BackupSQLite();
            //记住界面皮肤
            IniHelper.WriteString("Main", "SkinName", UserLookAndFeel.Default.SkinName);
        }

        private void tmrInit_Tick(object sender, EventArgs e)
        {
            // The finally block turns the timer off even if InitDefaultForm throws, so the default
            // tabs are attempted only once. Any exception still propagates.
            try
            {
                //主窗体初始显示
                InitDefaultForm();
            }
            finally
            {

                tmrInit.Enabled = false;
            }
        }

        //初始显示到收据列表界面
        public void InitDefaultForm()
        {
            //界面初始化处理
            xtraTabbedMdiManager1.MdiParent = this;
            // Close buttons appear on the active tab and in the tab control header. Images must
            // point at imgCollection before any ImageIndex is assigned below.
            xtraTabbedMdiManager1.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InActiveTabPageAndTabControlHeader;  //显示
            xtraTabbedMdiManager1.Images = imgCollection;

            //默认加载第一个列表界面
            var ChildForm = Application.OpenForms["frmList"];
            // Reuses an open form whose Name is frmList; otherwise it creates one. Pages[0] below
            // assumes this is the first page the manager holds.
            if (ChildForm == null) ChildForm = new FrmList();
            ChildForm.MdiParent = this;
            ChildForm.Show();
            // The list is shown first, so it is page 0, with the list image.
            xtraTabbedMdiManager1.Pages[0].ImageIndex = (int)ImageDef.tab_receipt_list;
            // The list tab cannot be closed from its tab.
            xtraTabbedMdiManager1.Pages[0].ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;

            //开启一个新开界面
            var editFrm = Application.OpenForms["frmEdit"];
            // Same reuse rule for the editor, found by the name frmEdit. It must be the second
            // page for Pages[1] to hit it.
            if (editFrm == null) editFrm = new FrmEdit();
            editFrm.MdiParent = this;
            editFrm.Show();
            // The editor starts as page 1 with the add image. ChangeActiveTab finds it by that image
            // and switches it between the add and edit images to mark the mode.
            xtraTabbedMdiManager1.Pages[1].ImageIndex = (int)ImageDef.tab_receipt_add;
            // The editor tab also cannot be closed, which keeps the page ChangeActiveTab looks for
            // in place.
            xtraTabbedMdiManager1.Pages[1].ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
        }

        //检查和加载注册信息
        public void CheckLoveDollars()
        {
            // Both values are literals; nothing is read from the assembly.
            barStcVersion.Caption = string.Format("版本号:{0}({1})", "3.7", "2022-07-01");

            barStcCompile.Caption = "版本类型:单机版";

            // The result is stored in a shared static flag so other code can read the registration
            // state without re-checking.
            ALLHelper.IsLoveDollars = RegMachineHelper.CheckRegResult();
            if (ALLHelper.IsLoveDollars)
            {
                barStcRegister.Caption = "注册状态:已注册";
            }
            else
            {
                // The unregistered caption is also shown in red.
                barStcRegister.Caption = "注册状态:未注册";
                barStcRegister.ItemAppearance.Normal.ForeColor = System.Drawing.Color.Red;

                FrmRegMachine regFrm = new FrmRegMachine();
                // The dialog is modal. The flag and captions set above are not refreshed here
                // after it closes.
                regFrm.ShowDialog();
            }
        }

        //自动切换当前激活的标签
        public void ChangeActiveTab(bool isEditTab)
        {
            // It stays -1 if no page carries a matching image. Indexing Pages with -1 would then
            // throw, so this relies on InitDefaultForm having already opened the editor tab.
            int tab_edit = -1;
            //查找当前标签索引位置
            for (int i = 0; i < xtraTabbedMdiManager1.Pages.Count; i++)
            {
                // Tabs are found by their image index rather than by position, so they can be
                // reordered or have other pages opened between them.
                // The editor tab carries either the add or the edit image depending on its mode,
                // so both must be matched.
                if (xtraTabbedMdiManager1.Pages[i].ImageIndex == (int)ImageDef.tab_receipt_add 
                    || xtraTabbedMdiManager1.Pages[i].ImageIndex == (int)ImageDef.tab_receipt_edit)
                    tab_edit = i;
            }

            // When more than one page carries an add or edit image, the last one in page order
            // wins, because the loop keeps overwriting tab_edit.
            if (isEditTab)
            {
                //当前标签为新开，自动切换为编辑标签
                xtraTabbedMdiManager1.Pages[tab_edit].Text = "修改单据";
                // Swapping to the edit image keeps the tab findable on the next call, since both
                // images are matched.
                xtraTabbedMdiManager1.Pages[tab_edit].ImageIndex = (int)ImageDef.tab_receipt_edit;
                xtraTabbedMdiManager1.SelectedPage = xtraTabbedMdiManager1.Pages[tab_edit];

                // In edit mode the receipt-number menu is disabled until the tab returns to add
                // mode.
                barBtnReceiptNo.Enabled = false; //修改模式下单据编号不能再修改
            }
            else
            {
                //当前标签为编辑状态，自动切换为新开单据，并激活新开
                xtraTabbedMdiManager1.Pages[tab_edit].Text = "新开单据";
                // Restoring the add image lets the next call, and the initial lookup, find the tab
                // again.
                xtraTabbedMdiManager1.Pages[tab_edit].ImageIndex = (int)ImageDef.tab_receipt_add;
                // After leaving edit mode the editor is reset to the add image and brought to the front.
                xtraTabbedMdiManager1.SelectedPage = xtraTabbedMdiManager1.Pages[tab_edit];

                // Re-enabled here, matching the disable in edit mode.
                barBtnReceiptNo.Enabled = true; //单据编号可以编辑
            }
        }

        #region 菜单事件处理
        //切换用户
        private void barBtnSwitchUser_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Closing this window also fires FormClosed, so backup and skin saving run before the
            // caller sees Cancel.
            DialogResult = DialogResult.Cancel; //作为返回的登录窗口的登录标识，如果退出登录界面则退出系统
            Close();
        }

        //系统用户管理，只有管理员可操作
        private void barBtnUser_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The role check is an exact string comparison against the stored power name.
            if(CurrentUser.Power != "管理员")
            {
                // Shows a message and returns early, so no user form is opened for
                // non-administrators.
                MT.Error("只有管理员才能使用该功能");
                return;
            }
            FrmUser frmUser = new FrmUser();
            frmUser.MdiParent = this;
            frmUser.Show();
        }

        //修改用户密码
        private void barBtnEditPassword_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Each click creates a new child rather than reusing an open one, so repeated clicks
            // open separate tabs. The same holds for the menu handlers below that set MdiParent.
            FrmEditPassword frmEditPass = new FrmEditPassword();
            frmEditPass.MdiParent = this;
            frmEditPass.Show();
        }

        //打开备份目录
        private void barBtnBackupPath_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Creates the backup folder first so the folder-open call always has a directory to
            // open.
            if (!Directory.Exists(AHelper.BACKUP_PATH)) Directory.CreateDirectory(AHelper.BACKUP_PATH);
            SystemHelper.OpenFolder(AHelper.BACKUP_PATH);
        }

        //创建桌面快捷方式，隐藏未实现功能
        private void barBtnCreateShortCut_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        //系统设置
        private void barBtnSetting_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmSetting frmSetting = new FrmSetting();
            frmSetting.MdiParent = this;
            frmSetting.Show();
        }

        //翻译管理
        private void barBtnTranslate_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmTranslate frmTrans = new FrmTranslate();
            frmTrans.MdiParent =this;
            frmTrans.Show();
        }

        //公司抬头
        private void barBtnCompany_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmCompany frmCompany = new FrmCompany();
            frmCompany.MdiParent = this;
            frmCompany.Show();
        }

        //单据编号 收据
        private void barBtnReceiptNo_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmReceiptNo no = new FrmReceiptNo();
            no.MdiParent = this;
            no.Show();
        }
        //单据状态
        private void barBtnReceiptStatus_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmStatus rstatus = new FrmStatus();
            rstatus.MdiParent = this;
            rstatus.Show();
        }

        //模板管理
        private void barBtnTemplate_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmTemplate frmTemplate = new FrmTemplate();
            frmTemplate.MdiParent = this;
            frmTemplate.Show();
        }
        //批量开单
        private void barBtnBatchCreate_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmBatchCreate frmBatch = new FrmBatchCreate();
            frmBatch.MdiParent = this;
            frmBatch.Show();
        }

        //批量导入
        private void barBtnImportReceipt_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmReceiptImport frmRpt = new FrmReceiptImport();
            frmRpt.MdiParent = this;
            frmRpt.Show();
        }

        //批量导入交款单位
        private void barBtnImportPayer_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmPayerImport frmPayer = new FrmPayerImport();
            frmPayer.MdiParent = this;
            frmPayer.Show();
        }

        //收款方式
        private void barBtnPaytype_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmPaytype frmPaytype = new FrmPaytype();
            frmPaytype.MdiParent = this;
            frmPaytype.Show();
        }

        //收款交款单位
        private void barBtnPayer_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmPayer frmPayer = new FrmPayer();
            frmPayer.MdiParent = this;
            frmPayer.Show();
        }

        //收款事由
        private void barBtnReason1_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmReason1 frm = new FrmReason1();
            frm.MdiParent = this;
            frm.Show();
        }

        //其他说明
        private void barBtnReason2_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmReason2 frm = new FrmReason2();
            frm.MdiParent = this;
            frm.Show();
        }
        //备注
        private void barBtnRemark_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmRemark frm = new FrmRemark();
            frm.MdiParent = this;
            frm.Show();
        }

        //收据统计
        private void barBtnStat_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmStat stat = new FrmStat();
            stat.MdiParent = this;
            stat.Show();
        }

        //查看帮助
        private void barBtnSupport_ItemClick(object sender, ItemClickEventArgs e)
        {
            SystemHelper.OpenUrl("https://www.receipt-soft.example/faq.aspx");
        }

        //注册码申请
        private void barBtnRegister_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmRegMachine reg = new FrmRegMachine();
            // Same modal dialog the load-time check opens. The status bar is not updated when it
            // closes.
            reg.ShowDialog();
        }

        //进入官方网站
        private void barBtnHome_ItemClick(object sender, ItemClickEventArgs e)
        {
            SystemHelper.OpenUrl("https://www.receipt-soft.example");
        }

        //回收站
        private void barBtnRecycle_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmDeleted frm = new FrmDeleted();
            // No MdiParent is set, so the recycle bin opens as its own top-level window instead of
            // a tab.
            frm.Show();
        }

        //购买软件
        private void barBtnBuy_ItemClick(object sender, ItemClickEventArgs e)
        {
            SystemHelper.OpenUrl("https://store.example/item?id=0");
        }

        //微信公众号
        private void barBtnWeixin_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmWeixin frm = new FrmWeixin();
            // Shown modally, so the main window is blocked until it closes.
            frm.ShowDialog();
        }

        //计算器
        private void barBtnCompute_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Passes an executable name through the same helper the web links use.
            SystemHelper.OpenUrl("calc.exe");
        }

        //打开软件所在目录
        private void barBtnSoftPath_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the startup directory that the status-bar caption displays.
            SystemHelper.OpenFolder(Application.StartupPath);
        }
        #endregion

    }
}
