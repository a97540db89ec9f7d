/*
 * Drives the receipt forms through their own controls, using TestUtil helpers and reflection, and
 * checks the results in the grids, in TestUtil.Messages and in the database. Each test starts with
 * TestUtil.Reset and opens the main window, then saves receipts through the editor singleton
 * FrmEdit.Instance before it exercises the list, the recycle bin, printing, templates or batch
 * create. The printing tests run a printer script, poll the PDF folder for a file that was not
 * there before, and read word positions with pdftotext -bbox so they can be compared in whole
 * millimetres. Dialogs are intercepted through TestUtil.OnDialog, which each such test sets before
 * the click that opens one.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTabbedMdi;
using Xunit;

namespace Avatar.Tests
{
    /// <summary>Receipt list and edit from it, recycle bin, printing, templates, batch create.</summary>
    public class ListPrintTests
    {
        /// <summary>
        /// Lets the tests reach protected and private instance methods, such as the grid's
        /// OnCellMouseUp and the form's own handlers, through reflection.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Folder under HOME where printed PDFs are expected; StartPrinter and NextPdf both read
        /// it.
        /// </summary>
        private static readonly string PdfDir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");

        /// <summary>
        /// Sets the text of the payer and total controls directly, then clicks the given button.
        /// The print tests pass btnAdd_Print or btnAdd_Preview in place of btnAdd, so one call both
        /// saves and prints.
        /// </summary>
        private static void Save(string payer, string total, string button = "btnAdd")
        {
            TestUtil.Get<Control>(FrmEdit.Instance, "cbbPayer").Text = payer;
            TestUtil.Get<Control>(FrmEdit.Instance, "txtTotal").Text = total;
            TestUtil.Click(FrmEdit.Instance, button);
        }

        /// <summary>
        /// Reads one column top to bottom. Convert.ToString turns a null cell into an empty string,
        /// which is why a cleared cell is compared with "" later on.
        /// </summary>
        private static string[] Column(DataGridView dgv, string col)
        {
            return dgv.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[col].Value)).ToArray();
        }

        /// <summary>Right-click on a cell; on the header row (-1) the form's handler is called, as Mono raises no CellMouseUp there.</summary>
        private static void RightClick(FrmBatchCreate frm, int row)
        {
            // Right button, column 0, pointer at (1,1) inside the cell; only the row varies
            // between callers.
            var e = new DataGridViewCellMouseEventArgs(0, row, 1, 1, new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0));
            // For a data row the grid's protected OnCellMouseUp runs, so the form receives the
            // event through its normal subscription.
            if (row >= 0) typeof(DataGridView).GetMethod("OnCellMouseUp", Private).Invoke(frm.dgvMain, new object[] { e });
            else typeof(FrmBatchCreate).GetMethod("dgvMain_CellMouseUp", Private).Invoke(frm, new object[] { frm.dgvMain, e });
        }

        /// <summary>
        /// Runs without a shell and returns standard output only. Standard error is read
        /// asynchronously and discarded, so a full error pipe cannot stall the child while
        /// ReadToEnd waits for standard output to close.
        /// </summary>
        private static string Run(string program, string args)
        {
            var p = Process.Start(new ProcessStartInfo(program, args) { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false });
            p.BeginErrorReadLine();
            return p.StandardOutput.ReadToEnd();
        }

        /// <summary>Starts the stand-in printer; returns the PDFs printed so far.</summary>
        private static string[] StartPrinter()
        {
            // Walks up from the test binaries until the folder holding the printer script is
            // found. TrimEnd is needed because BaseDirectory ends in a slash, and GetDirectoryName
            // of "a/b/" returns "a/b" rather than its parent.
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs/printer/start-printer.sh"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            Run("sh", Path.Combine(dir, "stubs/printer/start-printer.sh"));
            // Snapshot of the PDFs already present; NextPdf treats only files missing from this
            // list as new. It is empty when the folder does not exist yet.
            return Directory.Exists(PdfDir) ? Directory.GetFiles(PdfDir, "*.pdf") : new string[0];
        }

        /// <summary>The words of the next new PDF, each as "text@x" with its left edge in whole millimetres.</summary>
        private static string[] NextPdf(string[] before)
        {
            // Filled inside the polling lambda, so it holds the output of the last successful
            // pdftotext run when the wait ends.
            string html = "";
            // Polls for up to 30 seconds. A new file counts only once pdftotext reports at least
            // one word element, so a PDF that yields no words is simply read again on the next
            // poll.
            TestUtil.WaitFor(() =>
            {
                // With several new files, whichever GetFiles lists first is taken.
                var file = Directory.Exists(PdfDir) ? Directory.GetFiles(PdfDir, "*.pdf").Except(before).FirstOrDefault() : null;
                return file != null && (html = Run("pdftotext", "-bbox \"" + file + "\" -")).Contains("<word");
            }, 30000);
            // xMin is in points and is turned into millimetres by ×25.4/72 and rounding. For
            // example, 56.69 gives 19.999…, which becomes "甲公司@20". The number is parsed
            // invariantly because pdftotext writes a dot as the decimal separator.
            return Regex.Matches(html, "<word xMin=\"([\\d.]+)\"[^>]*>([^<]*)</word>").Cast<Match>()
                .Select(m => m.Groups[2].Value + "@" + Math.Round(double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) * 25.4 / 72)).ToArray();
        }

        [Fact]
        public void List_ShowsSavedReceipts_EditFromListSavesChange()
        {
            TestUtil.Reset();
            var main = TestUtil.OpenMain();
            // Two receipts are saved, and the list shows the later one first, as the next
            // assertion expects.
            Save("甲公司", "100");
            Save("乙公司", "200");
            var dgv = TestUtil.Get<DataGridView>(FrmList.Instance, "dgv");
            Assert.Equal(new[] { "乙公司", "甲公司" }, Column(dgv, "Payer"));

            // Backdates one receipt straight in the database, so the edit below can prove that the
            // loaded date is kept rather than replaced by the clock.
            DBHelper.Update(new StringBuilder("update tb_ReceiptMain set ReceiptDate = '2020-01-02 03:04:05' where Payer = '甲公司'"));
            // Row 1 is the older receipt, because of the newest-first order.
            dgv.CurrentCell = dgv.Rows[1].Cells["Payer"];
            TestUtil.Click(FrmList.Instance, "btnEdit");
            var tabs = TestUtil.Get<XtraTabbedMdiManager>(main, "xtraTabbedMdiManager1");
            Assert.Equal("修改单据", tabs.SelectedPage.Text);
            Assert.Equal("甲公司", TestUtil.Get<Control>(FrmEdit.Instance, "cbbPayer").Text);
            // The receipt-number bar button stays disabled while a receipt is open for editing.
            Assert.False(TestUtil.Get<BarItem>(main, "barBtnReceiptNo").Enabled);

            //a zero amount refused from the edit button's template menu prints nothing, though the save before it succeeded
            Form preview = null;
            // Any modal dialog is recorded and closed at once; preview stays null when none opens.
            TestUtil.OnDialog = f => { preview = f; f.Close(); };
            TestUtil.Get<Control>(FrmEdit.Instance, "txtTotal").Text = "0";
            ((Button)TestUtil.Get<Control>(FrmEdit.Instance, "btnEdit").Controls["arrowButton"]).PerformClick();
            TestUtil.ClickPopup(TestUtil.Get<PopupMenu>(FrmEdit.Instance, "pmTemplate"), "默认模板");
            Assert.Contains("金额不能为零", TestUtil.Messages);
            Assert.Null(preview);

            //the clock leaves the loaded date alone while editing, and runs again after the edit
            TestUtil.Pump(300);
            TestUtil.Get<Control>(FrmEdit.Instance, "txtTotal").Text = "150";
            TestUtil.Click(FrmEdit.Instance, "btnEdit");
            Assert.Contains("修改成功！", TestUtil.Messages);
            // SQLite's || joins edit count, total and date into one string. The date must still be
            // the backdated value.
            Assert.Equal("1 150 2020-01-02 03:04:05", TestUtil.Scalar("select DataEditCount || ' ' || Total || ' ' || ReceiptDate from tb_ReceiptMain where Payer = '甲公司'"));
            TestUtil.Pump(300);
            // After the edit the date picker is back to today, which shows the clock runs again.
            Assert.Equal(DateTime.Today, TestUtil.Get<DevExpress.XtraEditors.DateEdit>(FrmEdit.Instance, "deReceiptDate").DateTime.Date);
            // The editor returns to its new-receipt tab, and the receipt-number button is enabled
            // again.
            Assert.Contains(tabs.Pages.Cast<XtraMdiTabPage>(), p => p.Text == "新开单据");
            Assert.True(TestUtil.Get<BarItem>(main, "barBtnReceiptNo").Enabled);
        }

        [Fact]
        public void Delete_ToBin_RestoreAndDeleteForGood()
        {
            TestUtil.Reset();
            var main = TestUtil.OpenMain();
            Save("甲公司", "100");
            Save("乙公司", "200");
            var list = TestUtil.Get<DataGridView>(FrmList.Instance, "dgv");
            // With nothing selected, delete only shows a prompt.
            list.ClearSelection();
            TestUtil.Click(FrmList.Instance, "btnDelete");
            Assert.Contains("请先选择要删除的数据", TestUtil.Messages);

            // Selects the older receipt; deleting it moves it to the bin and leaves one row in the
            // list.
            list.Rows[1].Selected = true;
            TestUtil.Click(FrmList.Instance, "btnDelete");
            Assert.Equal(new[] { "乙公司" }, Column(list, "Payer"));
            TestUtil.ClickMenu(main, "单据回收站");
            var bin = TestUtil.Open<FrmDeleted>();
            var dgv = TestUtil.Get<DataGridView>(bin, "dgv");
            Assert.Equal(new[] { "甲公司" }, Column(dgv, "Payer"));

            dgv.Rows[0].Selected = true;
            // Restoring empties the bin and puts the receipt back in the list in its newest-first
            // place.
            TestUtil.Click(bin, "btnRestore");
            Assert.Empty(Column(dgv, "Payer"));
            Assert.Equal(new[] { "乙公司", "甲公司" }, Column(list, "Payer"));

            // This time the newer receipt is deleted.
            list.ClearSelection();
            list.Rows[0].Selected = true;
            TestUtil.Click(FrmList.Instance, "btnDelete");
            // The bin does not pick up the new deletion until it is refreshed.
            TestUtil.Click(bin, "btnRefresh");
            dgv.Rows[0].Selected = true;
            // Deleting from the bin removes the row from the table. group_concat over every row
            // shows that only the other receipt remains, hidden or not.
            TestUtil.Click(bin, "btnDelete");
            Assert.Empty(Column(dgv, "Payer"));
            Assert.Equal("甲公司", TestUtil.Scalar("select group_concat(Payer) from tb_ReceiptMain"));
            //the number of the receipt deleted for good is not handed out again
            Save("丙公司", "300");
            Assert.Equal(TestUtil.Today + "0004", FrmEdit.Instance.lblReceiptNo.Text);
        }

        [Fact]
        public void PrintAndPreview_PdfPageHasReceiptAtTemplatePlaces()
        {
            TestUtil.Reset();
            // Snapshot taken before anything prints, so the first new PDF is this receipt.
            var before = StartPrinter();
            // A company row, which the default template prints as its heading.
            DBHelper.Insert(new StringBuilder("insert into tb_Company (Id, Content) values (1, '某某有限公司')"));
            TestUtil.OpenMain();
            // Saves and sends the receipt straight to the printer.
            Save("甲公司", "100", "btnAdd_Print");
            var words = NextPdf(before);
            // The default template puts the company, payer and amount in words at 20 mm, and the
            // number and amount at 140 mm. The receipt number is read back because it depends on
            // the date and the sequence.
            foreach (var w in new[] { "某某有限公司@20", "甲公司@20", TestUtil.Scalar("select ReceiptNo from tb_ReceiptMain") + "@140", "壹佰元整@20", "100@140" })
                Assert.Contains(w, words);

            Form preview = null;
            TestUtil.OnDialog = f => { preview = f; f.Close(); };
            // Preview saves as well; the preview dialog is closed by OnDialog, and the table then
            // holds both receipts.
            Save("乙公司", "200", "btnAdd_Preview");
            Assert.IsType<PrintPreviewDialog>(preview);
            Assert.Equal("2", TestUtil.Scalar("select count(*) from tb_ReceiptMain"));
        }

        [Fact]
        public void Template_AddEditChooseFromMenu_PrintsWithItsPlaces_SetDefaultAndDelete()
        {
            TestUtil.Reset();
            var before = StartPrinter();
            TestUtil.ClickMenu(TestUtil.OpenMain(), "模板管理");
            var frm = TestUtil.Open<FrmTemplate>();
            TestUtil.Get<Control>(frm, "txtTitle").Text = "新模板";
            // Each line is "field x y", separated by CRLF. The unknown field NoSuchField produces
            // no text in the PDF checked below.
            TestUtil.Get<Control>(frm, "txtContent").Text = "NoSuchField 10 10\r\nPayer 80 40\r\nReceiptNo 80 50";
            TestUtil.Click(frm, "btnAdd");
            var dgv = TestUtil.Get<DataGridView>(frm, "dgv");
            // The new template is listed above 默认模板.
            Assert.Equal(new[] { "新模板", "默认模板" }, Column(dgv, "Title"));
            // Clicking a row loads it into the edit fields, so btnEdit renames that row.
            TestUtil.ClickCell(dgv, 0, "Title");
            TestUtil.Get<Control>(frm, "txtTitle").Text = "A模板";
            TestUtil.Click(frm, "btnEdit");
            Assert.Equal(new[] { "A模板", "默认模板" }, Column(dgv, "Title"));

            // Payer and total are typed into the editor before the template is chosen from the
            // print button's menu.
            TestUtil.Get<Control>(FrmEdit.Instance, "cbbPayer").Text = "甲公司";
            TestUtil.Get<Control>(FrmEdit.Instance, "txtTotal").Text = "100";
            ((Button)TestUtil.Get<Control>(FrmEdit.Instance, "btnAdd_Print").Controls["arrowButton"]).PerformClick();
            TestUtil.ClickPopup(TestUtil.Get<PopupMenu>(FrmEdit.Instance, "pmTemplate"), "A模板");
            // Choosing a template from the menu also makes it the default; IsDefault is stored as
            // the text 'True', and only one row carries it.
            Assert.Equal("A模板", TestUtil.Scalar("select group_concat(Title) from tb_Template where IsDefault = 'True'"));
            // Exactly two words, both at 80 mm, so nothing from the default template's places is
            // printed.
            Assert.Equal(new[] { "甲公司@80", TestUtil.Scalar("select ReceiptNo from tb_ReceiptMain") + "@80" }, NextPdf(before));

            // Row 1 is 默认模板, which takes the default back.
            TestUtil.ClickCell(dgv, 1, "Title");
            TestUtil.Click(frm, "btnDefault");
            Assert.Equal("默认模板", TestUtil.Scalar("select group_concat(Title) from tb_Template where IsDefault = 'True'"));
            // Row 0 is the renamed template; deleting it leaves only 默认模板.
            dgv.ClearSelection();
            dgv.Rows[0].Selected = true;
            TestUtil.Click(frm, "btnDelete");
            Assert.Equal(new[] { "默认模板" }, Column(dgv, "Title"));
        }

        [Fact]
        public void BatchCreate_LookupsMenusAndRememberedStyle()
        {
            TestUtil.Reset();
            // Names of the lookup grids. User is the lookup for the Payee column, and only the
            // first five are seeded below.
            var popups = new[] { "Payer", "Paytype", "Reason1", "Reason2", "Remark", "User" };
            foreach (var table in popups.Take(5))
                DBHelper.Insert(new StringBuilder("insert into tb_" + table + " (Id, Content) values (1, 'tb_" + table + "甲'), (2, 'tb_" + table + "乙')"));
            var main = TestUtil.OpenMain();
            TestUtil.ClickMenu(main, "批量开单");
            var frm = TestUtil.Open<FrmBatchCreate>();
            var dgv = frm.dgvMain;
            // The batch grid starts with 20 empty rows.
            Assert.Equal(20, dgv.Rows.Count);

            foreach (var name in popups)
            {
                var col = name == "User" ? "Payee" : name;
                TestUtil.ClickCell(dgv, 2, col);
                // Only the popup of the clicked column is visible.
                Assert.Equal(new[] { name }, popups.Where(n => TestUtil.Get<DataGridView>(frm, "dgv" + n).Visible));
                var popup = TestUtil.Get<DataGridView>(frm, "dgv" + name);
                var cell = dgv.GetCellDisplayRectangle(dgv.CurrentCell.ColumnIndex, 2, false);
                // The popup sits at the bottom-left corner of the clicked cell, converted from
                // grid coordinates to the form's client coordinates through screen coordinates.
                Assert.Equal(frm.PointToClient(dgv.PointToScreen(new Point(cell.Left, cell.Bottom))), popup.Location);
                // Clicking the last popup row copies its value into the cell.
                TestUtil.ClickCell(popup, popup.Rows.Count - 1, popup.Columns[0].Name);
                Assert.Equal(name == "User" ? "admin" : "tb_" + name + "乙", dgv.Rows[2].Cells[col].Value);
            }

            //on Windows the grid hands one text box to each cell it edits: typed after a payer, it refilters the pay types only
            var editor = new TextBox();
            // After this loop the current cell is Paytype, and the same text box has been
            // announced for both columns.
            foreach (var col in new[] { "Payer", "Paytype" })
            {
                dgv.CurrentCell = dgv.Rows[0].Cells[col];
                typeof(DataGridView).GetMethod("OnEditingControlShowing", Private).Invoke(dgv, new object[] { new DataGridViewEditingControlShowingEventArgs(editor, dgv.CurrentCell.InheritedStyle) });
            }
            editor.Text = "甲";
            // The pay-type popup is narrowed to the matching row, while the payer popup keeps both
            // rows.
            Assert.Equal(new[] { "tb_Paytype甲" }, Column(TestUtil.Get<DataGridView>(frm, "dgvPaytype"), "Paytype"));
            Assert.Equal(new[] { "tb_Payer甲", "tb_Payer乙" }, Column(TestUtil.Get<DataGridView>(frm, "dgvPayer"), "Payer"));

            TestUtil.ClickCell(dgv, 0, "Payer");
            // The grid's real editing control: typing into it while on Payer narrows the payer
            // popup.
            dgv.BeginEdit(false);
            dgv.EditingControl.Text = "乙";
            Assert.Equal(new[] { "tb_Payer乙" }, Column(TestUtil.Get<DataGridView>(frm, "dgvPayer"), "Payer"));
            // Commits 乙 into row 0's Payer cell.
            dgv.EndEdit();

            var pmColumn = TestUtil.Get<PopupMenu>(frm, "pmColumn");
            // The column menu acts on the row that was right-clicked; copying down fills every row
            // below with row 0's Payer.
            RightClick(frm, 0);
            TestUtil.ClickPopup(pmColumn, "复制到下方单元格");
            Assert.All(Column(dgv, "Payer"), v => Assert.Equal("乙", v));
            // Clearing the selected row empties row 0 only, and row 2's Payee survives.
            TestUtil.ClickPopup(pmColumn, "清空选中行内容");
            Assert.Equal(new[] { "", "乙" }, Column(dgv, "Payer").Take(2));
            Assert.Equal("admin", dgv.Rows[2].Cells["Payee"].Value);
            TestUtil.ClickPopup(pmColumn, "清空全部行内容");
            Assert.All(dgv.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()), c => Assert.Null(c.Value));
            // 20 + 10 + 50 + 100 gives 180 rows.
            foreach (var n in new[] { 10, 50, 100 }) TestUtil.ClickPopup(pmColumn, "增加" + n + "行空行");
            Assert.Equal(180, dgv.Rows.Count);

            // A right-click on the header opens pmHead; 备注 toggles the Remark column, hiding it
            // the first time and showing it the second.
            foreach (var visible in new[] { false, true })
            {
                RightClick(frm, -1);
                TestUtil.ClickPopup(TestUtil.Get<PopupMenu>(frm, "pmHead"), "备注");
                Assert.Equal(visible, dgv.Columns["Remark"].Visible);
            }

            // One string per layout: column name and width in display order, so both moving and
            // resizing change it.
            Func<DataGridView, string> style = g => string.Join(",", g.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => c.Name + c.Width));
            var first = style(dgv);
            dgv.Columns["Total"].DisplayIndex = 0;
            dgv.Columns["Payer"].Width = 222;
            var moved = style(dgv);
            Assert.NotEqual(first, moved);
            Assert.Contains("Payer222", moved);
            // Closing and reopening from the menu must restore the moved and widened layout.
            frm.Close();
            TestUtil.ClickMenu(main, "批量开单");
            Assert.Equal(moved, style(TestUtil.Open<FrmBatchCreate>().dgvMain));

            // The batch payer button opens FrmPayer.
            TestUtil.Click(FrmBatchCreate.Instance, "btnBatchSelectPayer");
            TestUtil.Open<FrmPayer>();
        }

        [Fact]
        public void BatchCreate_SavesFilledRowsWithRunningNumbers_PreviewShowsThem()
        {
            TestUtil.Reset();
            var main = TestUtil.OpenMain();
            // One ordinary receipt comes before the batch.
            Save("戊", "12");
            TestUtil.ClickMenu(main, "批量开单");
            var frm = TestUtil.Open<FrmBatchCreate>();
            // Each entry is "payer:total"; ":" leaves both cells empty.
            Action<string[]> fill = rows =>
            {
                for (int i = 0; i < rows.Length; i++)
                {
                    frm.dgvMain.Rows[i].Cells["Payer"].Value = rows[i].Split(':')[0];
                    frm.dgvMain.Rows[i].Cells["Total"].Value = rows[i].Split(':')[1];
                }
            };
            // Only rows with both payer and total are saved: 甲, 乙 and 丁, in grid order with
            // running numbers. The empty row and 丙, which has no total, are skipped.
            fill(new[] { ":", "甲:3000.25", "乙:9", "丙:", "丁:30" });
            TestUtil.Click(frm, "btnAdd");
            Assert.Contains("保存成功，可在【开单记录】界面继续打印", TestUtil.Messages);
            var no = long.Parse(TestUtil.Scalar("select min(ReceiptNo) from tb_ReceiptMain where Status = '批量开单'"));
            // SQL joining the twelve amount slots from TotalBig12 down to TotalBig1 for each
            // receipt.
            var big = string.Join(" || ", Enumerable.Range(1, 12).Reverse().Select(p => "TotalBig" + p));
            Assert.Equal(string.Format("甲 {0} 叁零零零贰伍零,乙 {1} 玖零零零,丁 {2} 叁零零零零", no, no + 1, no + 2),
                TestUtil.Scalar("select group_concat(Payer || ' ' || ReceiptNo || ' ' || " + big + ") from (select * from tb_ReceiptMain where Status = '批量开单' order by ReceiptNo)"));
            // The list holds the earlier receipt plus the three batch rows.
            Assert.Equal(4, TestUtil.Get<DataGridView>(FrmList.Instance, "dgv").Rows.Count);

            Form preview = null;
            TestUtil.OnDialog = f => { preview = f; f.Close(); };
            // Right-clicking row 0 opens the column menu, which clears every row.
            RightClick(frm, 0);
            TestUtil.ClickPopup(TestUtil.Get<PopupMenu>(frm, "pmColumn"), "清空全部行内容");
            // With every row empty, preview saves nothing and shows no dialog.
            TestUtil.Click(frm, "btnAdd_Preview");
            Assert.Null(preview);
            fill(new[] { "甲:10", "乙:20.5", "丙:", "丁:30" });
            TestUtil.Click(frm, "btnAdd_Preview");
            Assert.IsType<PrintPreviewDialog>(preview);
            // ReceiptMain.Id holds the comma-separated ids just saved: three, since 丙 again lacks
            // a total.
            Assert.Equal(3, ReceiptMain.Id.Split(',').Length);
            //the editor's amount is left at 12: its slots are its own, not those of the last batch row
            Save("辛", "12");
            // The editor's slots carry its own amount of 12.
            Assert.Equal("壹贰零零零", TestUtil.Scalar("select " + big + " from tb_ReceiptMain where Payer = '辛'"));
            // 1 + 3 + 3 + 1 receipts gives 8 distinct numbers.
            Assert.Equal("8", TestUtil.Scalar("select count(distinct ReceiptNo) from tb_ReceiptMain"));

            //unregistered with 14 stored: 7 more rows would pass the trial allowance of 20, 6 fit
            DBHelper.Insert(new StringBuilder("insert into tb_ReceiptMain (Id, ReceiptNo) values (1, 'T1'), (2, 'T2'), (3, 'T3'), (4, 'T4'), (5, 'T5'), (6, 'T6')"));
            // 14 + 7 = 21 is over the allowance, and the whole batch is refused, so the count
            // stays 14.
            fill(Enumerable.Range(1, 7).Select(i => "甲:" + i).ToArray());
            TestUtil.Click(frm, "btnAdd");
            Assert.Contains("未注册版本最多只能保存 20 张单据，请注册", TestUtil.Messages);
            Assert.Equal("14", TestUtil.Scalar("select count(*) from tb_ReceiptMain"));
            // Blanking one total leaves 6 rows to save, and 14 + 6 reaches exactly 20.
            frm.dgvMain.Rows[6].Cells["Total"].Value = "";
            TestUtil.Click(frm, "btnAdd");
            Assert.Equal("20", TestUtil.Scalar("select count(*) from tb_ReceiptMain"));
        }
    }
}
