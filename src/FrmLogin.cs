/*
 * Checks the typed username and password against tb_User. On a match, it copies the stored
 * Username and Power into CurrentUser and ends with DialogResult.OK; Exit ends with Cancel, so the
 * result tells the opener whether login succeeded.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Avatar
{
    /// <summary>
    /// 用户登录，用户名和密码与 tb_User 核对
    /// </summary>
    public class FrmLogin : XtraForm
    {
        private LabelControl lblUsername;
        private LabelControl lblPassword;
        private TextEdit txtUsername;
        private TextEdit txtPassword;
        private SimpleButton btnLogin;
        private SimpleButton btnExit;

        public FrmLogin()
        {
            InitializeComponent();
        }

        //登录
        private void btnLogin_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            // The username is trimmed but the password is not, so leading or trailing spaces in
            // the password count.
            sb.Append("select Username, Power from tb_User where Username = " + DBHelper.Param(txtUsername.Text.Trim()));
            sb.Append(" and Password = " + DBHelper.Param(txtPassword.Text));
            DataTable dt = DBHelper.GetDataTable(sb);
            // No row means no match; the dialog stays open and focus returns to the password box
            // for another try.
            if (dt.Rows.Count == 0)
            {
                MT.Error("用户名或密码错误");
                txtPassword.Focus();
                return;
            }

            // CurrentUser takes the values stored in the first matching row, not the typed text.
            CurrentUser.Username = dt.Rows[0]["Username"].ToString();
            CurrentUser.Power = dt.Rows[0]["Power"].ToString();
            // When the form is shown with ShowDialog, setting DialogResult closes it.
            DialogResult = DialogResult.OK;
        }

        //退出
        private void btnExit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblUsername = new LabelControl();
            this.lblPassword = new LabelControl();
            this.txtUsername = new TextEdit();
            this.txtPassword = new TextEdit();
            this.btnLogin = new SimpleButton();
            this.btnExit = new SimpleButton();
            this.SuspendLayout();
            // 
            // lblUsername
            // 
            this.lblUsername.Location = new Point(30, 33);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Text = "用户名";
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new Point(100, 30);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new Size(180, 23);
            this.txtUsername.TabIndex = 0;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new Point(30, 73);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "密  码";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(100, 70);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new Size(180, 23);
            this.txtPassword.TabIndex = 1;
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new Point(100, 115);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(80, 28);
            this.btnLogin.TabIndex = 2;
            this.btnLogin.Text = "登录";
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new Point(200, 115);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(80, 28);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "退出";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // FrmLogin
            // 
            this.AcceptButton = this.btnLogin;
            this.ClientSize = new Size(320, 170);
            this.Controls.Add(this.lblUsername);
            this.Controls.Add(this.txtUsername);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLogin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "用户登录";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
