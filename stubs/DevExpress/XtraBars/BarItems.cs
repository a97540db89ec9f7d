// Stand-in for DevExpress.XtraBars (DevExpress WinForms): the bar items, written on Windows Forms from
// what the callers need. Each item keeps the ToolStripItems made for it in menus and status bars and
// updates them when its caption, state or appearance changes; a click on one raises ItemClick.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never }
    public enum BarButtonStyle { DropDown }
    public enum BarItemPaintStyle { CaptionGlyph }
    public enum BarItemLinkAlignment { Left }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class BarItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    public class BarItem
    {
        private readonly List<ToolStripItem> views = new List<ToolStripItem>();
        private string caption;
        private bool enabled = true;
        private BarItemVisibility visibility;

        public BarItem()
        {
            ItemAppearance.Normal.Changed += (s, e) => UpdateViews();
            ImageOptions.Changed += (s, e) => UpdateViews();
        }

        public event ItemClickEventHandler ItemClick;

        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public string AccessibleName { get; set; }
        /// <summary>
        /// Hint and SuperTip are only stored and never shown on the views, unlike DevExpress, which
        /// shows them as the item's tooltip.
        /// </summary>
        public string Hint { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public BarItemAppearances ItemAppearance { get; } = new BarItemAppearances();
        public ImageOptions ImageOptions { get; } = new ImageOptions();

        public string Caption
        {
            get { return caption; }
            set { caption = value; UpdateViews(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; UpdateViews(); }
        }

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; UpdateViews(); }
        }

        /// <summary>Makes a ToolStripItem showing this item; it follows the item until it is disposed.</summary>
        internal ToolStripItem CreateView(bool inStatusBar)
        {
            ToolStripItem view = NewView(inStatusBar);
            view.Click += (s, e) => ItemClick?.Invoke(this, new ItemClickEventArgs(this));
            view.Disposed += (s, e) => views.Remove(view);
            views.Add(view);
            UpdateView(view);
            return view;
        }

        internal virtual ToolStripItem NewView(bool inStatusBar)
        {
            if (inStatusBar) return new ToolStripStatusLabel { BorderSides = ToolStripStatusLabelBorderSides.Right, BorderStyle = Border3DStyle.Etched };
            return new ToolStripMenuItem();
        }

        internal virtual void UpdateView(ToolStripItem view)
        {
            AppearanceObject normal = ItemAppearance.Normal;
            view.Text = caption;
            view.Enabled = enabled;
            view.Available = visibility != BarItemVisibility.Never;
            view.ForeColor = normal.Options.UseForeColor ? normal.ForeColor : Color.Empty;
            if (normal.Options.UseFont) view.Font = normal.Font;
            view.Image = ImageOptions.Image;
        }

        internal void UpdateViews()
        {
            foreach (ToolStripItem view in views) UpdateView(view);
        }
    }

    public class BarButtonItem : BarItem
    {
        public bool ActAsDropDown { get; set; }
        public BarButtonStyle ButtonStyle { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public PopupMenu DropDownControl { get; set; }

        /// <summary>With a DropDownControl, a menu entry gets that popup's links as its drop-down entries.</summary>
        internal override ToolStripItem NewView(bool inStatusBar)
        {
            ToolStripItem view = base.NewView(inStatusBar);
            if (DropDownControl != null && view is ToolStripMenuItem menuItem)
                LinkPersistInfo.AddViews(menuItem.DropDownItems, DropDownControl.ItemLinks, false);
            return view;
        }
    }

    public class BarStaticItem : BarItem
    {
        internal override ToolStripItem NewView(bool inStatusBar)
        {
            return inStatusBar ? base.NewView(true) : new ToolStripLabel();
        }
    }

    /// <summary>A caption shown as a bold, inactive heading in a menu.</summary>
    public class BarHeaderItem : BarItem
    {
        internal override ToolStripItem NewView(bool inStatusBar)
        {
            return inStatusBar ? base.NewView(true) : new ToolStripLabel();
        }

        internal override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            view.Font = new Font(view.Font, FontStyle.Bold);
        }
    }

    /// <summary>A menu entry shown checked when Checked; the program sets Checked itself, a click does not toggle it.</summary>
    public class BarCheckItem : BarItem
    {
        private bool isChecked;

        /// <summary>
        /// Clicking never changes Checked here, unlike DevExpress, where a click on a BarCheckItem
        /// toggles it.
        /// </summary>
        public bool Checked
        {
            get { return isChecked; }
            set { isChecked = value; UpdateViews(); }
        }

        internal override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            if (view is ToolStripMenuItem menuItem) menuItem.Checked = isChecked;
        }
    }

    /// <summary>A menu entry listing a few skin names; picking one sets UserLookAndFeel.Default.SkinName.</summary>
    public class SkinDropDownButtonItem : BarItem
    {
        /// <summary>
        /// Only these four fixed names are offered, unlike DevExpress, whose skin item lists the
        /// skins available to the application.
        /// </summary>
        private static readonly string[] SkinNames = { "DevExpress Style", "Office 2019 Colorful", "The Bezier", "Basic" };

        public SkinDropDownButtonItem() { Caption = "Skins"; }

        internal override ToolStripItem NewView(bool inStatusBar)
        {
            ToolStripMenuItem view = new ToolStripMenuItem();
            void CheckCurrent()
            {
                foreach (ToolStripMenuItem entry in view.DropDownItems)
                    entry.Checked = entry.Text == UserLookAndFeel.Default.SkinName;
            }
            foreach (string name in SkinNames)
            {
                ToolStripMenuItem entry = new ToolStripMenuItem(name);
                entry.Click += (s, e) => { UserLookAndFeel.Default.SkinName = name; CheckCurrent(); };
                view.DropDownItems.Add(entry);
            }
            view.DropDownOpening += (s, e) => CheckCurrent();
            CheckCurrent();
            return view;
        }
    }
}
