/*
 * Runs the program's real start-up, Program.Run, inside the test, and answers its windows from the
 * message loop. Start routes login windows to a callback and other dialogs to another callback or
 * a close. A 100 ms timer hands each newly shown main window, once its editor tab is visible, to a
 * third callback. Later catches a failure in any callback, keeps it in error and closes every form
 * so Program.Run returns; Start then asserts that error is null. The remaining tests open the main
 * window directly and put fake external tools on PATH, which Dispose restores.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using Xunit;

namespace Avatar.Tests
{
    /// <summary>
    /// Start, login, registration, switch user and close; statistics, help menu and tools.
    /// </summary>
    public class StartTests : IDisposable
    {
        /// <summary>
        /// Captured when the instance is made. xUnit makes one instance per test, so each test
        /// restores the PATH it started with.
        /// </summary>
        private readonly string oldPath = Environment.GetEnvironmentVariable("PATH");
        /// <summary>
        /// First failure raised inside a callback; it is checked after Program.Run returns.
        /// </summary>
        private Exception error;

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("PATH", oldPath);
        }

        /// <summary>
        /// Runs the program's start (Program.Run): each login window is answered by onLogin, the main window
        /// by onMain once its tabs are open, other dialogs (registration) by onDialog or simply closed.
        /// </summary>
        private void Start(Action<FrmLogin> onLogin, Action<FrmMain> onMain, Action<Form> onDialog = null)
        {
            // Answers are posted through Later, so they run from the message loop rather than
            // inside the OnDialog call.
            TestUtil.OnDialog = f => Later(f, () =>
            {
                if (f is FrmLogin login) onLogin(login);
                else if (onDialog != null) onDialog(f);
                else f.Close();
            });
            FrmMain shown = null;
            // A Windows Forms timer ticks on the UI thread while Program.Run's loop is running.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var main = Application.OpenForms.OfType<FrmMain>().FirstOrDefault(m => m.Visible);
                // Waits for a visible main window with a visible editor child. shown keeps the
                // same window from being handled on every tick, while a new main window after
                // switching user is handled again.
                if (main == null || main == shown || !main.MdiChildren.Any(c => c is FrmEdit && c.Visible)) return;
                shown = main;
                Later(main, () => onMain(main));
            };
            timer.Start();
            // The timer is disposed even when Program.Run throws.
            try { Program.Run(); }
            finally { timer.Dispose(); }
            Assert.Null(error);
        }

        /// <summary>Runs the action from the message loop; a failure closes every window so Program.Run ends.</summary>
        private void Later(Form form, Action action)
        {
            form.BeginInvoke((Action)(() =>
            {
                try { action(); }
                catch (Exception ex)
                {
                    error = ex;
                    // Copied first because closing forms changes OpenForms during the loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
                }
            }));
        }

        [Fact]
        public void Start_WrongPasswordRefused_AdminSeesStatusBar_MadeUpRegCodeRefused()
        {
            TestUtil.Reset();
            File.Delete(AHelper.DB_FILE);   // first start: the program makes its database
            bool stayed = false;
            string[] status = null;
            Color regColor = Color.Empty;
            Start(login =>
            {
                // A wrong password first; stayed records that the login window is still visible
                // after the refusal.
                TestUtil.Login(login, "admin", "wrong");
                stayed = login.Visible;
                TestUtil.Login(login, "admin", "admin");
            }, main =>
            {
                var items = main.Controls.OfType<StatusStrip>().Single().Items.Cast<ToolStripItem>();
                status = items.Select(i => i.Text).ToArray();
                // Colour of the status item that reports the unregistered state.
                regColor = items.Single(i => i.Text == "注册状态:未注册").ForeColor;
                main.Close();
            }, reg =>
            {
                Assert.Equal("软件注册", reg.Text);
                Assert.NotEmpty(TestUtil.Get<TextBox>(reg, "txtMachineCode").Text);
                // A made-up code: refused, and RegCode stays empty in the ini file.
                TestUtil.Get<TextBox>(reg, "txtRegCode").Text = "1234-5678-9ABC-DEF0";
                TestUtil.Click(reg, "btnReg");
                TestUtil.Click(reg, "btnClose");
            });
            Assert.True(stayed);
            // Messages arrive in order: the login refusal first, then the registration refusal.
            Assert.Equal(new[] { "用户名或密码错误", "注册码错误" }, TestUtil.Messages);
            Assert.Equal("", IniHelper.GetString("Main", "RegCode", ""));
            Assert.False(ALLHelper.IsLoveDollars);
            Assert.Contains("当前用户:admin", status);
            Assert.Contains("用户权限:管理员", status);
            Assert.Contains(status, s => System.Text.RegularExpressions.Regex.IsMatch(s, @"^本机IP:\d+\.\d+\.\d+\.\d+$"));
            Assert.Contains("程序目录:" + Application.StartupPath, status);
            Assert.Contains("版本号:3.7(2022-07-01)", status);
            Assert.Equal(Color.Red, regColor);
        }

        [Fact]
        public void SwitchUser_BringsBackLogin()
        {
            TestUtil.Reset();
            int logins = 0;
            bool mainClosed = false;
            Start(login =>
            {
                // The first login logs in. The second, brought back by 切换用户, records whether the
                // main window has closed and then exits so Program.Run ends.
                if (++logins == 1)
                {
                    TestUtil.Login(login, "admin", "admin");
                    return;
                }
                mainClosed = !Application.OpenForms.OfType<FrmMain>().Any(m => m.Visible);
                TestUtil.Click(login, "btnExit");
            }, main => TestUtil.FindItem(main, "切换用户").PerformClick());
            Assert.Equal(2, logins);
            Assert.True(mainClosed);
        }

        [Fact]
        public void Close_BacksUpAndRemembersSkin_NextStartAppliesIt()
        {
            TestUtil.Reset();
            // Known skin before the start, so the menu's change can be seen.
            UserLookAndFeel.Default.SkinName = "DevExpress Style";
            Start(login => TestUtil.Login(login, "admin", "admin"), main =>
            {
                TestUtil.ClickMenu(main, "The Bezier");
                main.Close();
            });
            // Closing the main window leaves exactly one database backup.
            Assert.Single(Directory.GetFiles(AHelper.BACKUP_PATH, "*.db"));
            Assert.Equal("The Bezier", IniHelper.GetString("Main", "SkinName", ""));

            UserLookAndFeel.Default.SkinName = "DevExpress Style";
            // Exiting at login still shows the remembered skin applied; onMain is null because no
            // main window is reached.
            Start(login => TestUtil.Click(login, "btnExit"), null);
            Assert.Equal("The Bezier", UserLookAndFeel.Default.SkinName);
        }

        [Fact]
        public void Stat_CountsAndTotalsByPayer_WithoutDeleted_EmptyRangeGivesZero()
        {
            TestUtil.Reset();
            string day = DateTime.Today.ToString("yyyy-MM-dd") + " 10:00:00";
            var sql = new StringBuilder();
            // Fields are Id, Payer, Total and IsDeleted. Row 4 is deleted and must not be counted.
            string[] rows = { "1, '甲公司', 100, 0", "2, '甲公司', 50.5, 0", "3, '乙公司', 30, 0", "4, '甲公司', 999, 1" };
            foreach (string row in rows)
                sql.Append("insert into tb_ReceiptMain (Id, Payer, Total, IsDeleted, ReceiptDate) values (" + row + ", '" + day + "');");
            Assert.True(DBHelper.Insert(sql));

            var main = TestUtil.OpenMain();
            TestUtil.ClickMenu(main, "单据统计");
            var stat = TestUtil.Open<FrmStat>();
            TestUtil.Click(stat, "btnStat");
            var dgv = TestUtil.Get<DataGridView>(stat, "dgv");
            var lines = dgv.Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells[0].Value + " " + r.Cells[1].Value + " " + r.Cells[2].FormattedValue);
            // Grouped by payer: 100 + 50.5 gives 150.50 for two receipts. The label totals 3
            // receipts and 180.50.
            Assert.Equal(new[] { "乙公司 1 30.00", "甲公司 2 150.50" }, lines);
            Assert.Equal("合计：单据 3 张，金额 180.50 元", TestUtil.Get<Label>(stat, "lblTotal").Text);

            // A range in 2000 holds no rows, so the grid is empty and the label shows zeros.
            TestUtil.Get<DateTimePicker>(stat, "dtpFrom").Value = new DateTime(2000, 1, 1);
            TestUtil.Get<DateTimePicker>(stat, "dtpTo").Value = new DateTime(2000, 1, 31);
            TestUtil.Click(stat, "btnStat");
            Assert.Equal(0, dgv.Rows.Count);
            Assert.Equal("合计：单据 0 张，金额 0.00 元", TestUtil.Get<Label>(stat, "lblTotal").Text);
        }

        /// <summary>Puts a fake xdg-open and calc.exe alone on PATH; each writes "name argument" to the returned log.</summary>
        private string FakeTools(bool withXdgOpen = true)
        {
            // A new folder per call, so scripts and logs from different tests do not mix.
            string dir = Path.Combine(Path.GetTempPath(), "avatar-tools-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string log = Path.Combine(dir, "calls.txt");
            foreach (string name in withXdgOpen ? new[] { "xdg-open", "calc.exe" } : new string[0])
            {
                string file = Path.Combine(dir, name);
                // Each script appends its name and first argument to the shared log.
                File.WriteAllText(file, "#!/bin/sh\necho \"" + name + " $1\" >> '" + log + "'\n");
                Process.Start("chmod", "+x '" + file + "'").WaitForExit();
            }
            // Without xdg-open the folder is empty and is the only PATH entry, so neither tool can
            // be found.
            Environment.SetEnvironmentVariable("PATH", withXdgOpen ? dir + ":" + oldPath : dir);
            return log;
        }

        private static string NextCall(string log, int n)
        {
            // Waits until the log has n lines and returns line n, counting from 1.
            TestUtil.WaitFor(() => File.Exists(log) && File.ReadAllLines(log).Length >= n);
            return File.ReadAllLines(log)[n - 1];
        }

        [Fact]
        public void HelpLinksAndFolders_GoToXdgOpen()
        {
            TestUtil.Reset();
            string log = FakeTools();
            var main = TestUtil.OpenMain();
            var expected = new[]
            {
                new[] { "常见问题", "https://www.receipt-soft.example/faq.aspx" },
                new[] { "官方网站", "https://www.receipt-soft.example" },
                new[] { "购买软件", "https://store.example/item?id=0" },
                new[] { "备份目录", AHelper.BACKUP_PATH },
                new[] { "程序目录:" + Application.StartupPath, Application.StartupPath },
            };
            // Every menu item adds one log line, so item i is matched against line i + 1.
            for (int i = 0; i < expected.Length; i++)
            {
                TestUtil.ClickMenu(main, expected[i][0]);
                Assert.Equal("xdg-open " + expected[i][1], NextCall(log, i + 1));
            }
            // Opening the backup folder leaves it existing, and no message is shown.
            Assert.True(Directory.Exists(AHelper.BACKUP_PATH));
            Assert.Empty(TestUtil.Messages);
        }

        [Fact]
        public void Calculator_StartsCalcExeFromPath()
        {
            TestUtil.Reset();
            string log = FakeTools();
            TestUtil.ClickMenu(TestUtil.OpenMain(), "计算器");
            // Called with no argument, so the logged line ends in a space and is trimmed.
            Assert.Equal("calc.exe", NextCall(log, 1).Trim());
        }

        [Fact]
        public void OpenUrl_WithoutXdgOpen_ReportsErrorInsteadOfThrowing()
        {
            TestUtil.Reset();
            FakeTools(withXdgOpen: false);
            TestUtil.ClickMenu(TestUtil.OpenMain(), "官方网站");
            // The missing opener turns into one message that starts with 无法打开 and the address.
            Assert.StartsWith("无法打开 https://www.receipt-soft.example", Assert.Single(TestUtil.Messages));
        }

        [Fact]
        public void Weixin_OpensItsDialog_ClosedByItsButton()
        {
            TestUtil.Reset();
            var main = TestUtil.OpenMain();
            Form shown = null;
            // The close button is clicked once the dialog's loop runs; by the time ClickMenu
            // returns the dialog is hidden.
            TestUtil.OnDialog = f => { shown = f; f.BeginInvoke((Action)(() => TestUtil.Click(f, "btnClose"))); };
            TestUtil.ClickMenu(main, "微信公众号");
            Assert.IsType<FrmWeixin>(shown);
            Assert.Equal("微信公众号", shown.Text);
            Assert.False(shown.Visible);
        }
    }
}
