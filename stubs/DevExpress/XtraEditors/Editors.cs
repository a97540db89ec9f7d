// Stand-in for DevExpress.XtraEditors (DevExpress WinForms): the form, buttons, labels, panels and the
// text, check, combo, date and time editors, each one a plain Windows Forms control, written from what
// the callers need.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    /// <summary>Puts an appearance's font and colours on a control.</summary>
    internal static class Appearances
    {
        public static void Apply(Control control, AppearanceObject appearance)
        {
            if (appearance.Options.UseFont && appearance.Font != null) control.Font = appearance.Font;
            if (appearance.Options.UseForeColor && !appearance.ForeColor.IsEmpty) control.ForeColor = appearance.ForeColor;
            if (appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty) control.BackColor = appearance.BackColor;
        }

        /// <summary>Makes an appearance follow onto its control from now on.</summary>
        public static void Bind(Control control, AppearanceObject appearance)
        {
            appearance.Changed += (s, e) => Apply(control, appearance);
        }
    }

    /// <summary>The arrow part of the drop-down editors: a child button named "arrowButton" at the right edge.</summary>
    internal static class DropDownArrow
    {
        public static Button Create(int width)
        {
            Button arrow = new Button { Name = "arrowButton", Dock = DockStyle.Right, Width = width, TabStop = false };
            arrow.Paint += (s, e) =>
            {
                int x = arrow.Width / 2, y = arrow.Height / 2;
                Brush brush = arrow.Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText;
                e.Graphics.FillPolygon(brush, new[] { new Point(x - 4, y - 2), new Point(x + 5, y - 2), new Point(x, y + 3) });
            };
            return arrow;
        }
    }

    public class XtraForm : Form { }

    /// <summary>A button that shows ImageOptions.Image before its text, the two centred together; without an image its text is centred.</summary>
    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearances.Bind(this, Appearance);
            ImageOptions.Changed += (s, e) =>
            {
                Image = ImageOptions.Image;
                TextImageRelation = Image == null ? TextImageRelation.Overlay : TextImageRelation.ImageBeforeText;
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public object StyleController { get; set; }
    }

    /// <summary>A label; AutoSizeMode Default or Horizontal sizes it to its text, Vertical keeps the width and wraps.</summary>
    public class LabelControl : Label
    {
        public LabelControl()
        {
            Appearances.Bind(this, Appearance);
            AutoSize = true;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DashStyle LineStyle { get; set; }
        public object StyleController { get; set; }

        public LabelAutoSizeMode AutoSizeMode
        {
            set { AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; }
        }
    }

    /// <summary>A panel with a simple border; BorderStyle only keeps what is set.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl() { base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }

        public new BorderStyles BorderStyle { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A check box; Properties.Caption is its text.</summary>
    public class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties = new RepositoryItemCheckEdit(this); }

        public RepositoryItemCheckEdit Properties { get; }
        public SuperToolTip SuperTip { get; set; }
    }

    /// <summary>A text box; EditValue is its text.</summary>
    public class TextEdit : TextBox
    {
        public TextEdit() { Properties = new RepositoryItemTextEdit(this); }

        public RepositoryItemTextEdit Properties { get; }
        public object StyleController { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }

        public object EditValue { set { Text = Convert.ToString(value); } }
        public string ToolTip { get; set; }
        public string ToolTipTitle { get; set; }
    }

    /// <summary>A combo box over Properties.Items; EditValue selects the matching item or else sets the text.</summary>
    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit() { Properties = new RepositoryItemComboBox(this); }

        public RepositoryItemComboBox Properties { get; }

        public object EditValue
        {
            set
            {
                int index = Items.IndexOf(value);
                if (index >= 0) SelectedIndex = index; else Text = Convert.ToString(value);
            }
        }
    }

    /// <summary>A date picker showing the date only; DateTime is its value.</summary>
    public class DateEdit : DateTimePicker
    {
        public DateEdit()
        {
            Properties = new RepositoryItemDateEdit(this);
            Format = DateTimePickerFormat.Custom;
            CustomFormat = "yyyy-MM-dd";
        }

        public RepositoryItemDateEdit Properties { get; }
        public DateTime DateTime { get { return Value; } set { Value = value; } }
        public object EditValue { set { if (value is DateTime d) Value = d; } }
    }

    /// <summary>A time picker with up/down buttons; Time is its value (the date part rides along).</summary>
    public class TimeEdit : DateTimePicker
    {
        public TimeEdit()
        {
            Properties = new RepositoryItemButtonEdit(this);
            Format = DateTimePickerFormat.Custom;
            CustomFormat = "HH:mm:ss";
            ShowUpDown = true;
        }

        public RepositoryItemButtonEdit Properties { get; }
        public DateTime Time { get { return Value; } set { Value = value; } }
        public object EditValue { set { if (value is DateTime d) Value = d; } }
    }
}
