/*
 * Shared control setup: sizes and wires buttons made in code, and filters key presses so that an
 * amount box only takes a well-formed decimal.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace Avatar
{
    /// <summary>
    /// 控件的共用设置和输入限制
    /// </summary>
    public static class CtrlHelper
    {
        /// <summary>
        /// 布局不让用户自定义：替身布局控件没有自定义功能，无需设置
        /// </summary>
        public static void SetLayoutControl(LayoutControl layoutControl)
        {
        }

        /// <summary>
        /// 菜单不让用户自定义：替身菜单没有自定义功能，无需设置
        /// </summary>
        public static void SetBarManager(BarManager barManager)
        {
        }

        /// <summary>
        /// 代码建立的窗体上的按钮：名称、文字、大小和点击事件
        /// </summary>
        public static void InitButton(SimpleButton btn, string name, string text, EventHandler click, int width = 94)
        {
            // Height is fixed at 33; Click is added with +=, so calling this twice on one button
            // runs the handler twice.
            btn.Name = name;
            btn.Text = text;
            btn.Size = new Size(width, 33);
            btn.Click += click;
        }

        /// <summary>
        /// 金额输入：只接受数字、一个小数点和退格等编辑键；单独一个小数点不是数字，所以小数点前要有内容
        /// </summary>
        public static void TextEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            if ((c >= '0' && c <= '9') || char.IsControl(c)) return;
            //输入后保留的文字（选中的文字会被替换）
            TextBoxBase box = sender as TextBoxBase;
            // For a text box the selected text is removed first. With "1.5" fully selected, typing
            // "." leaves "" and is refused, while "12" with nothing selected accepts it. Other
            // controls use their whole Text.
            string rest = box == null ? (sender as Control).Text : box.Text.Remove(box.SelectionStart, box.SelectionLength);
            if (c == '.' && rest.Length > 0 && !rest.Contains(".")) return;
            e.Handled = true;
        }
    }
}
