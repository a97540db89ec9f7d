// Stand-in for DevExpress.XtraEditors.Controls (DevExpress WinForms): the editor buttons, item lists and
// style enums that the program's designers set, written on Windows Forms from what the callers need.
using System;
using System.Collections;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo }
    public enum TextEditStyles { Standard, DisableTextEditor }
    public enum BorderStyles { Simple }

    /// <summary>A button of a button editor; the plain controls draw their own drop-down arrow, so it keeps nothing.</summary>
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons) { foreach (EditorButton b in buttons) Add(b); }
    }

    /// <summary>
    /// Items of a combo or checked combo editor. Each addition and Clear is copied to the list the editor shows
    /// (a ComboBox's or CheckedListBox's Items) and then reported through the optional callback.
    /// </summary>
    public class ComboBoxItemCollection : Collection<object>
    {
        private readonly IList shown;
        private readonly Action changed;

        internal ComboBoxItemCollection(IList shown, Action changed = null)
        {
            this.shown = shown;
            this.changed = changed;
        }

        public void AddRange(object[] items) { foreach (object item in items) Add(item); }

        protected override void InsertItem(int index, object item) { base.InsertItem(index, item); shown.Insert(index, item); changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); shown.Clear(); changed?.Invoke(); }
    }
}
