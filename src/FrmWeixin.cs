/*
 * Shows a small fixed dialog with a caption and a blank white 200×200 bitmap where the QR code
 * goes. The close button and Esc (through CancelButton) both just close it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Avatar
{
    /// <summary>
    /// 微信公众号二维码（空白占位图）
    /// </summary>
    public class FrmWeixin : XtraForm
    {
        private PictureBox picQRCode;
        private LabelControl lblCaption;
        private SimpleButton btnClose;

        public FrmWeixin()
        {
            InitializeComponent();
        }

        //关闭
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 二维码位置先放一张空白图
        /// </summary>
        private static Bitmap CreateBlankImage(int width, int height)
        {
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                // Uses width - 1 and height - 1 because DrawRectangle covers one pixel more than
                // the sizes given. For 200×200 the border runs from 0 to 199 and stays inside the
                // bitmap.
                g.DrawRectangle(Pens.LightGray, 0, 0, width - 1, height - 1);
            }
            return bmp;
        }

        private void InitializeComponent()
        {
            this.picQRCode = new PictureBox();
            this.lblCaption = new LabelControl();
            this.btnClose = new SimpleButton();
            this.SuspendLayout();
            // 
            // picQRCode
            // 
            this.picQRCode.Image = CreateBlankImage(200, 200);
            this.picQRCode.Location = new Point(40, 20);
            this.picQRCode.Name = "picQRCode";
            this.picQRCode.Size = new Size(200, 200);
            this.picQRCode.SizeMode = PictureBoxSizeMode.CenterImage;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblCaption.Location = new Point(20, 230);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new Size(240, 24);
            this.lblCaption.Text = "扫码关注微信公众号";
            this.lblCaption.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(100, 265);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(80, 28);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // FrmWeixin
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(280, 310);
            this.Controls.Add(this.picQRCode);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWeixin";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "微信公众号";
            this.ResumeLayout(false);
        }
    }
}
