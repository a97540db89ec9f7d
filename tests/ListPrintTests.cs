using System;
using System.Collections.Generic;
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
    /// <summary>Issues 5, 6 and 8: receipt list, edit from the list, recycle bin, printing, templates, batch create.</summary>
    public class ListPrintTests
    {
        private static readonly string PdfDir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");

        private static void Save(string payer, string total, string button = "btnAdd")
        {
            TestUtil.Get<Control>(FrmEdit.Instance, "cbbPayer").Text = payer;
            TestUtil.Get<Control>(FrmEdit.Instance, "txtTotal").Text = total;
            TestUtil.Click(FrmEdit.Instance, button);
        }

        private static string[] Column(DataGridView dgv, string col)
        {
            return dgv.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[col].Value)).ToArray();
        }

        private static string Str(string sql)
        {
            return Convert.ToString(TestUtil.Scalar(sql));
        }

        private static void Raise(DataGridView dgv, string method, EventArgs e)
        {
            typeof(DataGridView).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dgv, new object[] { e });
            TestUtil.Pump(20);
        }

        private static void ClickCell(DataGridView dgv, int row, string col)
        {
            dgv.CurrentCell = dgv.Rows[row].Cells[col];
            Raise(dgv, "OnCellClick", new DataGridViewCellEventArgs(dgv.Columns[col].Index, row));
        }

        private static void RightClick(DataGridView dgv, int row, int col)
        {
            Raise(dgv, "OnCellMouseUp", new DataGridViewCellMouseEventArgs(col, row, 1, 1, new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0)));
        }

        /// <summary>Starts the stand-in printer and returns the PDFs already printed.</summary>
        private static string[] StartPrinter()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs/printer/start-printer.sh"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            Process.Start("sh", Path.Combine(dir, "stubs/printer/start-printer.sh")).WaitForExit();
            return Directory.Exists(PdfDir) ? Directory.GetFiles(PdfDir, "*.pdf") : new string[0];
        }

        /// <summary>The words of the next new PDF with their left and top edges in millimetres.</summary>
        private static List<Tuple<string, double, double>> NextPdf(string[] before)
        {
            string file = null, html = "";
            TestUtil.WaitFor(() =>
            {
                file = Directory.Exists(PdfDir) ? Directory.GetFiles(PdfDir, "*.pdf").Except(before).FirstOrDefault() : null;
                if (file == null) return false;
                var p = Process.Start(new ProcessStartInfo("pdftotext", "-bbox \"" + file + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
                html = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return p.ExitCode == 0 && html.Contains("<word");
            }, 30000);
            return Regex.Matches(html, "<word xMin=\"([\\d.]+)\" yMin=\"([\\d.]+)\"[^>]*>([^<]*)</word>").Cast<Match>()
                .Select(m => Tuple.Create(m.Groups[3].Value, double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) * 25.4 / 72,
                    double.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture) * 25.4 / 72)).ToList();
        }

        /// <summary>The word is on the page with its left edge within 2 mm of x.</summary>
        private static void AssertAt(List<Tuple<string, double, double>> words, string text, double x)
        {
            Assert.Contains(words, w => w.Item1 == text && Math.Abs(w.Item2 - x) < 2);
        }

        [Fact]
        public void List_ShowsSavedReceipts_EditFromListSavesChange()
        {
            TestUtil.Reset();
            var main = TestUtil.OpenMain();
            Save("甲公司", "100");
            Save("乙公司", "200");
            var dgv = TestUtil.Get<DataGridView>(FrmList.Instance, "dgv");
            Assert.Equal(new[] { "乙公司", "甲公司" }, Column(dgv, "Payer"));

            dgv.CurrentCell = dgv.Rows[1].Cells["Payer"];
            TestUtil.Click(FrmList.Instance, "btnEdit");
            var tabs = TestUtil.Get<XtraTabbedMdiManager>(main, "xtraTabbedMdiManager1");
            Assert.Equal("修改单据", tabs.SelectedPage.Text);
            Assert.Equal("甲公司", TestUtil.Get<Control>(FrmEdit.Instance, "cbbPayer").Text);
            Assert.False(TestUtil.Get<BarItem>(main, "barBtnReceiptNo").Enabled);

            TestUtil.Get<Control>(FrmEdit.Instance, "txtTotal").Text = "150";
            TestUtil.Click(FrmEdit.Instance, "btnEdit");
            Assert.Contains("修改成功！", TestUtil.Messages);
            Assert.Equal("1 150", Str("select DataEditCount || ' ' || Total from tb_ReceiptMain where Payer = '甲公司'"));
            Assert.Equal("150", Convert.ToDecimal(Column(dgv, "Total")[1]).ToString("0.##"));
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
            list.ClearSelection();
            TestUtil.Click(FrmList.Instance, "btnDelete");
            Assert.Contains("请先选择要删除的数据", TestUtil.Messages);

            list.Rows[1].Selected = true;
            TestUtil.Click(FrmList.Instance, "btnDelete");
            Assert.Equal(new[] { "乙公司" }, Column(list, "Payer"));
            TestUtil.ClickMenu(main, "单据回收站");
            var bin = TestUtil.Open<FrmDeleted>();
            var dgv = TestUtil.Get<DataGridView>(bin, "dgv");
            Assert.Equal(new[] { "甲公司" }, Column(dgv, "Payer"));

            dgv.Rows[0].Selected = true;
            TestUtil.Click(bin, "btnRestore");
            Assert.Empty(Column(dgv, "Payer"));
            Assert.Equal(new[] { "乙公司", "甲公司" }, Column(list, "Payer"));

            list.ClearSelection();
            list.Rows[0].Selected = true;
            TestUtil.Click(FrmList.Instance, "btnDelete");
            TestUtil.Click(bin, "btnRefresh");
            dgv.Rows[0].Selected = true;
            TestUtil.Click(bin, "btnDelete");
            Assert.Empty(Column(dgv, "Payer"));
            Assert.Equal("甲公司", Str("select group_concat(Payer) from tb_ReceiptMain"));
        }

        [Fact]
        public void PrintAndPreview_PdfPageHasReceiptAtTemplatePlaces()
        {
            TestUtil.Reset();
            var before = StartPrinter();
            DBHelper.Insert(new StringBuilder("insert into tb_Company (Id, Content) values (1, '某某有限公司')"));
            TestUtil.OpenMain();
            Save("甲公司", "100", "btnAdd_Print");
            var words = NextPdf(before);
            AssertAt(words, "某某有限公司", 20);
            AssertAt(words, "甲公司", 20);
            AssertAt(words, Str("select ReceiptNo from tb_ReceiptMain"), 140);
            AssertAt(words, Str("select TotalBig from tb_ReceiptMain"), 20);
            AssertAt(words, "100", 140);

            Form preview = null;
            TestUtil.OnDialog = f => { preview = f; f.Close(); };
            Save("乙公司", "200", "btnAdd_Preview");
            Assert.IsType<PrintPreviewDialog>(preview);
            Assert.Equal(2L, Convert.ToInt64(TestUtil.Scalar("select count(*) from tb_ReceiptMain")));
        }

        [Fact]
        public void Template_AddEditChooseFromMenu_PrintsWithItsPlaces_SetDefaultAndDelete()
        {
            TestUtil.Reset();
            var before = StartPrinter();
            var main = TestUtil.OpenMain();
            TestUtil.ClickMenu(main, "模板管理");
            var frm = TestUtil.Open<FrmTemplate>();
            TestUtil.Get<Control>(frm, "txtTitle").Text = "新模板";
            TestUtil.Get<Control>(frm, "txtContent").Text = "NoSuchField 10 10\r\nPayer 80 40\r\nReceiptNo 80 50";
            TestUtil.Click(frm, "btnAdd");
            var dgv = TestUtil.Get<DataGridView>(frm, "dgv");
            Assert.Equal(new[] { "新模板", "默认模板" }, Column(dgv, "Title"));
            dgv.CurrentCell = dgv.Rows[0].Cells["Title"];
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(dgv, new object[] { new DataGridViewCellEventArgs(1, 0) });
            TestUtil.Get<Control>(frm, "txtTitle").Text = "A模板";
            TestUtil.Click(frm, "btnEdit");
            Assert.Equal(new[] { "A模板", "默认模板" }, Column(dgv, "Title"));

            TestUtil.Get<Control>(FrmEdit.Instance, "cbbPayer").Text = "甲公司";
            TestUtil.Get<Control>(FrmEdit.Instance, "txtTotal").Text = "100";
            ((Button)TestUtil.Get<Control>(FrmEdit.Instance, "btnAdd_Print").Controls["arrowButton"]).PerformClick();
            TestUtil.ClickPopup(TestUtil.Get<PopupMenu>(FrmEdit.Instance, "pmTemplate"), "A模板");
            Assert.Equal("A模板", Str("select group_concat(Title) from tb_Template where IsDefault = 'True'"));
            var words = NextPdf(before);
            AssertAt(words, "甲公司", 80);
            AssertAt(words, Str("select ReceiptNo from tb_ReceiptMain"), 80);
            Assert.Equal(2, words.Count);

            dgv.CurrentCell = dgv.Rows[1].Cells["Title"];
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(dgv, new object[] { new DataGridViewCellEventArgs(1, 1) });
            TestUtil.Click(frm, "btnDefault");
            Assert.Equal("默认模板", Str("select group_concat(Title) from tb_Template where IsDefault = 'True'"));
            dgv.ClearSelection();
            dgv.Rows[0].Selected = true;
            TestUtil.Click(frm, "btnDelete");
            Assert.Equal(new[] { "默认模板" }, Column(dgv, "Title"));
        }

        [Fact]
        public void TemplateRules_BadLinesAndUnknownFieldsSkipped_CompanyIsHeader()
        {
            var items = ReportHelper.ParseTemplate("Payer 20.5 30\r\nbroken line\r\nTotal x 3\r\n\r\nCompany 1 2");
            Assert.Equal(new[] { "Payer 20.5 30", "Company 1 2" }, items.Select(i => i.Field + " " + i.X + " " + i.Y));
            var dt = new System.Data.DataTable();
            dt.Columns.Add("Payer");
            dt.Rows.Add("甲公司");
            Assert.Equal("甲公司", ReportHelper.GetFieldText(dt.Rows[0], "Payer", "抬头"));
            Assert.Equal("抬头", ReportHelper.GetFieldText(dt.Rows[0], "Company", "抬头"));
            Assert.Null(ReportHelper.GetFieldText(dt.Rows[0], "NoSuchField", "抬头"));
        }

        [Fact]
        public void BatchCreate_LookupsMenusAndRememberedStyle()
        {
            TestUtil.Reset();
            var sql = new StringBuilder();
            foreach (var table in new[] { "tb_Payer", "tb_Paytype", "tb_Reason1", "tb_Reason2", "tb_Remark" })
                sql.Append("insert into " + table + " (Id, Content) values (1, '" + table + "甲'), (2, '" + table + "乙');");
            DBHelper.Insert(sql);
            var main = TestUtil.OpenMain();
            TestUtil.ClickMenu(main, "批量开单");
            var frm = TestUtil.Open<FrmBatchCreate>();
            var dgv = frm.dgvMain;
            Assert.Equal(20, dgv.Rows.Count);

            var lookups = new[] { "Payer:dgvPayer", "Paytype:dgvPaytype", "Reason1:dgvReason1", "Reason2:dgvReason2", "Remark:dgvRemark", "Payee:dgvUser" };
            foreach (var pair in lookups.Select(l => l.Split(':')))
            {
                ClickCell(dgv, 2, pair[0]);
                var popup = TestUtil.Get<DataGridView>(frm, pair[1]);
                Assert.True(popup.Visible);
                Assert.Equal(1, lookups.Count(l => TestUtil.Get<DataGridView>(frm, l.Split(':')[1]).Visible));
                var cell = dgv.GetCellDisplayRectangle(dgv.CurrentCell.ColumnIndex, 2, false);
                Assert.Equal(frm.PointToClient(dgv.PointToScreen(new Point(cell.Left, cell.Bottom))), popup.Location);
                ClickCell(popup, popup.Rows.Count - 1, popup.Columns[0].Name);
                Assert.Equal(Convert.ToString(popup.Rows[popup.Rows.Count - 1].Cells[0].Value), Convert.ToString(dgv.Rows[2].Cells[pair[0]].Value));
                Assert.NotEqual("", Convert.ToString(dgv.Rows[2].Cells[pair[0]].Value));
            }

            ClickCell(dgv, 0, "Payer");
            dgv.BeginEdit(false);
            dgv.EditingControl.Text = "乙";
            Assert.Equal(new[] { "tb_Payer乙" }, Column(TestUtil.Get<DataGridView>(frm, "dgvPayer"), "Payer"));
            dgv.EndEdit();

            var pmColumn = TestUtil.Get<PopupMenu>(frm, "pmColumn");
            RightClick(dgv, 0, 0);
            TestUtil.ClickPopup(pmColumn, "复制到下方单元格");
            Assert.All(Column(dgv, "Payer"), v => Assert.Equal("乙", v));
            TestUtil.ClickPopup(pmColumn, "清空选中行内容");
            Assert.Equal(new[] { "", "乙" }, Column(dgv, "Payer").Take(2));
            Assert.Equal("admin", Convert.ToString(dgv.Rows[2].Cells["Payee"].Value));
            TestUtil.ClickPopup(pmColumn, "清空全部行内容");
            Assert.All(dgv.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()), c => Assert.Null(c.Value));
            foreach (var n in new[] { 10, 50, 100 }) TestUtil.ClickPopup(pmColumn, "增加" + n + "行空行");
            Assert.Equal(180, dgv.Rows.Count);

            var pmHead = TestUtil.Get<PopupMenu>(frm, "pmHead");
            RightClick(dgv, -1, 0);
            TestUtil.ClickPopup(pmHead, "备注");
            Assert.False(dgv.Columns["Remark"].Visible);
            RightClick(dgv, -1, 0);
            TestUtil.ClickPopup(pmHead, "备注");
            Assert.True(dgv.Columns["Remark"].Visible);

            dgv.Columns["Total"].DisplayIndex = 0;
            dgv.Columns["Payer"].Width = 222;
            frm.Close();
            TestUtil.ClickMenu(main, "批量开单");
            dgv = TestUtil.Open<FrmBatchCreate>().dgvMain;
            Assert.Equal(0, dgv.Columns["Total"].DisplayIndex);
            Assert.Equal(222, dgv.Columns["Payer"].Width);

            TestUtil.Click(FrmBatchCreate.Instance, "btnBatchSelectPayer");
            TestUtil.Open<FrmPayer>();
        }

        [Fact]
        public void BatchCreate_SavesFilledRowsWithRunningNumbers_PreviewShowsThem()
        {
            TestUtil.Reset();
            var main = TestUtil.OpenMain();
            TestUtil.ClickMenu(main, "批量开单");
            var frm = TestUtil.Open<FrmBatchCreate>();
            string[][] rows = { new[] { "甲", "10" }, new[] { "乙", "20.5" }, new[] { "丙", "" }, new[] { "丁", "30" } };
            for (int i = 0; i < rows.Length; i++)
            {
                frm.dgvMain.Rows[i].Cells["Payer"].Value = rows[i][0];
                frm.dgvMain.Rows[i].Cells["Total"].Value = rows[i][1];
            }
            TestUtil.Click(frm, "btnAdd");
            Assert.Contains("保存成功，可在【开单记录】界面继续打印", TestUtil.Messages);
            var dt = DBHelper.GetDataTable(new StringBuilder("select Payer, ReceiptNo, Status from tb_ReceiptMain order by ReceiptNo"));
            Assert.Equal(new[] { "甲", "乙", "丁" }, dt.Rows.Cast<System.Data.DataRow>().Select(r => r["Payer"].ToString()));
            var numbers = dt.Rows.Cast<System.Data.DataRow>().Select(r => long.Parse(r["ReceiptNo"].ToString())).ToArray();
            Assert.Equal(new[] { numbers[0], numbers[0] + 1, numbers[0] + 2 }, numbers);
            Assert.All(dt.Rows.Cast<System.Data.DataRow>(), r => Assert.Equal("批量开单", r["Status"]));
            Assert.Equal(3, TestUtil.Get<DataGridView>(FrmList.Instance, "dgv").Rows.Count);

            Form preview = null;
            TestUtil.OnDialog = f => { preview = f; f.Close(); };
            TestUtil.Click(frm, "btnAdd_Preview");
            Assert.IsType<PrintPreviewDialog>(preview);
            Assert.Equal(3, ReceiptMain.Id.Split(',').Length);
        }
    }
}
