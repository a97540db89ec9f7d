/*
 * Imports receipts from a UTF-8 CSV. ReadCsv turns the first non-blank line into columns and each
 * later non-blank line into a row. btnImport_Click fills the shared ReceiptMain fields for each
 * row and inserts it through FrmEdit.Instance.AddReceiptMain. GetCell finds columns by caption,
 * falling back to the name the translation dictionary gives, so renamed headers still match. Rows
 * without a payer or a positive amount are skipped, the import stops once IsCanAddReceipt refuses,
 * and the receipt list is reloaded at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Avatar
{
    /// <summary>
    /// 批量导入收据：UTF-8 的 CSV 文件，第一行是批量开单表格的列标题，以后每行有交款单位和金额的成为一张收据
    /// </summary>
    public class FrmReceiptImport : XtraForm
    {
        private LabelControl lblFile;
        private TextEdit txtFile;
        private SimpleButton btnSelect;
        private SimpleButton btnImport;
        /// <summary>
        /// Loaded fresh on each import; it must be set before GetCell is first called.
        /// </summary>
        private Dictionary<string, string> words;

        public FrmReceiptImport()
        {
            InitializeComponent();
        }

        private void FrmReceiptImport_Load(object sender, EventArgs e)
        {
            ReceiptHelper.InitTranslate(this);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog())
            {
                dlg.Filter = "CSV 文件(*.csv)|*.csv|所有文件(*.*)|*.*";
                if (dlg.ShowDialog() == DialogResult.OK) txtFile.Text = dlg.FileName;
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (!File.Exists(txtFile.Text))
            {
                MT.Error("请先选择要导入的文件");
                return;
            }

            int count = 0, skip = 0;
            words = ReceiptHelper.GetTranslate();
            using (var dt = ReadCsv(txtFile.Text))
            {
                foreach (DataRow row in dt.Rows)
                {
                    decimal total;
                    // If parsing fails, total stays 0 and the row is skipped; with
                    // InvariantCulture and NumberStyles.Number, "1,234.50" reads as 1234.50.
                    decimal.TryParse(GetCell(row, "金额"), NumberStyles.Number, CultureInfo.InvariantCulture, out total);
                    ReceiptMain.Payer = GetCell(row, "交款单位");
                    ReceiptMain.Total = total;
                    if (string.IsNullOrEmpty(ReceiptMain.Payer) || ReceiptMain.Total <= 0)
                    {
                        skip++;
                        continue;
                    }

                    //未注册时超出试用数量则停止导入
                    if (!ReceiptHelper.IsCanAddReceipt()) break;
                    // 与批量开单保存的方式相同；逐行保存，下一行取编号时会跳过刚保存的编号
                    ReceiptMain.ReceiptNo = ReceiptNoHelper.GetReceiptNo();
                    // ReceiptMain is shared state, so each row overwrites the previous row's
                    // values; every field AddReceiptMain uses must be set before it is called.
                    ReceiptMain.Id = GuidHelper.NewGuid(true);
                    ReceiptMain.ReceiptDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    ReceiptMain.Paytype = GetCell(row, "收款方式");
                    ReceiptMain.Reason1 = GetCell(row, "收款事由");
                    ReceiptMain.Reason2 = GetCell(row, "其它说明");
                    ReceiptMain.Remark = GetCell(row, "备注");
                    ReceiptMain.Payee = GetCell(row, "收款人");
                    ReceiptMain.Creator = CurrentUser.Username;
                    ReceiptMain.CreateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    ReceiptMain.TotalBig = RMBHelper.MoneyToCHS(ReceiptMain.Total);
                    ReceiptHelper.SetTotalDigits(RMBHelper.MoneyToTemplateCHS(ReceiptMain.Total));
                    ReceiptMain.Status = "批量导入";
                    ReceiptMain.DataLastEditor = CurrentUser.Username;
                    ReceiptMain.DataLastEditTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                    // A failed insert also counts as skipped, so skip mixes invalid rows and
                    // failed inserts; rows left after the break are in neither count.
                    if (DBHelper.Insert(FrmEdit.Instance.AddReceiptMain()))
                        count++;
                    else
                        skip++;
                }
            }

            FrmList.Instance.BindReceiptMain();
            MT.Ok(string.Format("导入 {0} 张，跳过 {1} 行", count, skip));
        }

        //该行在某列标题（或数据字典中它的新名称）下的内容，文件中没有这一列时为空
        private string GetCell(DataRow row, string caption)
        {
            string target;
            // The fallback applies only when the caption itself is absent; for example, if the
            // file has no "金额" column but words maps "金额" to "Amount", the "Amount" column is
            // read.
            if (!row.Table.Columns.Contains(caption) && words.TryGetValue(caption, out target)) caption = target;
            // A missing column gives "", which for the payer or amount column makes the row
            // skipped.
            return row.Table.Columns.Contains(caption) ? row[caption].ToString().Trim() : "";
        }

        /// <summary>
        /// 读取 CSV：第一行为列标题，空行跳过
        /// </summary>
        private static DataTable ReadCsv(string path)
        {
            var dt = new DataTable();
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                if (line.Trim().Length == 0) continue;
                string[] cells = SplitLine(line);
                if (dt.Columns.Count == 0)
                {
                    // The header fixes the columns; a repeated caption makes Columns.Add throw,
                    // and an empty caption gets a default column name.
                    foreach (string caption in cells) dt.Columns.Add(caption);
                    continue;
                }
                DataRow row = dt.NewRow();
                // Cells beyond the header count are dropped; a short line leaves later columns as
                // DBNull, which GetCell turns into "" through ToString.
                for (int i = 0; i < cells.Length && i < dt.Columns.Count; i++) row[i] = cells[i];
                dt.Rows.Add(row);
            }
            return dt;
        }

        //按逗号拆分，引号中的逗号不拆分，"" 表示一个引号
        private static string[] SplitLine(string line)
        {
            // Splits one line at a time; a quote toggles quoting wherever it appears, and every
            // cell is trimmed. For example, a,"b,c","say ""hi""" gives a | b,c | say "hi".
            var cells = new List<string>();
            var cell = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                // A doubled quote becomes one literal quote only while inside quotes; the second
                // quote is consumed by i++.
                if (c == '"' && quoted && i + 1 < line.Length && line[i + 1] == '"') { cell.Append(c); i++; }
                else if (c == '"') quoted = !quoted;
                else if (c == ',' && !quoted) { cells.Add(cell.ToString().Trim()); cell.Clear(); }
                else cell.Append(c);
            }
            // The last cell is added after the loop, so "a," yields two cells and an empty line
            // yields one empty cell.
            cells.Add(cell.ToString().Trim());
            return cells.ToArray();
        }

        private void InitializeComponent()
        {
            this.lblFile = new LabelControl();
            this.txtFile = new TextEdit();
            this.btnSelect = new SimpleButton();
            this.btnImport = new SimpleButton();
            this.SuspendLayout();
            // 
            // lblFile
            // 
            this.lblFile.Location = new Point(12, 17);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new Size(70, 24);
            this.lblFile.Text = "导入文件";
            // 
            // txtFile
            // 
            this.txtFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtFile.Location = new Point(85, 14);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new Size(520, 24);
            this.txtFile.TabIndex = 0;
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSelect.Location = new Point(615, 9);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new Size(94, 33);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "选择文件";
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnImport.Location = new Point(715, 9);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size(94, 33);
            this.btnImport.TabIndex = 2;
            this.btnImport.Text = "导入";
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            // 
            // FrmReceiptImport
            // 
            this.ClientSize = new Size(821, 60);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnImport);
            this.Name = "frmReceiptImport";
            this.Text = "批量导入收据";
            this.Load += new EventHandler(this.FrmReceiptImport_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
