// Stand-in for DevExpress.XtraEditors.Controls (DevExpress WinForms): the editor buttons, item lists and
// style enums that the program's designers set, written on Windows Forms from what the callers need.
using System;
using System.Collections;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo, Ellipsis, Close, Glyph }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum BorderStyles { Default, NoBorder, Simple, Style3D }

    /// <summary>A button of a button editor; the plain controls draw their own drop-down arrow, so it only keeps its kind.</summary>
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons) { foreach (EditorButton b in buttons) Add(b); }
    }

    /// <summary>
    /// Items of a combo or checked combo editor. Every change is copied to the list the editor shows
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
        protected override void SetItem(int index, object item) { base.SetItem(index, item); shown[index] = item; changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); shown.RemoveAt(index); changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); shown.Clear(); changed?.Invoke(); }
    }
}
