/*
 * Reads a chosen UTF-8 text file line by line. Each line is trimmed, and blanks and repeats are
 * skipped; AddBase's SQL for every remaining name is collected into one batch and inserted. The
 * number added is the difference in tb_Payer's row count before and after the insert, and
 * FrmEdit's payer list is reloaded afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Avatar
{
    /// <summary>
    /// 批量导入交款单位：文本或 CSV 文件（UTF-8），每行一个交款单位，空行和已有的跳过
    /// </summary>
    public class FrmPayerImport : XtraForm
    {
        private LabelControl lblFile;
        private TextEdit txtFile;
        private SimpleButton btnSelect;
        private SimpleButton btnImport;

        public FrmPayerImport()
        {
            InitializeComponent();
        }

        private void FrmPayerImport_Load(object sender, EventArgs e)
        {
            ReceiptHelper.InitTranslate(this);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog())
            {
                dlg.Filter = "文本文件(*.txt;*.csv)|*.txt;*.csv|所有文件(*.*)|*.*";
                if (dlg.ShowDialog() == DialogResult.OK) txtFile.Text = dlg.FileName;
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // File.Exists is false for an empty path, so this also catches the case where no file
            // was chosen.
            if (!File.Exists(txtFile.Text))
            {
                MT.Error("请先选择要导入的文件");
                return;
            }

            // AddBase 只增加表中还没有的内容，文件中重复的行在这里去掉，所以增加的行数就是新交款单位的个数
            var sb = new StringBuilder();
            var lines = new HashSet<string>();
            foreach (string line in File.ReadAllLines(txtFile.Text, Encoding.UTF8))
            {
                // HashSet.Add returns false for a name already seen; for example, the lines
                // "Acme", " Acme " and "" produce one statement.
                if (line.Trim().Length == 0 || !lines.Add(line.Trim())) continue;
                sb.Append(ReceiptHelper.AddBase("tb_Payer", line.Trim()));
            }

            int before = PayerCount();
            // When every line was blank the insert is skipped and the reported count is 0.
            if (sb.Length > 0) DBHelper.Insert(sb);
            int count = PayerCount() - before;

            FrmEdit.Instance.InitPayer();
            MT.Ok(string.Format("增加 {0} 个交款单位", count));
        }

        private static int PayerCount()
        {
            using (var dt = DBHelper.GetDataTable(new StringBuilder(" select count(*) from tb_Payer ")))
            {
                // count(*) always returns one row with one cell.
                return Convert.ToInt32(dt.Rows[0][0]);
            }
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
            this.txtFile.Location = new Point(85, 14);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new Size(360, 24);
            this.txtFile.TabIndex = 0;
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new Point(455, 9);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new Size(94, 33);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "选择文件";
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new Point(555, 9);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size(94, 33);
            this.btnImport.TabIndex = 2;
            this.btnImport.Text = "导入";
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            // 
            // FrmPayerImport
            // 
            this.ClientSize = new Size(665, 60);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnImport);
            this.Name = "frmPayerImport";
            this.Text = "批量导入交款单位";
            this.Load += new EventHandler(this.FrmPayerImport_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
