/*
 * Statistics over tb_ReceiptMain for a chosen date range, excluding rows with IsDeleted set. Load
 * sets the range to the current month and fills the grouping list. 统计 builds one grouped query,
 * binds the result to the grid and sums the returned rows into the footer. groupNames and
 * groupColumns are parallel arrays: one index picks both the caption and the grouping expression.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Avatar
{
    /// <summary>
    /// 单据统计：按交款单位、收款方式、收款事由、开单人或日期统计一段时间内的单据数和金额（不含回收站）
    /// </summary>
    public class FrmStat : XtraForm
    {
        private Panel pnlTop;
        private LabelControl lblFrom;
        private LabelControl lblTo;
        private LabelControl lblGroup;
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        private ComboBoxEdit cbbGroup;
        private SimpleButton btnStat;
        private DataGridView dgv;
        private LabelControl lblTotal;

        //统计方式及对应的分组字段
        private readonly string[] groupNames = { "交款单位", "收款方式", "收款事由", "开单人", "日期" };
        /// <summary>
        /// The 日期 entry groups by the first 10 characters of ReceiptDate, the yyyy-MM-dd part that
        /// the range bounds also use.
        /// </summary>
        private readonly string[] groupColumns = { "Payer", "Paytype", "Reason1", "Creator", "substr(ReceiptDate, 1, 10)" };

        public FrmStat()
        {
            InitializeComponent();
        }

        private void FrmStat_Load(object sender, EventArgs e)
        {
            //默认统计本月
            DateTime today = DateTime.Today;
            dtpFrom.Value = new DateTime(today.Year, today.Month, 1);
            // The last day of the month is found as the first day plus one month minus one day.
            // For example, the 1st of a 30-day month gives the 30th.
            dtpTo.Value = dtpFrom.Value.AddMonths(1).AddDays(-1);
            cbbGroup.Properties.Items.AddRange(groupNames);
            cbbGroup.SelectedIndex = 0;
            ReceiptHelper.InitTranslate(this);
        }

        //统计
        private void btnStat_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected; clamping to 0 falls back to the first
            // grouping instead of indexing out of range.
            int index = Math.Max(cbbGroup.SelectedIndex, 0);
            string column = groupColumns[index];
            StringBuilder sb = new StringBuilder();
            sb.Append("select " + column + " as \"" + groupNames[index] + "\", count(*) as \"单据数\",");
            // ifnull turns a null sum into 0, and the REAL cast keeps the column numeric for the
            // Convert.ToDecimal loop below.
            sb.Append(" cast(ifnull(sum(Total), 0) as REAL) as \"金额合计\" from tb_ReceiptMain");
            // Both ends are widened to whole days, so receipts at any time on the end date fall
            // inside the range.
            sb.Append(" where IsDeleted = 0 and ReceiptDate between " + DBHelper.Param(dtpFrom.Value.ToString("yyyy-MM-dd") + " 00:00:00"));
            sb.Append(" and " + DBHelper.Param(dtpTo.Value.ToString("yyyy-MM-dd") + " 23:59:59"));
            sb.Append(" group by " + column + " order by " + column);
            DataTable dt = DBHelper.GetDataTable(sb);

            dgv.DataSource = dt;
            // The format is applied only when the expected three columns came back; the loop below
            // also reads columns 1 and 2 by position.
            if (dgv.Columns.Count == 3) dgv.Columns[2].DefaultCellStyle.Format = "0.00";

            //总计
            long count = 0;
            decimal total = 0;
            foreach (DataRow row in dt.Rows)
            {
                // For example, rows (x, 3, 10.5) and (y, 2, 4) give a count of 5 and a footer
                // total of 14.50.
                count += Convert.ToInt64(row[1]);
                total += Convert.ToDecimal(row[2]);
            }
            lblTotal.Text = string.Format("合计：单据 {0} 张，金额 {1:0.00} 元", count, total);
        }

        private void InitializeComponent()
        {
            this.pnlTop = new Panel();
            this.lblFrom = new LabelControl();
            this.lblTo = new LabelControl();
            this.lblGroup = new LabelControl();
            this.dtpFrom = new DateTimePicker();
            this.dtpTo = new DateTimePicker();
            this.cbbGroup = new ComboBoxEdit();
            this.btnStat = new SimpleButton();
            this.dgv = new DataGridView();
            this.lblTotal = new LabelControl();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblFrom);
            this.pnlTop.Controls.Add(this.dtpFrom);
            this.pnlTop.Controls.Add(this.lblTo);
            this.pnlTop.Controls.Add(this.dtpTo);
            this.pnlTop.Controls.Add(this.lblGroup);
            this.pnlTop.Controls.Add(this.cbbGroup);
            this.pnlTop.Controls.Add(this.btnStat);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(760, 44);
            // 
            // lblFrom
            // 
            this.lblFrom.Location = new Point(10, 15);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Text = "开始日期";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Format = DateTimePickerFormat.Short;
            this.dtpFrom.Location = new Point(75, 11);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new Size(120, 23);
            this.dtpFrom.TabIndex = 0;
            // 
            // lblTo
            // 
            this.lblTo.Location = new Point(205, 15);
            this.lblTo.Name = "lblTo";
            this.lblTo.Text = "结束日期";
            // 
            // dtpTo
            // 
            this.dtpTo.Format = DateTimePickerFormat.Short;
            this.dtpTo.Location = new Point(270, 11);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new Size(120, 23);
            this.dtpTo.TabIndex = 1;
            // 
            // lblGroup
            // 
            this.lblGroup.Location = new Point(400, 15);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Text = "统计方式";
            // 
            // cbbGroup
            // 
            this.cbbGroup.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cbbGroup.Location = new Point(465, 11);
            this.cbbGroup.Name = "cbbGroup";
            this.cbbGroup.Size = new Size(110, 23);
            this.cbbGroup.TabIndex = 2;
            // 
            // btnStat
            // 
            this.btnStat.Location = new Point(590, 9);
            this.btnStat.Name = "btnStat";
            this.btnStat.Size = new Size(80, 28);
            this.btnStat.TabIndex = 3;
            this.btnStat.Text = "统计";
            this.btnStat.Click += new EventHandler(this.btnStat_Click);
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv.Dock = DockStyle.Fill;
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowHeadersVisible = false;
            this.dgv.TabIndex = 4;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblTotal.Dock = DockStyle.Bottom;
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new Size(760, 28);
            this.lblTotal.Text = "合计：单据 0 张，金额 0.00 元";
            this.lblTotal.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // FrmStat
            // 
            this.ClientSize = new Size(760, 480);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.pnlTop);
            this.Name = "frmStat";
            this.Text = "单据统计";
            this.Load += new EventHandler(this.FrmStat_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
