// Stand-in for DevExpress.Utils (DevExpress WinForms): the appearance, tool-tip and shared enum types
// that the program's designers set, written on Windows Forms from what the callers need.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum HorzAlignment { Default, Center, Far }
    public enum WordWrap { Wrap }
    public enum ToolTipIconType { Information }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    /// <summary>Font, colours and text options of a control or item; Changed tells the owner to apply them.</summary>
    public class AppearanceObject
    {
        private Font font;
        private Color foreColor = Color.Empty, backColor = Color.Empty;
        public event EventHandler Changed;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Font Font { get { return font; } set { font = value; Options.UseFont = true; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = true; OnChanged(); } }
        public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = true; OnChanged(); } }
        private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>Images of a button or bar item.</summary>
    public class ImageOptions
    {
        public event EventHandler Changed;
        private Image image, largeImage;
        public Image Image { get { return image; } set { image = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Image LargeImage { get { return largeImage; } set { largeImage = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    public class BaseToolTipItem { public string Text { get; set; } }
    public class ToolTipItem : BaseToolTipItem { public int LeftIndent { get; set; } }
    public class ToolTipTitleItem : BaseToolTipItem { }
    /// <summary>A tool tip of several lines; it only keeps what is set, nothing shows it.</summary>
    public class SuperToolTip
    {
        public DefaultBoolean AllowHtmlText { get; set; }
        public List<BaseToolTipItem> Items { get; } = new List<BaseToolTipItem>();
    }
}
