/*
 * The company heading lives in one tb_Company row, Id 1. The form loads it into the text box on
 * open and writes the trimmed text back on save.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Avatar
{
    /// <summary>
    /// 公司抬头：保存在 tb_Company 的 Id 1 行，模板中的 Company 打印它
    /// </summary>
    public class FrmCompany : XtraForm
    {
        private LabelControl lblCompany;
        private TextEdit txtCompany;
        private SimpleButton btnSave;

        public FrmCompany()
        {
            InitializeComponent();
        }

        private void FrmCompany_Load(object sender, EventArgs e)
        {
            var sb = new StringBuilder();
            sb.Append(" select Content from tb_Company where Id = 1 ");
            using (var dt = DBHelper.GetDataTable(sb))
            {
                // With no row yet, the box stays empty.
                if (dt.Rows.Count > 0) txtCompany.Text = dt.Rows[0]["Content"].ToString();
            }
            ReceiptHelper.InitTranslate(this);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            var sb = new StringBuilder();
            // insert or replace makes the first save create row 1 and later saves overwrite it, so
            // only one row is kept.
            sb.Append(" insert or replace into tb_Company (Id, Content) ");
            sb.Append(" values (1, " + DBHelper.Param(txtCompany.Text.Trim()) + ");");
            // Nothing is shown when the save fails.
            if (DBHelper.Insert(sb))
                MT.Ok("保存成功");
        }

        private void InitializeComponent()
        {
            this.lblCompany = new LabelControl();
            this.txtCompany = new TextEdit();
            this.btnSave = new SimpleButton();
            this.SuspendLayout();
            // 
            // lblCompany
            // 
            this.lblCompany.Location = new Point(20, 23);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new Size(80, 24);
            this.lblCompany.Text = "公司抬头";
            // 
            // txtCompany
            // 
            this.txtCompany.Location = new Point(105, 20);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new Size(360, 24);
            this.txtCompany.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(105, 60);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(94, 33);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // FrmCompany
            // 
            this.ClientSize = new Size(490, 115);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.txtCompany);
            this.Controls.Add(this.btnSave);
            this.Name = "frmCompany";
            this.Text = "公司抬头";
            this.Load += new EventHandler(this.FrmCompany_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
