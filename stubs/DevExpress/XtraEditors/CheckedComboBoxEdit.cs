// Stand-in for DevExpress.XtraEditors.CheckedComboBoxEdit (DevExpress WinForms), written on Windows Forms
// from what the callers need: a read-only text with an arrow that drops down the items with check boxes
// (a borderless form holding a CheckedListBox, hidden again when it loses focus).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Text is the checked items joined with ", "; setting Text checks the items named in it (split on ','
    /// and trimmed) and unchecks the rest. Items are added with Properties.Items.Add / AddRange / Clear.
    /// The drop-down (a CheckedListBox named "checkedList") opens from the arrow button ("arrowButton")
    /// or a click on the text; a second click closes it.
    /// </summary>
    public class CheckedComboBoxEdit : Control
    {
        private readonly TextBox display = new TextBox { ReadOnly = true, Dock = DockStyle.Fill, BackColor = SystemColors.Window, Cursor = Cursors.Arrow };
        private readonly Button arrow = DropDownArrow.Create(22);
        private readonly CheckedListBox list = new CheckedListBox { Name = "checkedList", CheckOnClick = true, IntegralHeight = false, Dock = DockStyle.Fill };
        private readonly Form popup = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual };

        public CheckedComboBoxEdit()
        {
            Properties = new RepositoryItemCheckedComboBoxEdit(this, new ComboBoxItemCollection(list.Items, () => ShowChecked()));
            arrow.Click += (s, e) => ShowDropDown();
            display.Click += (s, e) => ShowDropDown();
            list.ItemCheck += (s, e) => ShowChecked(e.Index, e.NewValue == CheckState.Checked);
            popup.Controls.Add(list);
            popup.Deactivate += (s, e) => popup.Hide();
            Controls.Add(display);
            Controls.Add(arrow);
        }

        public RepositoryItemCheckedComboBoxEdit Properties { get; }
        public object StyleController { get; set; }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                HashSet<string> names = new HashSet<string>((value ?? "").Split(',').Select(n => n.Trim()));
                for (int i = 0; i < list.Items.Count; i++)
                {
                    list.SetItemChecked(i, names.Contains(Convert.ToString(list.Items[i])));
                }
                ShowChecked();
            }
        }

        protected override Size DefaultSize { get { return new Size(140, 24); } }

        private void ShowDropDown()
        {
            if (popup.Visible) { popup.Hide(); return; }
            if (list.Items.Count == 0) return;
            Size size = new Size(Width, Math.Min(list.Items.Count * list.ItemHeight + 6, 240));
            popup.Font = Font;
            popup.Bounds = new Rectangle(PointToScreen(new Point(0, Height)), size);
            popup.Show(FindForm());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) popup.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>Puts the checked items into Text; the item being checked or unchecked counts with its new state.</summary>
        private void ShowChecked(int changingIndex = -1, bool newState = false)
        {
            List<string> names = new List<string>();
            for (int i = 0; i < list.Items.Count; i++)
            {
                if (i == changingIndex ? newState : list.GetItemChecked(i)) names.Add(Convert.ToString(list.Items[i]));
            }
            base.Text = string.Join(", ", names);
            display.Text = base.Text;
        }
    }
}
