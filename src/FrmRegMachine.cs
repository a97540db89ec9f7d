/*
 * Shows the machine code from RegMachineHelper in a read-only box. On 注册 it checks the trimmed
 * code the user typed. Only when that check passes does it store the code under Main/RegCode in
 * the INI file, set ALLHelper.IsLoveDollars and close the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Avatar
{
    /// <summary>
    /// 软件注册：显示本机机器码，输入注册码核对后保存
    /// </summary>
    public class FrmRegMachine : XtraForm
    {
        private LabelControl lblMachineCode;
        private LabelControl lblRegCode;
        private TextEdit txtMachineCode;
        private TextEdit txtRegCode;
        private SimpleButton btnReg;
        private SimpleButton btnClose;

        public FrmRegMachine()
        {
            InitializeComponent();
            txtMachineCode.Text = RegMachineHelper.GetMachineCode();
        }

        //注册
        private void btnReg_Click(object sender, EventArgs e)
        {
            // Trimming means leading and trailing spaces are ignored both by the check and in the
            // value that is saved.
            string regCode = txtRegCode.Text.Trim();
            if (!RegMachineHelper.CheckRegCode(regCode))
            {
                MT.Error("注册码错误");
                return;
            }

            // This point is reached only after the check passes, so a wrong code never overwrites
            // the stored one.
            IniHelper.WriteString("Main", "RegCode", regCode);
            ALLHelper.IsLoveDollars = true;
            MT.Ok("注册成功");
            Close();
        }

        //关闭
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblMachineCode = new LabelControl();
            this.lblRegCode = new LabelControl();
            this.txtMachineCode = new TextEdit();
            this.txtRegCode = new TextEdit();
            this.btnReg = new SimpleButton();
            this.btnClose = new SimpleButton();
            this.SuspendLayout();
            // 
            // lblMachineCode
            // 
            this.lblMachineCode.Location = new Point(20, 33);
            this.lblMachineCode.Name = "lblMachineCode";
            this.lblMachineCode.Text = "机器码";
            // 
            // txtMachineCode
            // 
            this.txtMachineCode.Location = new Point(90, 30);
            this.txtMachineCode.Name = "txtMachineCode";
            this.txtMachineCode.Properties.ReadOnly = true;
            this.txtMachineCode.Size = new Size(260, 23);
            this.txtMachineCode.TabIndex = 0;
            // 
            // lblRegCode
            // 
            this.lblRegCode.Location = new Point(20, 73);
            this.lblRegCode.Name = "lblRegCode";
            this.lblRegCode.Text = "注册码";
            // 
            // txtRegCode
            // 
            this.txtRegCode.Location = new Point(90, 70);
            this.txtRegCode.Name = "txtRegCode";
            this.txtRegCode.Size = new Size(260, 23);
            this.txtRegCode.TabIndex = 1;
            // 
            // btnReg
            // 
            this.btnReg.Location = new Point(170, 115);
            this.btnReg.Name = "btnReg";
            this.btnReg.Size = new Size(80, 28);
            this.btnReg.TabIndex = 2;
            this.btnReg.Text = "注册";
            this.btnReg.Click += new EventHandler(this.btnReg_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(270, 115);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(80, 28);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // FrmRegMachine
            // 
            this.AcceptButton = this.btnReg;
            this.ClientSize = new Size(380, 170);
            this.Controls.Add(this.lblMachineCode);
            this.Controls.Add(this.txtMachineCode);
            this.Controls.Add(this.lblRegCode);
            this.Controls.Add(this.txtRegCode);
            this.Controls.Add(this.btnReg);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRegMachine";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "软件注册";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
