/*
 * Edits the single numbering row with Id 1. Load refreshes ReceiptNo through
 * ReceiptNoHelper.LoadReceiptNo and copies its values into the controls, clamped to their ranges.
 * Save writes the controls back with insert or replace, then updates the number shown on FrmEdit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Avatar
{
    /// <summary>
    /// 单据编号设置：前缀 + 日期 + 流水号（NumLong 位），保存在 tb_ReceiptNo 的 Id 1 行，由 ReceiptNoHelper 读取
    /// </summary>
    public class FrmReceiptNo : XtraForm
    {
        /// <summary>
        /// The combo item that stands for an empty DateFormat; Save maps it to "" and Load maps ""
        /// back to it.
        /// </summary>
        private const string NO_DATE = "无";

        private LabelControl lblPrefix;
        private LabelControl lblDateFormat;
        private LabelControl lblNumLong;
        private LabelControl lblCurrNum;
        private TextEdit txtPrefix;
        private ComboBoxEdit cbbDateFormat;
        private NumericUpDown numNumLong;
        private NumericUpDown numCurrNum;
        private CheckEdit chkOverAgain;
        private SimpleButton btnSave;

        public FrmReceiptNo()
        {
            InitializeComponent();
        }

        private void FrmReceiptNo_Load(object sender, EventArgs e)
        {
            ReceiptNoHelper.LoadReceiptNo();

            txtPrefix.Text = ReceiptNo.Prefix;
            // A stored format not in the list gives IndexOf -1, which Math.Max turns into 0,
            // selecting yyyyMMdd.
            cbbDateFormat.SelectedIndex = ReceiptNo.DateFormat.Length == 0 ? cbbDateFormat.Properties.Items.IndexOf(NO_DATE) : Math.Max(cbbDateFormat.Properties.Items.IndexOf(ReceiptNo.DateFormat), 0);
            // Setting a NumericUpDown Value outside its range throws, so stored values are clamped
            // first: NumLong 0 becomes 1 and 12 becomes 10; CurrNum is kept within 1 to 999999999.
            numNumLong.Value = Math.Min(Math.Max(ReceiptNo.NumLong, 1), (int)numNumLong.Maximum);
            numCurrNum.Value = Math.Min(Math.Max(ReceiptNo.CurrNum, 1), (int)numCurrNum.Maximum);
            chkOverAgain.Checked = ReceiptNo.OverAgain;
            ReceiptHelper.InitTranslate(this);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string format = cbbDateFormat.Text == NO_DATE ? "" : cbbDateFormat.Text;

            // CurrDay 记为今天，所以保存的流水号就是今天的下一个编号
            var sb = new StringBuilder();
            // Id is always 1 here, so every save targets the same settings row.
            sb.Append(" insert or replace into tb_ReceiptNo ");
            sb.Append(" (Id, Prefix, DateFormat, NumLong, CurrNum, CurrDay, OverAgain) values (1, ");
            sb.Append(DBHelper.Param(txtPrefix.Text.Trim()) + ", ");
            sb.Append(DBHelper.Param(format) + ", ");
            sb.Append(DBHelper.Param((int)numNumLong.Value) + ", ");
            sb.Append(DBHelper.Param((int)numCurrNum.Value) + ", ");
            // CurrDay is today's eight-digit yyyyMMdd string converted to an int.
            sb.Append(DBHelper.Param(Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd"))) + ", ");
            // OverAgain is stored as the text "True" or "False" from bool.ToString.
            sb.Append(DBHelper.Param(chkOverAgain.Checked.ToString()) + ");");
            // On a failed insert it returns without refreshing FrmEdit or showing success.
            if (!DBHelper.Insert(sb)) return;

            //开单界面显示新的编号
            if (FrmEdit.Instance != null && !FrmEdit.Instance.IsDisposed)
                FrmEdit.Instance.lblReceiptNo.Text = ReceiptNoHelper.GetReceiptNo();

            MT.Ok("保存成功");
        }

        private void InitializeComponent()
        {
            this.lblPrefix = new LabelControl();
            this.lblDateFormat = new LabelControl();
            this.lblNumLong = new LabelControl();
            this.lblCurrNum = new LabelControl();
            this.txtPrefix = new TextEdit();
            this.cbbDateFormat = new ComboBoxEdit();
            this.numNumLong = new NumericUpDown();
            this.numCurrNum = new NumericUpDown();
            this.chkOverAgain = new CheckEdit();
            this.btnSave = new SimpleButton();
            ((ISupportInitialize)(this.numNumLong)).BeginInit();
            ((ISupportInitialize)(this.numCurrNum)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPrefix
            // 
            this.lblPrefix.Location = new Point(20, 23);
            this.lblPrefix.Name = "lblPrefix";
            this.lblPrefix.Size = new Size(90, 24);
            this.lblPrefix.Text = "编号前缀";
            // 
            // txtPrefix
            // 
            this.txtPrefix.Location = new Point(115, 20);
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.Size = new Size(150, 24);
            this.txtPrefix.TabIndex = 0;
            // 
            // lblDateFormat
            // 
            this.lblDateFormat.Location = new Point(20, 63);
            this.lblDateFormat.Name = "lblDateFormat";
            this.lblDateFormat.Size = new Size(90, 24);
            this.lblDateFormat.Text = "日期格式";
            // 
            // cbbDateFormat
            // 
            this.cbbDateFormat.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cbbDateFormat.Properties.Items.AddRange(new object[] { "yyyyMMdd", "yyMMdd", "yyyyMM", NO_DATE });
            this.cbbDateFormat.Location = new Point(115, 60);
            this.cbbDateFormat.Name = "cbbDateFormat";
            this.cbbDateFormat.Size = new Size(150, 24);
            this.cbbDateFormat.TabIndex = 1;
            // 
            // lblNumLong
            // 
            this.lblNumLong.Location = new Point(20, 103);
            this.lblNumLong.Name = "lblNumLong";
            this.lblNumLong.Size = new Size(90, 24);
            this.lblNumLong.Text = "流水号位数";
            // 
            // numNumLong
            // 
            this.numNumLong.Location = new Point(115, 100);
            this.numNumLong.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numNumLong.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numNumLong.Name = "numNumLong";
            this.numNumLong.Size = new Size(150, 24);
            this.numNumLong.TabIndex = 2;
            this.numNumLong.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // lblCurrNum
            // 
            this.lblCurrNum.Location = new Point(20, 143);
            this.lblCurrNum.Name = "lblCurrNum";
            this.lblCurrNum.Size = new Size(90, 24);
            this.lblCurrNum.Text = "下一个流水号";
            // 
            // numCurrNum
            // 
            this.numCurrNum.Location = new Point(115, 140);
            this.numCurrNum.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.numCurrNum.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numCurrNum.Name = "numCurrNum";
            this.numCurrNum.Size = new Size(150, 24);
            this.numCurrNum.TabIndex = 3;
            this.numCurrNum.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // chkOverAgain
            // 
            this.chkOverAgain.Location = new Point(115, 178);
            this.chkOverAgain.Name = "chkOverAgain";
            this.chkOverAgain.Size = new Size(200, 24);
            this.chkOverAgain.TabIndex = 4;
            this.chkOverAgain.Properties.Caption = "每天从 1 重新编号";
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(115, 215);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(94, 33);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // FrmReceiptNo
            // 
            this.ClientSize = new Size(340, 270);
            this.Controls.Add(this.lblPrefix);
            this.Controls.Add(this.txtPrefix);
            this.Controls.Add(this.lblDateFormat);
            this.Controls.Add(this.cbbDateFormat);
            this.Controls.Add(this.lblNumLong);
            this.Controls.Add(this.numNumLong);
            this.Controls.Add(this.lblCurrNum);
            this.Controls.Add(this.numCurrNum);
            this.Controls.Add(this.chkOverAgain);
            this.Controls.Add(this.btnSave);
            this.Name = "frmReceiptNo";
            this.Text = "单据编号";
            this.Load += new EventHandler(this.FrmReceiptNo_Load);
            ((ISupportInitialize)(this.numNumLong)).EndInit();
            ((ISupportInitialize)(this.numCurrNum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
