/*
 * Manages the rows of tb_User from one window. A grid lists the users without their passwords, the
 * three fields above it edit one user, and the add, edit and delete buttons write to the table and
 * then reload the grid. Clicking a row copies that user into the fields, reads its password
 * separately and stores its Id in userId; only then is editing enabled. CleanContent clears that
 * state after every successful write. Add and edit both pass through CheckUsername, which rejects
 * a blank name or one another row already uses.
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
    /// 用户管理：系统用户的增加、修改和删除（只有管理员能打开）
    /// </summary>
    public class FrmUser : XtraForm
    {
        /// <summary>
        /// The grid is read-only, single-select and full-row, so CurrentRow is the one user the
        /// delete button acts on.
        /// </summary>
        private DataGridView dgv;
        private LabelControl lblUsername;
        private LabelControl lblPassword;
        private LabelControl lblPower;
        private TextEdit txtUsername;
        private TextEdit txtPassword;
        private ComboBoxEdit cbbPower;
        private SimpleButton btnAdd;
        private SimpleButton btnEdit;
        private SimpleButton btnDelete;

        //选中行的用户 Id
        private string userId = "";

        public FrmUser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The grid is bound first so that its columns and headers exist when InitTranslate walks
        /// the form and renames column headers.
        /// </summary>
        private void FrmUser_Load(object sender, EventArgs e)
        {
            BindUser();
            ReceiptHelper.InitTranslate(this);
        }

        //用户列表，不显示密码
        private void BindUser()
        {
            // The password is left out of this query, and dgv_CellClick reads it for one user at a
            // time. The Id column must stay in the result, though hidden, because the row handlers
            // read Cells["Id"].
            var sb = new StringBuilder();
            sb.Append(" select Id, Username, Power ");
            sb.Append(" from   tb_User             ");
            sb.Append(" order by Id                ");
            dgv.DataSource = DBHelper.GetDataTable(sb);
            dgv.Columns["Id"].Visible = false;
            dgv.Columns["Username"].HeaderText = "用户名";
            dgv.Columns["Power"].HeaderText = "权限";
        }

        /// <summary>
        /// Returns the form to its no-selection state: an empty userId, blank fields, the second
        /// power item (index 1) and a disabled edit button, matching how InitializeComponent sets
        /// them up.
        /// </summary>
        private void CleanContent()
        {
            userId = "";
            txtUsername.Text = "";
            txtPassword.Text = "";
            cbbPower.SelectedIndex = 1;
            btnEdit.Enabled = false;
        }

        /// <summary>
        /// 用户名不能为空，也不能与其他用户（exceptId 以外）重名
        /// </summary>
        private bool CheckUsername(string exceptId)
        {
            if (txtUsername.Text.Trim().Length == 0)
            {
                MT.Error("用户名不能为空");
                txtUsername.Focus();
                return false;
            }

            var sb = new StringBuilder();
            sb.Append(" select count(*) from tb_User ");
            sb.Append(" where Username = " + DBHelper.Param(txtUsername.Text.Trim()));
            // exceptId must be numeric text because it goes through Convert.ToInt64. Adding passes
            // "0", so every row is compared. Editing passes the user's own Id, so keeping the same
            // name is no clash: renaming user 5 to a name only user 5 holds counts 0 rows and
            // passes.
            sb.Append(" and   Id      <> " + DBHelper.Param(Convert.ToInt64(exceptId)));
            using (var dt = DBHelper.GetDataTable(sb))
            {
                if (Convert.ToInt32(dt.Rows[0][0]) > 0)
                {
                    MT.Error("用户名已存在");
                    txtUsername.Focus();
                    return false;
                }
            }
            return true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!CheckUsername("0")) return;

            var sb = new StringBuilder();
            sb.Append(" insert into tb_User (Id, Username, Password, Power) values (");
            // The new Id is the increasing numeric text from GuidHelper. The username is trimmed,
            // but the password is stored exactly as typed, spaces included.
            sb.Append(DBHelper.Param(Convert.ToInt64(GuidHelper.NewGuid(true))) + ", ");
            sb.Append(DBHelper.Param(txtUsername.Text.Trim()) + ", ");
            sb.Append(DBHelper.Param(txtPassword.Text) + ", ");
            sb.Append(DBHelper.Param(cbbPower.Text) + ");");
            if (DBHelper.Insert(sb))
            {
                BindUser();
                CleanContent();
                MT.Ok("增加成功");
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (userId.Length == 0)
            {
                MT.Error("请先选择要修改的用户");
                return;
            }
            if (!CheckUsername(userId)) return;

            var sb = new StringBuilder();
            sb.Append(" update tb_User set ");
            sb.Append(" Username = " + DBHelper.Param(txtUsername.Text.Trim()) + ",");
            sb.Append(" Password = " + DBHelper.Param(txtPassword.Text) + ",");
            sb.Append(" Power    = " + DBHelper.Param(cbbPower.Text));
            // Matches the Id captured when the row was clicked, not the grid's current row, so the
            // row updated is the one whose data was loaded into the fields.
            sb.Append(" where Id = " + DBHelper.Param(Convert.ToInt64(userId)));
            if (DBHelper.Update(sb))
            {
                BindUser();
                CleanContent();
                MT.Ok("修改成功");
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Delete works from the grid's current row, not from userId, so it ignores whatever
            // the input fields show.
            if (dgv.CurrentRow == null)
            {
                MT.Error("请先选择要删除的用户");
                return;
            }

            string name = dgv.CurrentRow.Cells["Username"].Value.ToString();
            if (MB.Ask(string.Format("即将删除用户 {0}！\n选【是】继续删除，选【否】取消操作", name)) == false)
            {
                return;
            }

            var sb = new StringBuilder();
            sb.Append(" delete from tb_User ");
            sb.Append(" where Id = " + DBHelper.Param(Convert.ToInt64(dgv.CurrentRow.Cells["Id"].Value)));
            // On success the grid reloads and the fields clear, because userId may still point at
            // the deleted row. No success message is shown.
            if (DBHelper.Update(sb))
            {
                BindUser();
                CleanContent();
            }
        }

        //点选一行后可修改该用户
        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a click on the header row, which has no user behind it.
            if (e.RowIndex < 0) return;
            var row = dgv.Rows[e.RowIndex];
            userId = row.Cells["Id"].Value.ToString();
            txtUsername.Text = row.Cells["Username"].Value.ToString();
            cbbPower.Text = row.Cells["Power"].Value.ToString();

            // The password is not in the grid's data, so it is read from the table. If the row has
            // vanished since the grid was loaded, the field is left blank.
            var sb = new StringBuilder();
            sb.Append(" select Password from tb_User ");
            sb.Append(" where Id = " + DBHelper.Param(Convert.ToInt64(userId)));
            using (var dt = DBHelper.GetDataTable(sb))
            {
                txtPassword.Text = dt.Rows.Count == 0 ? "" : dt.Rows[0][0].ToString();
            }
            btnEdit.Enabled = true;
        }

        /// <summary>
        /// The power box has its text editor disabled, so its text, which is what gets stored, can
        /// only be one of the two listed items. The password box masks input with '*', and the edit
        /// button starts disabled until a row is clicked.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgv = new DataGridView();
            this.lblUsername = new LabelControl();
            this.lblPassword = new LabelControl();
            this.lblPower = new LabelControl();
            this.txtUsername = new TextEdit();
            this.txtPassword = new TextEdit();
            this.cbbPower = new ComboBoxEdit();
            this.btnAdd = new SimpleButton();
            this.btnEdit = new SimpleButton();
            this.btnDelete = new SimpleButton();
            ((ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // lblUsername
            // 
            this.lblUsername.Location = new Point(12, 15);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new Size(60, 24);
            this.lblUsername.Text = "用户名";
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new Point(75, 12);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new Size(150, 24);
            this.txtUsername.TabIndex = 0;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new Point(240, 15);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(45, 24);
            this.lblPassword.Text = "密码";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(290, 12);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new Size(150, 24);
            this.txtPassword.TabIndex = 1;
            // 
            // lblPower
            // 
            this.lblPower.Location = new Point(455, 15);
            this.lblPower.Name = "lblPower";
            this.lblPower.Size = new Size(45, 24);
            this.lblPower.Text = "权限";
            // 
            // cbbPower
            // 
            this.cbbPower.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cbbPower.Properties.Items.AddRange(new object[] { "管理员", "普通用户" });
            this.cbbPower.Location = new Point(505, 12);
            this.cbbPower.Name = "cbbPower";
            this.cbbPower.Size = new Size(110, 24);
            this.cbbPower.TabIndex = 2;
            this.cbbPower.SelectedIndex = 1;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new Point(75, 50);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(94, 33);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "增加";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new Point(180, 50);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(94, 33);
            this.btnEdit.TabIndex = 4;
            this.btnEdit.Text = "修改";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new Point(285, 50);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(94, 33);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv.Location = new Point(12, 95);
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new Size(610, 350);
            this.dgv.TabIndex = 6;
            this.dgv.CellClick += new DataGridViewCellEventHandler(this.dgv_CellClick);
            // 
            // FrmUser
            // 
            this.ClientSize = new Size(636, 460);
            this.Controls.Add(this.lblUsername);
            this.Controls.Add(this.txtUsername);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPower);
            this.Controls.Add(this.cbbPower);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.dgv);
            this.Name = "frmUser";
            this.Text = "用户管理";
            this.Load += new EventHandler(this.FrmUser_Load);
            ((ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
