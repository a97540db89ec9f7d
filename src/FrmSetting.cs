/*
 * On Load, two INI values under Main are read into the controls, and the save button writes them
 * back. Saving also copies the chosen CNType index into an open, undisposed FrmEdit, so that form
 * changes without being reopened.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Avatar
{
    /// <summary>
    /// 系统设置：批量开单的行数（Main/MainRows）和开单界面默认的大写方式（Main/CNType）
    /// </summary>
    public class FrmSetting : XtraForm
    {
        private LabelControl lblMainRows;
        private LabelControl lblCNType;
        private NumericUpDown numMainRows;
        private ComboBoxEdit cbbCNType;
        private SimpleButton btnSave;

        public FrmSetting()
        {
            InitializeComponent();
        }

        private void FrmSetting_Load(object sender, EventArgs e)
        {
            // 与 FrmBatchCreate、FrmEdit 读取时的默认值一致
            int rows = IniHelper.GetInt("Main", "MainRows", 20);
            // Clamps the stored row count into the spinner's 1–1000 range, because setting
            // NumericUpDown.Value outside that range throws. For example, a stored 0 shows as 1
            // and a stored 5000 shows as 1000.
            numMainRows.Value = Math.Min(Math.Max(rows, (int)numMainRows.Minimum), (int)numMainRows.Maximum);
            // Clamps the index to 0–3, the four items of cbbCNType, so a stored -1 selects the
            // first item.
            cbbCNType.SelectedIndex = Math.Min(Math.Max(IniHelper.GetInt("Main", "CNType", 0), 0), 3);
            ReceiptHelper.InitTranslate(this);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            IniHelper.WriteInt("Main", "MainRows", (int)numMainRows.Value);
            // Saved as the item index, not the text, which is the form the Load clamp reads back.
            IniHelper.WriteInt("Main", "CNType", cbbCNType.SelectedIndex);

            //已打开的开单界面随之改用新的大写方式
            if (FrmEdit.Instance != null && !FrmEdit.Instance.IsDisposed)
                FrmEdit.Instance.cbbCNType.SelectedIndex = cbbCNType.SelectedIndex;

            MT.Ok("保存成功");
        }

        private void InitializeComponent()
        {
            this.lblMainRows = new LabelControl();
            this.lblCNType = new LabelControl();
            this.numMainRows = new NumericUpDown();
            this.cbbCNType = new ComboBoxEdit();
            this.btnSave = new SimpleButton();
            ((ISupportInitialize)(this.numMainRows)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMainRows
            // 
            this.lblMainRows.Location = new Point(20, 23);
            this.lblMainRows.Name = "lblMainRows";
            this.lblMainRows.Size = new Size(110, 24);
            this.lblMainRows.Text = "批量开单行数";
            // 
            // numMainRows
            // 
            this.numMainRows.Location = new Point(135, 20);
            this.numMainRows.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numMainRows.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numMainRows.Name = "numMainRows";
            this.numMainRows.Size = new Size(120, 24);
            this.numMainRows.TabIndex = 0;
            this.numMainRows.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // lblCNType
            // 
            this.lblCNType.Location = new Point(20, 63);
            this.lblCNType.Name = "lblCNType";
            this.lblCNType.Size = new Size(110, 24);
            this.lblCNType.Text = "默认大写方式";
            // 
            // cbbCNType
            // 
            this.cbbCNType.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // 顺序与开单界面的 cbbCNType 一致
            this.cbbCNType.Properties.Items.AddRange(new object[] { "简体金额", "简体整数", "繁体金额", "繁体整数" });
            this.cbbCNType.Location = new Point(135, 60);
            this.cbbCNType.Name = "cbbCNType";
            this.cbbCNType.Size = new Size(120, 24);
            this.cbbCNType.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(135, 105);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(94, 33);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // FrmSetting
            // 
            this.ClientSize = new Size(320, 160);
            this.Controls.Add(this.lblMainRows);
            this.Controls.Add(this.numMainRows);
            this.Controls.Add(this.lblCNType);
            this.Controls.Add(this.cbbCNType);
            this.Controls.Add(this.btnSave);
            this.Name = "frmSetting";
            this.Text = "系统设置";
            this.Load += new EventHandler(this.FrmSetting_Load);
            ((ISupportInitialize)(this.numMainRows)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
