/*
 * Drives the administration screens end to end from the main window's menu: it fills fields and
 * clicks buttons through TestUtil, then checks the messages collected in TestUtil.Messages, the
 * grids and the database rows. Each test starts from TestUtil.Reset and ends by checking what a
 * later screen sees. That can be the login dialog after a user or password change, the open
 * receipt editor (FrmEdit.Instance) after a settings or numbering save, or the receipt list and
 * payer list after a CSV import. Login swaps in a dialog hook for one modal login only, and
 * TempFile writes the import files.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace Avatar.Tests
{
    /// <summary>
    /// Users, password, settings, company header, numbering; receipt and payer import.
    /// </summary>
    public class AdminTests
    {
        /// <summary>Logs in through the login dialog as Program.Run shows it; true when it lets the user in.</summary>
        private static bool Login(string username, string password)
        {
            // The hook is given each dialog as it opens. BeginInvoke defers the work until
            // ShowDialog's message loop runs, so the fields are filled and clicked on a live modal
            // form. Any other dialog is closed at once so it cannot block.
            TestUtil.OnDialog = f => f.BeginInvoke((Action)(() =>
            {
                if (!(f is FrmLogin)) { f.Close(); return; }
                TestUtil.Login(f, username, password);
                // A refused login leaves DialogResult at None, so the form is closed here. Closing
                // a modal form sets Cancel, which makes Login return false instead of hanging.
                if (f.DialogResult == DialogResult.None) f.Close();
            }));
            // The finally clears the hook, so dialogs in later steps or tests are not answered as
            // a login.
            try
            {
                using (var login = new FrmLogin())
                    return login.ShowDialog() == DialogResult.OK;
            }
            finally { TestUtil.OnDialog = null; }
        }

        private static string TempFile(string text)
        {
            // A fresh GUID name keeps repeated runs from reading each other's files.
            // UTF8Encoding(true) writes a byte order mark, so the importer gets marked UTF-8
            // holding Chinese text.
            string file = Path.Combine(Path.GetTempPath(), "avatar-import-" + Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllText(file, text, new UTF8Encoding(true));
            return file;
        }

        [Fact]
        public void User_EmptyAndTakenRefused_NewPlainUserLogsInAndIsRefusedUserManagement()
        {
            TestUtil.Reset();
            var main = TestUtil.OpenMain();
            TestUtil.ClickMenu(main, "用户管理");
            var frm = TestUtil.Open<FrmUser>();
            // Three adds in one form: an empty name, then the existing admin account, then a valid
            // plain user. Only the last is stored, and the three messages must come in that order.
            TestUtil.Click(frm, "btnAdd");
            TestUtil.Get<TextBox>(frm, "txtUsername").Text = "admin";
            TestUtil.Click(frm, "btnAdd");
            TestUtil.Get<TextBox>(frm, "txtUsername").Text = "张三";
            TestUtil.Get<TextBox>(frm, "txtPassword").Text = "123";
            TestUtil.Get<ComboBox>(frm, "cbbPower").SelectedItem = "普通用户";
            TestUtil.Click(frm, "btnAdd");
            Assert.Equal(new[] { "用户名不能为空", "用户名已存在", "增加成功" }, TestUtil.Messages);
            var rows = TestUtil.Get<DataGridView>(frm, "dgv").Rows.Cast<DataGridViewRow>();
            // The grid lists the existing admin and the new user with their power captions, in
            // that order.
            Assert.Equal(new[] { "admin 管理员", "张三 普通用户" }, rows.Select(r => r.Cells["Username"].Value + " " + r.Cells["Power"].Value));
            main.Close();

            // Closing main first lets Login open a login dialog as on program start. The new
            // account must get in with its password and be recorded as a plain user.
            Assert.True(Login("张三", "123"));
            Assert.Equal("普通用户", CurrentUser.Power);
            TestUtil.Messages.Clear();
            TestUtil.ClickMenu(TestUtil.OpenMain(), "用户管理");
            // A plain user is stopped by a single message before FrmUser opens, so no instance of
            // it may exist.
            Assert.Equal("只有管理员才能使用该功能", Assert.Single(TestUtil.Messages));
            Assert.Empty(Application.OpenForms.OfType<FrmUser>());
        }

        [Fact]
        public void Password_WrongOldAndMismatchRefused_RightOneChangesLogin()
        {
            TestUtil.Reset();
            TestUtil.ClickMenu(TestUtil.OpenMain(), "修改密码");
            var frm = TestUtil.Open<FrmEditPassword>();
            // The first save has both a wrong old password and differing new ones. Only the
            // old-password message appears, so that check runs before the match check.
            TestUtil.Get<TextBox>(frm, "txtOld").Text = "wrong";
            TestUtil.Get<TextBox>(frm, "txtNew").Text = "new1";
            TestUtil.Get<TextBox>(frm, "txtConfirm").Text = "new2";
            TestUtil.Click(frm, "btnSave");
            TestUtil.Get<TextBox>(frm, "txtOld").Text = "admin";
            TestUtil.Click(frm, "btnSave");
            TestUtil.Get<TextBox>(frm, "txtConfirm").Text = "new1";
            TestUtil.Click(frm, "btnSave");
            Assert.Equal(new[] { "原密码错误", "两次输入的新密码不一致", "密码修改成功" }, TestUtil.Messages);
            // A successful change closes and disposes the form.
            Assert.True(frm.IsDisposed);

            // The old password must stop working and the new one must log in, which shows the
            // change reached the stored account.
            Assert.False(Login("admin", "admin"));
            Assert.True(Login("admin", "new1"));
        }

        [Fact]
        public void Setting_RowsGiveBatchGrid_CNTypeFollowedByOpenEditor()
        {
            TestUtil.Reset();
            var main = TestUtil.OpenMain();
            TestUtil.ClickMenu(main, "系统设置");
            var frm = TestUtil.Open<FrmSetting>();
            // 20 is the row count before any setting is saved.
            Assert.Equal(20, TestUtil.Get<NumericUpDown>(frm, "numMainRows").Value);
            TestUtil.Get<NumericUpDown>(frm, "numMainRows").Value = 5;
            TestUtil.Get<ComboBox>(frm, "cbbCNType").SelectedIndex = 2;
            // Saving must reach the already open editor at once and be written to the INI file
            // under Main/CNType.
            TestUtil.Click(frm, "btnSave");
            Assert.Equal(2, FrmEdit.Instance.cbbCNType.SelectedIndex);
            Assert.Equal(2, IniHelper.GetInt("Main", "CNType", 0));

            TestUtil.ClickMenu(main, "批量开单");
            var grid = TestUtil.Get<DataGridView>(TestUtil.Open<FrmBatchCreate>(), "dgvMain");
            // The batch grid opened afterwards must start with the saved five rows; the grid's
            // uncommitted new row is left out of the count.
            Assert.Equal(5, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
        }

        [Fact]
        public void Company_SavedAsRowOne_ReplacedOnNextSave_ShownAgain()
        {
            TestUtil.Reset();
            var main = TestUtil.OpenMain();
            TestUtil.ClickMenu(main, "公司抬头");
            var frm = TestUtil.Open<FrmCompany>();
            TestUtil.Get<TextBox>(frm, "txtCompany").Text = "甲有限公司";
            TestUtil.Click(frm, "btnSave");
            TestUtil.Get<TextBox>(frm, "txtCompany").Text = "乙有限公司";
            TestUtil.Click(frm, "btnSave");
            // After two saves the table must hold exactly one row, Id 1, carrying the second name,
            // so a save replaces the header instead of adding a row.
            Assert.Equal("1 乙有限公司", TestUtil.Scalar("select count(*) || ' ' || max(Content) from tb_Company where Id = 1"));
            Assert.Equal("1", TestUtil.Scalar("select count(*) from tb_Company"));
            frm.Close();

            // Reopening from the menu must load the saved header back into the text box.
            TestUtil.ClickMenu(main, "公司抬头");
            Assert.Equal("乙有限公司", TestUtil.Get<TextBox>(TestUtil.Open<FrmCompany>(), "txtCompany").Text);
        }

        [Fact]
        public void ReceiptNo_PrefixRestartEachDayLength3_EditorShowsFirstNumberOfToday()
        {
            TestUtil.Reset();
            string yesterday = DateTime.Today.AddDays(-1).ToString("yyyyMMdd");
            // Seeds a numbering row whose values run prefix X, date format yyyyMMdd, four digits,
            // current number 57, the day set to yesterday, and restart flag on.
            DBHelper.Insert(new StringBuilder("insert or replace into tb_ReceiptNo values (1, 'X', 'yyyyMMdd', 4, 57, " + yesterday + ", 'True')"));
            var main = TestUtil.OpenMain();
            TestUtil.ClickMenu(main, "单据编号");
            var frm = TestUtil.Open<FrmReceiptNo>();
            Assert.True(TestUtil.Get<CheckBox>(frm, "chkOverAgain").Checked);
            TestUtil.Get<TextBox>(frm, "txtPrefix").Text = "SJ";
            TestUtil.Get<NumericUpDown>(frm, "numNumLong").Value = 3;
            // The stored day is yesterday and restart is on, so saving gives today's first number
            // rather than 58: SJ, today's date, then 1 padded to three digits as 001.
            TestUtil.Click(frm, "btnSave");
            Assert.Equal("SJ" + TestUtil.Today + "001", FrmEdit.Instance.lblReceiptNo.Text);
        }

        [Fact]
        public void ReceiptNo_NoDatePart_NumberWithoutDate()
        {
            TestUtil.Reset();
            TestUtil.ClickMenu(TestUtil.OpenMain(), "单据编号");
            var frm = TestUtil.Open<FrmReceiptNo>();
            // Choosing 无 stores an empty DateFormat. Current number 7 padded to length 2 then
            // gives 07 alone.
            TestUtil.Get<ComboBox>(frm, "cbbDateFormat").SelectedItem = "无";
            TestUtil.Get<NumericUpDown>(frm, "numNumLong").Value = 2;
            TestUtil.Get<NumericUpDown>(frm, "numCurrNum").Value = 7;
            TestUtil.Click(frm, "btnSave");
            Assert.Equal("07", FrmEdit.Instance.lblReceiptNo.Text);
            Assert.Equal("", TestUtil.Scalar("select DateFormat from tb_ReceiptNo where Id = 1"));
        }

        [Fact]
        public void ImportReceipts_RowWithoutAmountSkipped_OthersListedWithRunningNumbers()
        {
            TestUtil.Reset();
            // The dictionary renames the payer caption, and the file's header uses the renamed
            // caption.
            DBHelper.Insert(new StringBuilder("insert into tb_Translate values (1, '交款单位', '付款单位')"));
            // Row two has an empty amount and must be skipped. Row three's reason is quoted
            // because it holds a comma, and must come back as one field.
            string file = TempFile("付款单位,收款方式,收款事由,金额\n甲公司,现金,房租,100.5\n乙公司,转账,水费,\n丙公司,现金,\"电费,三月\",30\n");
            var main = TestUtil.OpenMain();
            // Amount typed into the editor before the import; it is checked after it, below.
            TestUtil.Get<Control>(FrmEdit.Instance, "txtTotal").Text = "12";
            TestUtil.ClickMenu(main, "批量导入收据");
            var frm = TestUtil.Open<FrmReceiptImport>();
            TestUtil.Get<TextBox>(frm, "txtFile").Text = file;
            TestUtil.Click(frm, "btnImport");
            // Two receipts are imported and one row is skipped, all reported in a single message.
            Assert.Equal("导入 2 张，跳过 1 行", Assert.Single(TestUtil.Messages));

            var list = TestUtil.Get<DataGridView>(FrmList.Instance, "dgv").Rows.Cast<DataGridViewRow>();
            // The list shows the newest first. The skipped row used no number, so the two imports
            // get today's 0001 and 0002, and each carries the import status.
            Assert.Equal(new[] { TestUtil.Today + "0002 丙公司 电费,三月 30 批量导入", TestUtil.Today + "0001 甲公司 房租 100.5 批量导入" },
                list.Select(r => r.Cells["ReceiptNo"].Value + " " + r.Cells["Payer"].Value + " " + r.Cells["Reason1"].Value
                    + " " + Convert.ToDecimal(r.Cells["Total"].Value) + " " + r.Cells["Status"].Value));
            // 30 splits into Total2 = 3 and Total1 = 0. Its capitals fill places five to one with
            // 叁 for the tens, then zeros for the units and the three decimal places, and TotalBig6
            // stays empty.
            Assert.Equal("30 叁零零零零", TestUtil.Scalar("select Total2 || Total1 || ' ' || TotalBig6 || TotalBig5 || TotalBig4 || TotalBig3 || TotalBig2 || TotalBig1 from tb_ReceiptMain where Payer = '丙公司'"));
            //the editor's amount of 12, typed before the import, keeps its own slots
            TestUtil.Get<Control>(FrmEdit.Instance, "cbbPayer").Text = "辛公司";
            TestUtil.Click(FrmEdit.Instance, "btnAdd");
            // 12 gives 壹 and 贰 for tens and units, followed by three decimal zeros, in TotalBig5
            // down to TotalBig1.
            Assert.Equal("壹贰零零零", TestUtil.Scalar("select TotalBig5 || TotalBig4 || TotalBig3 || TotalBig2 || TotalBig1 from tb_ReceiptMain where Payer = '辛公司'"));
        }

        [Fact]
        public void ImportPayers_RepeatBlankAndExistingSkipped_EditorListFollows()
        {
            TestUtil.Reset();
            // 丙公司 exists with Id 1 before the import.
            DBHelper.Insert(new StringBuilder("insert into tb_Payer values (1, '丙公司')"));
            // The file repeats 甲公司 and has an empty line, a line of spaces and the existing 丙公司.
            // Only 甲公司 and 乙公司 are new.
            string file = TempFile("甲公司\n乙公司\n\n甲公司\n  \n丙公司\n");
            var main = TestUtil.OpenMain();
            TestUtil.ClickMenu(main, "批量导入交款单位");
            var frm = TestUtil.Open<FrmPayerImport>();
            TestUtil.Get<TextBox>(frm, "txtFile").Text = file;
            TestUtil.Click(frm, "btnImport");
            Assert.Equal("增加 2 个交款单位", Assert.Single(TestUtil.Messages));
            // Ordered by Id, the new payers follow the existing one in file order.
            Assert.Equal("丙公司,甲公司,乙公司", TestUtil.Scalar("select group_concat(Content) from (select Content from tb_Payer order by Id)"));
            // The open editor's payer list must pick up an imported payer without being reopened.
            Assert.Contains("甲公司", TestUtil.Get<ComboBoxEdit>(FrmEdit.Instance, "cbbPayer").Properties.Items);
        }
    }
}
