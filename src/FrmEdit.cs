/*
 * Runs a receipt entry form. It loads the user's ini settings, fills the pick lists from base
 * tables and keeps the date and time editors ticking with the clock unless manual date entry is
 * ticked. On save, GetMainContent copies the controls into the static ReceiptMain, and
 * AddReceiptMain or EditReceiptMain turns it into SQL text that DBHelper runs. Printing and
 * previewing reuse the add or edit path, then call ReportHelper.PrintReport. These steps talk
 * through static flags on ALLHelper (IsSaveSuccess, IsEdit, IsPreview): a drop-down's open event
 * sets the mode, and the save sets the result that later steps read.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraBars;
using System.Text;
using DevExpress.XtraEditors.Controls;
using System.Drawing.Drawing2D;

namespace Avatar
{
    public partial class FrmEdit : XtraForm
    {
        /// <summary>
        /// Static handle to the most recently constructed form, so code outside this form can reach
        /// it without a reference being passed.
        /// </summary>
        public static FrmEdit Instance;
        /// <summary>
        /// Shared buffer that btnAdd_Click and btnEdit_Click clear and refill on each save; several
        /// methods declare a local fSQL that hides this field.
        /// </summary>
        private StringBuilder fSQL = new StringBuilder();
        public FrmEdit()
        {
            // Assigned before the controls exist, so Instance is already set while
            // InitializeComponent runs.
            Instance = this;
            InitializeComponent();
        }

        #region Form Events
        /// <summary>
        /// Setting Checked below can fire the CheckedChanged handlers, which write the same value
        /// back to the ini; that is harmless because the value doesn't change.
        /// </summary>
        private void FrmEdit_Load(object sender, EventArgs e)
        {
            CtrlHelper.SetLayoutControl(layoutControl1);
            CtrlHelper.SetBarManager(barManager1);
            deReceiptDate.DateTime = DateTime.Now;
            teReceiptDate.Time = DateTime.Now;
            chkCanEditDate.Checked = IniHelper.GetBoolean("Main", "CanEditDate", false);
            // Set explicitly because CheckedChanged fires only when the loaded value differs from
            // the designer default of unchecked.
            tmrTime.Enabled = !chkCanEditDate.Checked;

            // Each check box uses its control Name as its ini key, the same key
            // chkPayer_CheckedChanged writes, so a renamed control loses its saved setting.
            chkPayer.Checked = IniHelper.GetBoolean("Main", chkPayer.Name, false);
            chkPaytype.Checked = IniHelper.GetBoolean("Main", chkPaytype.Name, false);
            chkReason1.Checked = IniHelper.GetBoolean("Main", chkReason1.Name, false);
            chkReason2.Checked = IniHelper.GetBoolean("Main", chkReason2.Name, false);
            chkRemark.Checked = IniHelper.GetBoolean("Main", chkRemark.Name, false);
            chkStatus.Checked = IniHelper.GetBoolean("Main", chkStatus.Name, false);
            chkTotal.Checked = IniHelper.GetBoolean("Main", chkTotal.Name, false);

            lblCreator.Text = CurrentUser.Username;
            // Provisional number for display; btnAdd_Click checks it again for a clash before
            // inserting.
            lblReceiptNo.Text = ReceiptNoHelper.GetReceiptNo();
            // Setting SelectedIndex fires cbbCNType_SelectedIndexChanged, which recomputes the
            // capital-letter total for the current amount.
            cbbCNType.SelectedIndex = IniHelper.GetInt("Main", "CNType", 0);

            ReceiptHelper.InitStatus(cbbStatus);
            // The menu is built before the three drop-down buttons are pointed at it.
            InitPopupTemplate();
            btnAdd_Preview.MenuManager = barManager1;
            btnAdd_Print.MenuManager = barManager1;
            btnEdit.MenuManager = barManager1;
            // All three drop-down buttons share one template menu; their ShowDropDownControl
            // handlers record which button opened it.
            btnAdd_Preview.DropDownControl = pmTemplate;
            btnAdd_Print.DropDownControl = pmTemplate;
            btnEdit.DropDownControl = pmTemplate;
            // Matches the menu width to a button width (about 204 pixels in the designer).
            pmTemplate.MinWidth = btnAdd_Preview.Width;

            InitPayer();
            CBoxEditHelper.InitComboBoxEdit(cbbReason1, "tb_Reason1");
            CBoxEditHelper.InitComboBoxEdit(cbbReason2, "tb_Reason2");
            CBoxEditHelper.InitComboBoxEdit(cbbRemark, "tb_Remark");
            CBoxEditHelper.InitCheckedComboBoxEdit(cbbPaytype, "tb_Paytype", "Content");
            // The payee list is filled from the Username column of tb_User, not from a receipt
            // base table.
            CBoxEditHelper.InitComboBoxEdit(cbbPayee, "tb_User", "Username");
            ReceiptHelper.InitTranslate(this);
        }

        /// <summary>
        /// Keeps the receipt date and time at the current moment while the timer is enabled. No
        /// Interval is set, so the WinForms default of 100 ms applies.
        /// </summary>
        private void tmrTime_Tick(object sender, EventArgs e)
        {
            deReceiptDate.DateTime = DateTime.Now;
            teReceiptDate.Time = DateTime.Now;
        }

        /// <summary>
        /// Centres the panel with integer division. For example, a width of 1300 and a panel width
        /// of 1082 give Left = 218 / 2 = 109. If the form is narrower than the panel, the result
        /// goes negative and the panel shifts off the left edge.
        /// </summary>
        private void FrmEdit_Resize(object sender, EventArgs e)
        {
            pnlContainer.Left = (Width - pnlContainer.Width) / 2;
            pnlContainer.Top = (Height - pnlContainer.Height) / 2;
        }
        #endregion

        #region 单据内容操作
        /// <summary>
        /// Public so the payer list can be reloaded from tb_Payer from outside the form as well as
        /// in Load.
        /// </summary>
        public void InitPayer()
        {
            CBoxEditHelper.InitComboBoxEdit(cbbPayer, "tb_Payer");
        }

        /// <summary>
        /// Doubles each single quote so the text fits inside a quoted SQL literal: O'Neil becomes
        /// O''Neil. Null stays null, and concatenation then writes it as an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Fills ReceiptMain from the controls. It returns false only when the amount is not
        /// positive, after showing an error and focusing the amount box. In that case ReceiptMain
        /// keeps the fields assigned before the check.
        /// </summary>
        private bool GetMainContent()
        {
            ReceiptMain.ReceiptNo = lblReceiptNo.Text;
            // The date comes from deReceiptDate and the time from teReceiptDate, joined with a
            // space; the date editor's own time part is ignored.
            ReceiptMain.ReceiptDate = deReceiptDate.DateTime.ToString("yyyy-MM-dd ") +
                                  teReceiptDate.Time.ToString("HH:mm:ss");
            // BaseData.Content is left holding the payer text; btnAdd_Click calls AHelper.AddPayer
            // before it overwrites Content for the other base tables.
            BaseData.Content = cbbPayer.Text;
            ReceiptMain.Payer = cbbPayer.Text;
            ReceiptMain.Paytype = cbbPaytype.Text;
            ReceiptMain.Reason1 = cbbReason1.Text;
            ReceiptMain.Reason2 = cbbReason2.Text;
            ReceiptMain.Remark = cbbRemark.Text;
            ReceiptMain.Creator = CurrentUser.Username;
            ReceiptMain.CreateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            ReceiptMain.Payee = cbbPayee.Text;
            // Prefixing "0" turns an empty box into "0" and so into 0, which fails the check
            // below; "12.5" becomes "012.5", which is still 12.5.
            ReceiptMain.Total = Convert.ToDecimal("0" + txtTotal.Text);
            if (ReceiptMain.Total <= 0)
            {
                MT.Error("金额不能为零");
                txtTotal.Focus();
                return false;
            }
            ReceiptMain.TotalBig = txtTotalBig.Text;

            // TotalBigTmp is set in txtTotal_TextChanged, not here, so the capital digits reflect the
            // last text change and the current conversion type.
            ReceiptHelper.SetTotalDigits(ReceiptMain.TotalBigTmp);

            // Both timestamps use the current moment; EditReceiptMain writes the editor stamps and
            // AddReceiptMain writes CreateDate.
            ReceiptMain.Status = cbbStatus.Text;
            ReceiptMain.DataLastEditor = CurrentUser.Username;
            ReceiptMain.DataLastEditTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            return true;
        }

        /// <summary>
        /// Only the fields whose check box is ticked are cleared. The amount is reset to "0" rather
        /// than emptied, which fires txtTotal_TextChanged and blanks the capital-letter total.
        /// </summary>
        private void CleanContent()
        {
            if (chkPayer.Checked) cbbPayer.Text = "";
            if (chkPaytype.Checked) cbbPaytype.Text = "";
            if (chkReason1.Checked) cbbReason1.Text = "";
            if (chkReason2.Checked) cbbReason2.Text = "";
            if (chkRemark.Checked) cbbRemark.Text = "";
            if (chkStatus.Checked) cbbStatus.Text = "";
            if (chkTotal.Checked) txtTotal.Text = "0";
        }

        /// <summary>
        /// Builds a single insert statement. The column list and the value list both hold 41
        /// entries in the same order, so adding or moving a column means changing both lists.
        /// </summary>
        public StringBuilder AddReceiptMain()
        {
            // This local buffer hides the field; the caller appends the result to the shared
            // buffer.
            StringBuilder fSQL = new StringBuilder();
            fSQL.Append(" insert into tb_ReceiptMain ( ");
            fSQL.Append(" Id,         ");
            fSQL.Append(" ReceiptNo,  ");
            fSQL.Append(" ReceiptDate,");
            fSQL.Append(" Payer,      ");
            fSQL.Append(" Paytype,    ");
            fSQL.Append(" Reason1,    ");
            fSQL.Append(" Reason2,    ");
            fSQL.Append(" Remark,     ");
            fSQL.Append(" Creator,    ");
            fSQL.Append(" CreateDate,  ");
            fSQL.Append(" Payee,      ");
            fSQL.Append(" Total,      ");
            fSQL.Append(" Total12,    ");
            fSQL.Append(" Total11,    ");
            fSQL.Append(" Total10,    ");
            fSQL.Append(" Total9,     ");
            fSQL.Append(" Total8,     ");
            fSQL.Append(" Total7,     ");
            fSQL.Append(" Total6,     ");
            fSQL.Append(" Total5,     ");
            fSQL.Append(" Total4,     ");
            fSQL.Append(" Total3,     ");
            fSQL.Append(" Total2,     ");
            fSQL.Append(" Total1,     ");
            fSQL.Append(" Total_1,    ");
            fSQL.Append(" Total_2,    ");
            fSQL.Append(" Total_3,    ");
            fSQL.Append(" TotalBig,   ");
            fSQL.Append(" TotalBig12, ");
            fSQL.Append(" TotalBig11, ");
            fSQL.Append(" TotalBig10, ");
            fSQL.Append(" TotalBig9,  ");
            fSQL.Append(" TotalBig8,  ");
            fSQL.Append(" TotalBig7,  ");
            fSQL.Append(" TotalBig6,  ");
            fSQL.Append(" TotalBig5,  ");
            fSQL.Append(" TotalBig4,  ");
            fSQL.Append(" TotalBig3,  ");
            fSQL.Append(" TotalBig2,  ");
            fSQL.Append(" TotalBig1,  ");
            fSQL.Append(" Status      ");
            fSQL.Append(" ) values (  ");

            // Id is written without quotes. Every later Append closes the previous value's quote
            // and opens the next, and the last one closes the statement with ');'.
            fSQL.Append(ReceiptMain.Id + ",'");
            fSQL.Append(SqlText(ReceiptMain.ReceiptNo) + "','");
            fSQL.Append(ReceiptMain.ReceiptDate + "','");
            fSQL.Append(SqlText(ReceiptMain.Payer) + "','");
            fSQL.Append(SqlText(ReceiptMain.Paytype) + "','");
            fSQL.Append(SqlText(ReceiptMain.Reason1) + "','");
            fSQL.Append(SqlText(ReceiptMain.Reason2) + "','");
            fSQL.Append(SqlText(ReceiptMain.Remark) + "','");
            fSQL.Append(SqlText(ReceiptMain.Creator) + "','");
            fSQL.Append(ReceiptMain.CreateDate + "','");
            fSQL.Append(SqlText(ReceiptMain.Payee) + "','");
            // Total uses decimal.ToString(). This file never assigns the digit and capital-letter
            // columns; they are read as ReceiptMain holds them after GetMainContent.
            fSQL.Append(ReceiptMain.Total.ToString() + "','");
            fSQL.Append(ReceiptMain.Total12 + "','");
            fSQL.Append(ReceiptMain.Total11 + "','");
            fSQL.Append(ReceiptMain.Total10 + "','");
            fSQL.Append(ReceiptMain.Total9 + "','");
            fSQL.Append(ReceiptMain.Total8 + "','");
            fSQL.Append(ReceiptMain.Total7 + "','");
            fSQL.Append(ReceiptMain.Total6 + "','");
            fSQL.Append(ReceiptMain.Total5 + "','");
            fSQL.Append(ReceiptMain.Total4 + "','");
            fSQL.Append(ReceiptMain.Total3 + "','");
            fSQL.Append(ReceiptMain.Total2 + "','");
            fSQL.Append(ReceiptMain.Total1 + "','");
            fSQL.Append(ReceiptMain.Total_1 + "','");
            fSQL.Append(ReceiptMain.Total_2 + "','");
            fSQL.Append(ReceiptMain.Total_3 + "','");
            fSQL.Append(ReceiptMain.TotalBig + "','");
            fSQL.Append(ReceiptMain.TotalBig12 + "','");
            fSQL.Append(ReceiptMain.TotalBig11 + "','");
            fSQL.Append(ReceiptMain.TotalBig10 + "','");
            fSQL.Append(ReceiptMain.TotalBig9 + "','");
            fSQL.Append(ReceiptMain.TotalBig8 + "','");
            fSQL.Append(ReceiptMain.TotalBig7 + "','");
            fSQL.Append(ReceiptMain.TotalBig6 + "','");
            fSQL.Append(ReceiptMain.TotalBig5 + "','");
            fSQL.Append(ReceiptMain.TotalBig4 + "','");
            fSQL.Append(ReceiptMain.TotalBig3 + "','");
            fSQL.Append(ReceiptMain.TotalBig2 + "','");
            fSQL.Append(ReceiptMain.TotalBig1 + "','");
            fSQL.Append(SqlText(ReceiptMain.Status) + "');");
            return fSQL;
        }

        /// <summary>
        /// Builds an update keyed on Id. ReceiptNo, Creator, CreateDate and Status are not in the
        /// set list, so they keep their stored values, which fits cbbStatus being disabled while
        /// editing.
        /// </summary>
        private StringBuilder EditReceiptMain()
        {
            StringBuilder fSQL = new StringBuilder();
            fSQL.Append(" update tb_ReceiptMain set ");
            fSQL.Append(" ReceiptDate  ='" + ReceiptMain.ReceiptDate + "',");
            fSQL.Append(" Payer        ='" + SqlText(ReceiptMain.Payer) + "',");
            fSQL.Append(" Paytype      ='" + SqlText(ReceiptMain.Paytype) + "',");
            fSQL.Append(" Reason1      ='" + SqlText(ReceiptMain.Reason1) + "',");
            fSQL.Append(" Reason2      ='" + SqlText(ReceiptMain.Reason2) + "',");
            fSQL.Append(" Remark       ='" + SqlText(ReceiptMain.Remark) + "',");
            fSQL.Append(" Payee        ='" + SqlText(ReceiptMain.Payee) + "',");
            fSQL.Append(" Total        ='" + ReceiptMain.Total.ToString() + "',");
            fSQL.Append(" Total12      ='" + ReceiptMain.Total12 + "',");
            fSQL.Append(" Total11      ='" + ReceiptMain.Total11 + "',");
            fSQL.Append(" Total10      ='" + ReceiptMain.Total10 + "',");
            fSQL.Append(" Total9       ='" + ReceiptMain.Total9 + "',");
            fSQL.Append(" Total8       ='" + ReceiptMain.Total8 + "',");
            fSQL.Append(" Total7       ='" + ReceiptMain.Total7 + "',");
            fSQL.Append(" Total6       ='" + ReceiptMain.Total6 + "',");
            fSQL.Append(" Total5       ='" + ReceiptMain.Total5 + "',");
            fSQL.Append(" Total4       ='" + ReceiptMain.Total4 + "',");
            fSQL.Append(" Total3       ='" + ReceiptMain.Total3 + "',");
            fSQL.Append(" Total2       ='" + ReceiptMain.Total2 + "',");
            fSQL.Append(" Total1       ='" + ReceiptMain.Total1 + "',");
            fSQL.Append(" Total_1      ='" + ReceiptMain.Total_1 + "',");
            fSQL.Append(" Total_2      ='" + ReceiptMain.Total_2 + "',");
            fSQL.Append(" Total_3      ='" + ReceiptMain.Total_3 + "',");
            fSQL.Append(" TotalBig     ='" + ReceiptMain.TotalBig + "',");
            fSQL.Append(" TotalBig12   ='" + ReceiptMain.TotalBig12 + "',");
            fSQL.Append(" TotalBig11   ='" + ReceiptMain.TotalBig11 + "',");
            fSQL.Append(" TotalBig10   ='" + ReceiptMain.TotalBig10 + "',");
            fSQL.Append(" TotalBig9    ='" + ReceiptMain.TotalBig9  + "',");
            fSQL.Append(" TotalBig8    ='" + ReceiptMain.TotalBig8  + "',");
            fSQL.Append(" TotalBig7    ='" + ReceiptMain.TotalBig7  + "',");
            fSQL.Append(" TotalBig6    ='" + ReceiptMain.TotalBig6  + "',");
            fSQL.Append(" TotalBig5    ='" + ReceiptMain.TotalBig5  + "',");
            fSQL.Append(" TotalBig4    ='" + ReceiptMain.TotalBig4  + "',");
            fSQL.Append(" TotalBig3    ='" + ReceiptMain.TotalBig3  + "',");
            fSQL.Append(" TotalBig2    ='" + ReceiptMain.TotalBig2  + "',");
            fSQL.Append(" TotalBig1    ='" + ReceiptMain.TotalBig1  + "',");
            
            // The edit counter is incremented by the database itself, so no value needs to be read
            // first.
            fSQL.Append(" DataEditCount    = DataEditCount + 1, ");
            fSQL.Append(" DataLastEditor   ='" + SqlText(ReceiptMain.DataLastEditor) + "',");
            fSQL.Append(" DataLastEditTime ='" + ReceiptMain.DataLastEditTime+ "'");

            // Id is unquoted here, as in the insert.
            fSQL.Append(" where Id         =" + ReceiptMain.Id + ";");
            return fSQL;
        }

        /// <summary>
        /// 编辑单据
        /// </summary>
        public void BeginEdit()
        {
            // btnEdit.Enabled doubles as the edit-mode flag that btnAdd_Click checks. BeginEdit
            // doesn't set btnEdit.Tag, which btnEdit_Click reads as the record Id.
            FrmMain.Instance.ChangeActiveTab(true);
            lblReceiptNo.Enabled = false;
            cbbStatus.Enabled = false;
            btnEdit.Enabled = true;
            // The clock stops so that it leaves the loaded receipt date alone; EndEdit starts it again.
            tmrTime.Enabled = false;
            // Clears the ticked fields. If ShowReceipt ran before this call, the ticked fields it
            // filled would be wiped here.
            CleanContent();
        }

        /// <summary>
        /// 编辑结束
        /// </summary>
        public void EndEdit()
        {
            FrmMain.Instance.ChangeActiveTab(false);
            // ShowReceipt put the stored creator in this label, so it is reset to the current
            // user.
            lblCreator.Text = CurrentUser.Username;
            lblReceiptNo.Enabled = true;
            cbbStatus.Enabled = true;
            btnEdit.Enabled = false;
            // The clock resumes only when manual date entry is off, the same rule Load applies.
            tmrTime.Enabled = !chkCanEditDate.Checked;
        }

        /// <summary>
        /// 显示单据
        /// </summary>
        public void ShowReceipt()
        {
            // Reads the single row for ReceiptMain.Id into the controls. The row is read as
            // Rows[0] with no count check, so an Id with no matching row throws.
            if (string.IsNullOrEmpty(ReceiptMain.Id)) return;

            StringBuilder fSQL = new StringBuilder();
            fSQL.Append(" select *              ");
            fSQL.Append(" from   tb_ReceiptMain ");
            fSQL.Append(" where  Id =" + ReceiptMain.Id);
            using (var dt = DBHelper.GetDataTable(fSQL))
            {
                cbbStatus.Text = dt.Rows[0]["Status"].ToString();
                lblReceiptNo.Text = dt.Rows[0]["ReceiptNo"].ToString();
                // The stored date-time feeds both editors; each shows only its own part.
                deReceiptDate.DateTime = Convert.ToDateTime(dt.Rows[0]["ReceiptDate"]);
                teReceiptDate.Time = Convert.ToDateTime(dt.Rows[0]["ReceiptDate"]);
                cbbPayer.Text = dt.Rows[0]["Payer"].ToString();
                cbbPaytype.Text = dt.Rows[0]["Paytype"].ToString();
                cbbReason1.Text = dt.Rows[0]["Reason1"].ToString();
                cbbReason2.Text = dt.Rows[0]["Reason2"].ToString();
                cbbRemark.Text = dt.Rows[0]["Remark"].ToString();
                lblCreator.Text = dt.Rows[0]["Creator"].ToString();
                cbbPayee.Text = dt.Rows[0]["Payee"].ToString();
                // Setting the amount fires txtTotal_TextChanged, which updates ReceiptMain.Total
                // and recomputes the capital-letter text with the currently selected type.
                txtTotal.Text = dt.Rows[0]["Total"].ToString();
            }
        }
        #endregion

        #region 按钮事件
        #region 开单
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Reset first so the preview, print and template paths read this call's result, not a
            // stale one.
            ALLHelper.IsSaveSuccess = false;
            if (!ReceiptHelper.IsCanAddReceipt()) return;

            // A new Id is generated before GetMainContent, which doesn't touch Id.
            ReceiptMain.Id = GuidHelper.NewGuid(true);
            if (!GetMainContent()) { ALLHelper.IsSaveSuccess = false; return; }

            // If the displayed number is already stored, a fresh number is fetched once and
            // written to both the label and ReceiptMain before the insert is built.
            if (ReceiptNoHelper.ExistsReceiptNo(ReceiptMain.ReceiptNo))
            {
                lblReceiptNo.Text = ReceiptNoHelper.GetReceiptNo();
                ReceiptMain.ReceiptNo = lblReceiptNo.Text;
            }

            // The receipt insert, the payer statement and the base-table statements all go to
            // DBHelper in one batch.
            fSQL.Clear();
            fSQL.Append(AddReceiptMain());
            fSQL.Append(AHelper.AddPayer());
            
            // BaseData.TableName and Content are set just before each ReceiptHelper.AddBase call,
            // one pair per call.
            BaseData.TableName  = "tb_Paytype";
            BaseData.Content    = cbbPaytype.Text;
            fSQL.Append(ReceiptHelper.AddBase());
            BaseData.TableName  = "tb_Reason1";
            BaseData.Content    = cbbReason1.Text;
            fSQL.Append(ReceiptHelper.AddBase());
            BaseData.TableName = "tb_Reason2";
            BaseData.Content    = cbbReason2.Text;
            fSQL.Append(ReceiptHelper.AddBase());
            BaseData.TableName = "tb_Status";
            BaseData.Content    = cbbStatus.Text;
            fSQL.Append(ReceiptHelper.AddBase());
            BaseData.TableName = "tb_Remark";
            BaseData.Content    = cbbRemark.Text;
            fSQL.Append(ReceiptHelper.AddBase());

            if (fSQL.Length > 0)
                ALLHelper.IsSaveSuccess = DBHelper.Insert(fSQL);

            // The success message appears only when the sender is the plain add button named
            // btnAdd; calls from the preview, print and template paths get no message here.
            if (sender is SimpleButton && (sender as SimpleButton).Name == "btnAdd" && ALLHelper.IsSaveSuccess)
                MT.Ok("保存成功，可在【开单记录】界面继续打印");

            // If edit mode was active, adding a new receipt leaves it and clears the fields,
            // whether or not the save succeeded.
            if (btnEdit.Enabled == true)
            {
                EndEdit();
                CleanContent();
            }

            // After a successful save, the form takes a new number and refreshes the list. It
            // reloads the pick lists of the ticked fields, so newly saved entries appear, before
            // CleanContent clears those fields.
            if (ALLHelper.IsSaveSuccess)
            {
                lblReceiptNo.Text = ReceiptNoHelper.GetReceiptNo();
                FrmList.Instance.BindReceiptMain();
                if (chkPayer.Checked == true) CBoxEditHelper.InitComboBoxEdit(cbbPayer, "tb_Payer");
                if (chkReason1.Checked == true) CBoxEditHelper.InitComboBoxEdit(cbbReason1, "tb_Reason1");
                if (chkReason2.Checked == true) CBoxEditHelper.InitComboBoxEdit(cbbReason2, "tb_Reason2");
                if (chkStatus.Checked == true) CBoxEditHelper.InitComboBoxEdit(cbbStatus, "tb_Status");
                if (chkRemark.Checked == true) CBoxEditHelper.InitComboBoxEdit(cbbRemark, "tb_Remark");
                if (chkPaytype.Checked == true) CBoxEditHelper.InitCheckedComboBoxEdit(cbbPaytype, "tb_Paytype", "Content");

                CleanContent();
            }
        }

        private void btnAdd_Preview_Click(object sender, EventArgs e)
        {
            // Reuses the full add path and goes on only if that save succeeded.
            btnAdd_Click(sender, e);

            if (ALLHelper.IsSaveSuccess == false) return;
            // Cleared so a later check doesn't see this save as a new one.
            ALLHelper.IsSaveSuccess = false;

            ALLHelper.IsPreview = true;
            ReportHelper.PrintReport();
        }

        /// <summary>
        /// Fires when the drop-down opens, before a template is chosen; pmTemplate_ItemClick reads
        /// these flags to choose add or edit and to decide what PrintReport does.
        /// </summary>
        private void btnAdd_Preview_ShowDropDownControl(object sender, ShowDropDownControlEventArgs e)
        {
            ALLHelper.IsEdit = false;
            ALLHelper.IsPreview = true;
        }

        private void btnAdd_Print_Click(object sender, EventArgs e)
        {
            btnAdd_Click(sender, e);

            if (ALLHelper.IsSaveSuccess == false) return;
            ALLHelper.IsSaveSuccess = false;

            ALLHelper.IsPreview = false;
            ReportHelper.PrintReport();
        }

        private void btnAdd_Print_ShowDropDownControl(object sender, ShowDropDownControlEventArgs e)
        {
            ALLHelper.IsEdit = false;
            ALLHelper.IsPreview = false;
        }
        #endregion
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Saves the edited receipt. The Id comes from btnEdit.Tag after GetMainContent
            // succeeds; if the amount check fails, nothing is sent.
            ALLHelper.IsSaveSuccess = false;
            if (GetMainContent() == false) return;
            ReceiptMain.Id = btnEdit.Tag.ToString();

            fSQL.Clear();
            fSQL.Append(EditReceiptMain());

            if (fSQL.Length > 0)
            {
                // DBHelper.Insert also runs this update statement; its result decides whether edit
                // mode ends.
                ALLHelper.IsSaveSuccess = DBHelper.Insert(fSQL);

                if (ALLHelper.IsSaveSuccess)
                {
                    MT.Ok("修改成功！");
                    FrmList.Instance.BindReceiptMain();
                    // ShowReceipt had replaced the label with the edited receipt's number, so a
                    // fresh number is shown for the next new receipt.
                    lblReceiptNo.Text = ReceiptNoHelper.GetReceiptNo();
                    EndEdit();
                    CleanContent();
                }
            }

        }
        private void btnEdit_ShowDropDownControl(object sender, ShowDropDownControlEventArgs e)
        {
            // The edit drop-down sets IsPreview to true, unlike the print drop-down.
            ALLHelper.IsEdit = true;
            ALLHelper.IsPreview = true;
        }

        private void btnClean_Click(object sender, EventArgs e)
        {
            // Clears only the fields whose check box is ticked, the same as after a save.
            CleanContent();
            MT.Ok("已清空！");
        }
        #endregion

        #region 模板菜单
        /// <summary>
        /// Rebuilds the template menu under a new BarManager, with one check item per tb_Template
        /// row sorted by Title. Each item's Tag holds the row Id. An empty table leaves the menu
        /// empty.
        /// </summary>
        public void InitPopupTemplate()
        {
            pmTemplate.Manager = new BarManager();
            pmTemplate.ItemLinks.Clear();

            StringBuilder fSQL = new StringBuilder();
            fSQL.Append(" select *            ");
            fSQL.Append(" from   tb_Template  ");
            fSQL.Append(" order by Title      ");
            using (var dt = DBHelper.GetDataTable(fSQL))
            {
                if (dt.Rows.Count == 0) return;

                BarCheckItem _bi;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    _bi         =  new BarCheckItem();
                    _bi.Tag     =  dt.Rows[i]["Id"].ToString();
                    _bi.Caption =  dt.Rows[i]["Title"].ToString();
                    // A null IsDefault counts as unchecked.
                    if (Convert.IsDBNull(dt.Rows[i]["IsDefault"]))
                        _bi.Checked = false;
                    else
                        _bi.Checked = Convert.ToBoolean(dt.Rows[i]["IsDefault"]);
                    _bi.ItemClick += new ItemClickEventHandler(pmTemplate_ItemClick);
                    pmTemplate.AddItem(_bi);
                }
            }
        }

        /// <summary>
        /// Makes the chosen template the only default, both in the menu and in tb_Template, then
        /// saves and prints with the chosen template.
        /// </summary>
        private void pmTemplate_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Unchecks every item in the menu's manager before checking the clicked one, so at
            // most one stays checked.
            for (int i = 0; i < pmTemplate.Manager.Items.Count; i++)
            {
                (pmTemplate.Manager.Items[i] as BarCheckItem).Checked = false;
            }
            (e.Item as BarCheckItem).Checked = true;

            // Both statements go in one batch: every row is set to False, then the clicked Id to
            // True.
            StringBuilder fSQL = new StringBuilder();
            fSQL.Append(" update tb_Template     ");
            fSQL.Append(" set IsDefault ='False';");
            fSQL.Append(" update tb_Template     ");
            fSQL.Append(" set IsDefault ='True'  ");
            fSQL.Append(" where Id      ='" + e.Item.Tag?.ToString() + "'");
            DBHelper.Update(fSQL);

            // IsEdit and IsPreview were set by the ShowDropDownControl handler of whichever button
            // opened the menu.
            if (ALLHelper.IsEdit)
                btnEdit_Click(sender, e);
            else
                btnAdd_Click(sender, e);

            if (ALLHelper.IsSaveSuccess == false) return;
            ALLHelper.IsSaveSuccess = false;

            // Printing runs only after a successful save.
            ReportHelper.PrintReport();
        }
        #endregion

        #region 日期时钟
        /// <summary>
        /// When manual date entry is ticked, the timer stops so a typed date isn't overwritten; the
        /// setting is saved under the CanEditDate key that Load reads.
        /// </summary>
        private void chkCanEditDate_CheckedChanged(object sender, EventArgs e)
        {
            tmrTime.Enabled = !chkCanEditDate.Checked;
            IniHelper.WriteBoolean("Main", "CanEditDate", chkCanEditDate.Checked);
        }
        #endregion

        #region 金额文本框
        private void txtTotal_TextChanged(object sender, EventArgs e)
        {
            // An empty box or exactly "0" blanks the capital-letter text and leaves
            // ReceiptMain.Total unchanged. "0.00" is not caught by this test and goes on to
            // conversion as 0.
            if (txtTotal.Text.Trim().Length == 0 || txtTotal.Text.Trim() == "0")
            {
                txtTotalBig.Text = "";
                return;
            }

            // Unlike GetMainContent, there is no "0" prefix; the empty case has already returned
            // above.
            ReceiptMain.Total = Convert.ToDecimal(txtTotal.Text);
            // Indexes 0 to 3 follow the order of the four cbbCNType items. Money types fill
            // TotalBigTmp with a separate template form, while plain-number types reuse the
            // displayed text. Any other index leaves both unchanged.
            switch (cbbCNType.SelectedIndex)
            {
                case 0:
                    txtTotalBig.Text = RMBHelper.MoneyToCHS(ReceiptMain.Total);
                    ReceiptMain.TotalBigTmp = RMBHelper.MoneyToTemplateCHS(ReceiptMain.Total);
                    break;
                case 1:
                    txtTotalBig.Text = RMBHelper.NumberToCHS(ReceiptMain.Total);
                    ReceiptMain.TotalBigTmp = txtTotalBig.Text;
                    break;
                case 2:
                    txtTotalBig.Text = RMBHelper.MoneyToCHT(ReceiptMain.Total);
                    ReceiptMain.TotalBigTmp = RMBHelper.MoneyToTemplateCHT(ReceiptMain.Total);
                    break;
                case 3:
                    txtTotalBig.Text = RMBHelper.NumberToCHT(ReceiptMain.Total);
                    ReceiptMain.TotalBigTmp = txtTotalBig.Text;
                    break;
            }
        }

        private void txtTotal_Click(object sender, EventArgs e)
        {
            // Selects the whole amount on click, so typing replaces it instead of appending to it.
            txtTotal.SelectAll();
        }

        private void txtTotal_KeyPress(object sender, KeyPressEventArgs e)
        {
            // CtrlHelper decides which key presses reach the amount box.
            CtrlHelper.TextEdit_KeyPress(sender, e);
        }
        #endregion

        private void cbbCNType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the conversion type re-runs the conversion on the current amount.
            txtTotal_TextChanged(sender, e);
        }

        /// <summary>
        /// One handler serves all seven clear-after-save check boxes; each writes its state under
        /// its own control Name, which Load reads back.
        /// </summary>
        private void chkPayer_CheckedChanged(object sender, EventArgs e)
        {
            IniHelper.WriteBoolean("Main", (sender as CheckEdit).Name, (sender as CheckEdit).Checked);
        }
    }
}
