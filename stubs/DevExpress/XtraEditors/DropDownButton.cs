// Stand-in for DevExpress.XtraEditors.DropDownButton (DevExpress WinForms), written on Windows Forms
// from what the callers need: a SimpleButton with an arrow part at its right edge.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace DevExpress.XtraEditors
{
    public delegate void ShowDropDownControlEventHandler(object sender, ShowDropDownControlEventArgs e);

    public class ShowDropDownControlEventArgs : EventArgs { }

    /// <summary>
    /// A click on the button itself raises Click; a click on the arrow part (the child button named
    /// "arrowButton") does what ShowDropDown does: raise ShowDropDownControl, then show DropDownControl
    /// under the button.
    /// </summary>
    public class DropDownButton : SimpleButton
    {
        private const int ArrowWidth = 22;

        public DropDownButton()
        {
            Button arrow = DropDownArrow.Create(ArrowWidth);
            arrow.Click += (s, e) => ShowDropDown();
            Controls.Add(arrow);
            Padding = new Padding(0, 0, ArrowWidth, 0);
        }

        public event ShowDropDownControlEventHandler ShowDropDownControl;

        public PopupMenu DropDownControl { get; set; }
        public BarManager MenuManager { get; set; }

        public void ShowDropDown()
        {
            ShowDropDownControl?.Invoke(this, new ShowDropDownControlEventArgs());
            DropDownControl?.ShowPopup(PointToScreen(new Point(0, Height)));
        }
    }
}
