/*
 * Changes the logged-in user's password. Save first counts tb_User rows matching
 * CurrentUser.Username and the old password, and stops on zero. It then checks that the new
 * password is not empty and was typed the same twice, and only then updates the row.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Avatar
{
    /// <summary>
    /// 修改当前用户的密码：先核对原密码，新密码须输入两次
    /// </summary>
    public class FrmEditPassword : XtraForm
    {
        private LabelControl lblOld;
        private LabelControl lblNew;
        private LabelControl lblConfirm;
        private TextEdit txtOld;
        private TextEdit txtNew;
        private TextEdit txtConfirm;
        private SimpleButton btnSave;

        public FrmEditPassword()
        {
            InitializeComponent();
        }

        private void FrmEditPassword_Load(object sender, EventArgs e)
        {
            ReceiptHelper.InitTranslate(this);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            //核对原密码
            var sb = new StringBuilder();
            sb.Append(" select count(*) from tb_User ");
            sb.Append(" where Username = " + DBHelper.Param(CurrentUser.Username));
            sb.Append(" and   Password = " + DBHelper.Param(txtOld.Text));
            using (var dt = DBHelper.GetDataTable(sb))
            {
                // count(*) always returns one row, so Rows[0] exists; 0 means the name and old
                // password do not match.
                if (Convert.ToInt32(dt.Rows[0][0]) == 0)
                {
                    MT.Error("原密码错误");
                    txtOld.Focus();
                    return;
                }
            }

            // Only an empty password is refused; a password of spaces alone is accepted.
            if (txtNew.Text.Length == 0)
            {
                MT.Error("新密码不能为空");
                txtNew.Focus();
                return;
            }
            if (txtNew.Text != txtConfirm.Text)
            {
                MT.Error("两次输入的新密码不一致");
                txtConfirm.Focus();
                return;
            }

            // The builder is reused; the new Param calls give fresh names, so the earlier query's
            // values are not involved.
            sb.Clear();
            sb.Append(" update tb_User set Password = " + DBHelper.Param(txtNew.Text));
            sb.Append(" where Username = " + DBHelper.Param(CurrentUser.Username));
            // When no row is updated or an error occurs, Update returns false and the form stays
            // open without a message.
            if (DBHelper.Update(sb))
            {
                MT.Ok("密码修改成功");
                Close();
            }
        }

        /// <summary>
        /// Each password box masks its input with *, and AcceptButton makes Enter trigger the save.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblOld = new LabelControl();
            this.lblNew = new LabelControl();
            this.lblConfirm = new LabelControl();
            this.txtOld = new TextEdit();
            this.txtNew = new TextEdit();
            this.txtConfirm = new TextEdit();
            this.btnSave = new SimpleButton();
            this.SuspendLayout();
            // 
            // lblOld
            // 
            this.lblOld.Location = new Point(20, 23);
            this.lblOld.Name = "lblOld";
            this.lblOld.Size = new Size(90, 24);
            this.lblOld.Text = "原密码";
            // 
            // txtOld
            // 
            this.txtOld.Location = new Point(115, 20);
            this.txtOld.Name = "txtOld";
            this.txtOld.Properties.PasswordChar = '*';
            this.txtOld.Size = new Size(200, 24);
            this.txtOld.TabIndex = 0;
            // 
            // lblNew
            // 
            this.lblNew.Location = new Point(20, 63);
            this.lblNew.Name = "lblNew";
            this.lblNew.Size = new Size(90, 24);
            this.lblNew.Text = "新密码";
            // 
            // txtNew
            // 
            this.txtNew.Location = new Point(115, 60);
            this.txtNew.Name = "txtNew";
            this.txtNew.Properties.PasswordChar = '*';
            this.txtNew.Size = new Size(200, 24);
            this.txtNew.TabIndex = 1;
            // 
            // lblConfirm
            // 
            this.lblConfirm.Location = new Point(20, 103);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Size = new Size(90, 24);
            this.lblConfirm.Text = "确认新密码";
            // 
            // txtConfirm
            // 
            this.txtConfirm.Location = new Point(115, 100);
            this.txtConfirm.Name = "txtConfirm";
            this.txtConfirm.Properties.PasswordChar = '*';
            this.txtConfirm.Size = new Size(200, 24);
            this.txtConfirm.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(115, 145);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(94, 33);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "确定";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // FrmEditPassword
            // 
            this.AcceptButton = this.btnSave;
            this.ClientSize = new Size(360, 200);
            this.Controls.Add(this.lblOld);
            this.Controls.Add(this.txtOld);
            this.Controls.Add(this.lblNew);
            this.Controls.Add(this.txtNew);
            this.Controls.Add(this.lblConfirm);
            this.Controls.Add(this.txtConfirm);
            this.Controls.Add(this.btnSave);
            this.Name = "frmEditPassword";
            this.Text = "修改密码";
            this.Load += new EventHandler(this.FrmEditPassword_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
