// Stand-in for DevExpress.XtraEditors.Repository (DevExpress WinForms): the "Properties" objects of the
// editors, written on Windows Forms from what the callers need. Each one applies its settings to the
// Windows Forms control that owns it.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings shared by all editors: the appearance, applied to the owner when it changes and at EndInit.</summary>
    public class RepositoryItem : ISupportInitialize
    {
        internal RepositoryItem(Control owner)
        {
            Owner = owner;
            Appearance.Changed += (s, e) => Apply();
        }

        internal Control Owner { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public void BeginInit() { }
        public void EndInit() { Apply(); }

        internal virtual void Apply()
        {
            if (Owner != null) Appearances.Apply(Owner, Appearance);
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        internal RepositoryItemCheckEdit(Control owner) : base(owner) { }

        /// <summary>The text beside the check box (the owner's Text).</summary>
        public string Caption { get { return Owner.Text; } set { Owner.Text = value; } }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        internal RepositoryItemTextEdit(Control owner) : base(owner) { }

        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();

        /// <summary>
        /// ReadOnly can only be set in this stub, whereas DevExpress also lets it be read; on an
        /// owner that is not a TextBoxBase the value is dropped.
        /// </summary>
        public bool ReadOnly { set { if (Owner is TextBoxBase box) box.ReadOnly = value; } }

        public char PasswordChar { set { ((TextBox)Owner).PasswordChar = value; } }

        internal override void Apply()
        {
            base.Apply();
            if (Owner is TextBox box && Appearance.Options.UseTextOptions)
            {
                HorzAlignment h = Appearance.TextOptions.HAlignment;
                box.TextAlign = h == HorzAlignment.Far ? HorizontalAlignment.Right
                    : h == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            }
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        internal RepositoryItemButtonEdit(Control owner) : base(owner) { }

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        internal RepositoryItemComboBox(ComboBox owner) : base(owner)
        {
            Items = new ComboBoxItemCollection(owner.Items);
        }

        public ComboBoxItemCollection Items { get; }

        /// <summary>DisableTextEditor lets the user only pick from the list.</summary>
        public TextEditStyles TextEditStyle
        {
            set
            {
                ComboBox box = (ComboBox)Owner;
                string text = box.Text;
                box.DropDownStyle = value == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                box.Text = text;
            }
        }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemButtonEdit
    {
        internal RepositoryItemCheckedComboBoxEdit(Control owner, ComboBoxItemCollection items) : base(owner) { Items = items; }

        public ComboBoxItemCollection Items { get; }
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        internal RepositoryItemDateEdit(Control owner) : base(owner) { }

        /// <summary>
        /// Created with no owner, so Apply does nothing and these settings never reach a control in
        /// this stub; in DevExpress they configure the time editor in the drop-down calendar.
        /// </summary>
        public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit(null);
    }
}
