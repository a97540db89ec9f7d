using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Avatar.Tests
{
    /// <summary>
    /// Test helpers: a fresh database and settings, message boxes and dialogs answered from a WinForms timer
    /// (their texts recorded), and clicks on the forms' own controls and menus.
    /// </summary>
    public static class TestUtil
    {
        /// <summary>Today as the receipt numbers write it.</summary>
        public static readonly string Today = DateTime.Now.ToString("yyyyMMdd");
        /// <summary>Texts of the message boxes shown since the last Reset.</summary>
        public static readonly List<string> Messages = new List<string>();
        /// <summary>The answer given to MB.Ask.</summary>
        public static DialogResult Answer = DialogResult.Yes;
        /// <summary>Called once for every other modal dialog; when null the dialog is closed.</summary>
        public static Action<Form> OnDialog;

        private static System.Windows.Forms.Timer timer;
        private static readonly HashSet<Form> seen = new HashSet<Form>();
        private const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>Closes every form and starts again from a new database, settings file and admin login.</summary>
        public static void Reset()
        {
            timer?.Dispose();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            if (File.Exists(AHelper.DB_FILE)) File.Delete(AHelper.DB_FILE);
            if (File.Exists(AHelper.INI_FILE)) File.Delete(AHelper.INI_FILE);
            if (Directory.Exists(AHelper.BACKUP_PATH)) Directory.Delete(AHelper.BACKUP_PATH, true);
            DBHelper.CreateDatabase();
            CurrentUser.Username = "admin";
            CurrentUser.Power = "管理员";
            ALLHelper.IsLoveDollars = ALLHelper.IsSaveSuccess = ALLHelper.IsPreview = ALLHelper.IsEdit = false;
            Messages.Clear();
            seen.Clear();
            Answer = DialogResult.Yes;
            OnDialog = null;
            timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) => AnswerDialogs();
            timer.Start();
        }

        private static void AnswerDialogs()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Modal || !f.Visible || seen.Contains(f)) continue;
                seen.Add(f);
                if (f.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)f.GetType().GetField("msgbox_text", All).GetValue(f));
                    f.DialogResult = Answer;
                }
                else if (OnDialog != null) OnDialog(f);
                else f.Close();
            }
        }

        /// <summary>Opens the main window as the program does after login and waits for its list and editor tabs.</summary>
        public static FrmMain OpenMain()
        {
            var main = new FrmMain();
            main.Show();
            WaitFor(() => FrmEdit.Instance != null && !FrmEdit.Instance.IsDisposed && FrmEdit.Instance.Visible && FrmList.Instance != null && !FrmList.Instance.IsDisposed);
            return main;
        }

        /// <summary>Runs the message loop for a while.</summary>
        public static void Pump(int ms = 150)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            do { Application.DoEvents(); Thread.Sleep(10); } while (DateTime.Now < end);
        }

        public static void WaitFor(Func<bool> condition, int ms = 10000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (!condition() && DateTime.Now < end) Pump(20);
            Assert.True(condition(), "timed out waiting");
        }

        /// <summary>A field of a form (private ones too), e.g. a control from its designer.</summary>
        public static T Get<T>(object owner, string name)
        {
            for (var t = owner.GetType(); t != null; t = t.BaseType)
            {
                var field = t.GetField(name, All);
                if (field != null) return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Clicks the control or menu item held in a form's field, as a user would.</summary>
        public static void Click(object owner, string name)
        {
            object control = Get<object>(owner, name);
            var perform = control.GetType().GetMethod("PerformClick", Type.EmptyTypes);
            if (perform != null) perform.Invoke(control, null);
            else control.GetType().GetMethod("OnClick", All, null, new[] { typeof(EventArgs) }, null).Invoke(control, new object[] { EventArgs.Empty });
            Pump(20);
        }

        /// <summary>Clicks the menu or status bar entry with this text on the form.</summary>
        public static void ClickMenu(Form form, string text)
        {
            var item = FindItem(form, text);
            Assert.True(item != null, "no menu item " + text);
            item.PerformClick();
            Pump(20);
        }

        /// <summary>Clicks an entry of a popup menu after the program showed it (ShowPopup, a drop-down button's arrow).</summary>
        public static void ClickPopup(object popupMenu, string text)
        {
            var item = FindItem(Get<ContextMenuStrip>(popupMenu, "menu").Items, text);
            Assert.True(item != null, "no popup item " + text);
            item.PerformClick();
            Pump(20);
        }

        public static ToolStripItem FindItem(Control parent, string text)
        {
            foreach (Control c in parent.Controls)
            {
                var found = c is ToolStrip strip ? FindItem(strip.Items, text) : FindItem(c, text);
                if (found != null) return found;
            }
            return null;
        }

        private static ToolStripItem FindItem(ToolStripItemCollection items, string text)
        {
            foreach (ToolStripItem item in items)
            {
                if (item.Text == text) return item;
                var found = item is ToolStripDropDownItem drop ? FindItem(drop.DropDownItems, text) : null;
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>The open form of this type (the one a menu click opened).</summary>
        public static T Open<T>() where T : Form
        {
            WaitFor(() => Application.OpenForms.OfType<T>().Any());
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>Runs SQL on the program's database and returns the first column of the first row as text.</summary>
        public static string Scalar(string sql)
        {
            var dt = DBHelper.GetDataTable(new System.Text.StringBuilder(sql));
            return dt.Rows.Count == 0 ? "" : Convert.ToString(dt.Rows[0][0]);
        }

        /// <summary>Clicks a grid cell as a user does: it becomes the current cell and the grid raises CellClick.</summary>
        public static void ClickCell(DataGridView dgv, int row, string col)
        {
            dgv.CurrentCell = dgv.Rows[row].Cells[col];
            typeof(DataGridView).GetMethod("OnCellClick", All).Invoke(dgv, new object[] { new DataGridViewCellEventArgs(dgv.Columns[col].Index, row) });
        }

        /// <summary>Fills in the login window and clicks 登录.</summary>
        public static void Login(Form login, string username, string password)
        {
            Get<TextBox>(login, "txtUsername").Text = username;
            Get<TextBox>(login, "txtPassword").Text = password;
            Click(login, "btnLogin");
        }
    }
}
