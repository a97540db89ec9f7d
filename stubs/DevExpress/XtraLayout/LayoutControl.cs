// Stand-in for DevExpress.XtraLayout (DevExpress WinForms): the layout control, its groups and items,
// written on Windows Forms from what the callers need. The controls stay where the designer put them;
// the layout control adds each visible item's caption as a label left of its control, and draws a
// frame with caption around each bordered group.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout.Utils
{
    /// <summary>Indents of a layout item, given as (left, right, top, bottom).</summary>
    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom)
        {
            Left = left; Right = right; Top = top; Bottom = bottom;
        }

        public int Left { get; }
        public int Right { get; }
        public int Top { get; }
        public int Bottom { get; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum TextAlignModeItem { CustomSize }
    public enum SizeConstraintsType { SupportHorzAlignment, Custom }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    /// <summary>What groups and items share. A change to the caption tells the layout control to redraw it.</summary>
    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        private string text = "";
        private bool textVisible = true;
        private Size textSize;

        public string Name { get; set; }
        public string CustomizationFormText { get; set; }
        /// <summary>
        /// Location, Size, Padding and Spacing are only stored here. This stub never moves or sizes
        /// a control from them, whereas DevExpress positions each item's control by its layout.
        /// </summary>
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Utils.Padding Padding { get; set; }
        public Utils.Padding Spacing { get; set; }

        public string Text { get { return text; } set { text = value ?? ""; OnChanged(); } }
        public bool TextVisible { get { return textVisible; } set { textVisible = value; OnChanged(); } }
        public Size TextSize { get { return textSize; } set { textSize = value; OnChanged(); } }

        internal LayoutControlGroup Parent { get; set; }
        internal virtual LayoutControl Owner { get { return Parent?.Owner; } }

        public void BeginInit() { }
        public void EndInit() { OnChanged(); }

        protected void OnChanged() { Owner?.UpdateCaptions(); }
    }

    /// <summary>A group of items; Root is the group that holds everything.</summary>
    public class LayoutControlGroup : BaseLayoutItem
    {
        private bool groupBordersVisible = true;

        public LayoutControlGroup() { Items = new LayoutItemCollection(this); }

        public LayoutItemCollection Items { get; }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get { return groupBordersVisible; } set { groupBordersVisible = value; OnChanged(); } }

        internal LayoutControl RootOf { get; set; }
        internal override LayoutControl Owner { get { return RootOf ?? base.Owner; } }
        internal void ItemsChanged() { OnChanged(); }
    }

    /// <summary>One control with its caption.</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        private Control control;
        private int textToControlDistance = 5;

        public Control Control { get { return control; } set { control = value; OnChanged(); } }
        public int TextToControlDistance { get { return textToControlDistance; } set { textToControlDistance = value; OnChanged(); } }
        public TextAlignModeItem TextAlignMode { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        /// <summary>
        /// MaxSize, MinSize, TextAlignMode and SizeConstraintsType are never read in this stub, so
        /// they constrain nothing, while DevExpress sizes items by them.
        /// </summary>
        public Size MaxSize { get; set; }
        public Size MinSize { get; set; }
    }

    public class LayoutItemCollection : Collection<BaseLayoutItem>
    {
        private readonly LayoutControlGroup group;

        internal LayoutItemCollection(LayoutControlGroup group) { this.group = group; }

        public void AddRange(BaseLayoutItem[] items) { foreach (BaseLayoutItem item in items) Add(item); }

        protected override void InsertItem(int index, BaseLayoutItem item) { item.Parent = group; base.InsertItem(index, item); group.ItemsChanged(); }
    }

    /// <summary>A panel whose Root group's items put captions beside their controls.</summary>
    public class LayoutControl : Panel, ISupportInitialize
    {
        private const int GroupIndent = 6;
        private readonly Dictionary<LayoutControlItem, Label> captions = new Dictionary<LayoutControlItem, Label>();
        private LayoutControlGroup root;
        private bool initializing, updating;

        public LayoutControl() { DoubleBuffered = true; }

        /// <summary>
        /// Only kept as a value; this stub has no customization form to place.
        /// </summary>
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        public LayoutControlGroup Root
        {
            get { return root; }
            set
            {
                if (root != null) root.RootOf = null;
                root = value;
                if (root != null) root.RootOf = this;
                UpdateCaptions();
            }
        }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; UpdateCaptions(); }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            UpdateCaptions();
        }

        /// <summary>Puts each item's caption label left of its control, shown only when the item's text is visible.</summary>
        internal void UpdateCaptions()
        {
            if (initializing || updating || root == null) return;
            updating = true;
            try
            {
                HashSet<LayoutControlItem> present = new HashSet<LayoutControlItem>();
                foreach (BaseLayoutItem item in Walk(root))
                {
                    if (item is LayoutControlItem controlItem && controlItem.Control != null)
                    {
                        present.Add(controlItem);
                        PlaceCaption(controlItem);
                    }
                }
                foreach (LayoutControlItem gone in captions.Keys.Where(i => !present.Contains(i)).ToList())
                {
                    captions[gone].Dispose();
                    captions.Remove(gone);
                }
            }
            finally
            {
                updating = false;
            }
            Invalidate();
        }

        private void PlaceCaption(LayoutControlItem item)
        {
            Control control = item.Control;
            bool shown = item.TextVisible && item.Text.Length > 0 && control.Parent != null;
            if (!captions.TryGetValue(item, out Label label))
            {
                if (!shown) return;
                // Captions become real Label controls added to the parent of the item's control,
                // so they show up in that parent's Controls collection; DevExpress paints item
                // captions itself and adds no such controls.
                label = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft, Name = item.Name + "Caption" };
                captions.Add(item, label);
            }
            label.Visible = shown;
            if (!shown) return;
            if (label.Parent != control.Parent) control.Parent.Controls.Add(label);
            label.Text = item.Text;
            int width = item.TextSize.Width > 0 ? item.TextSize.Width : TextRenderer.MeasureText(item.Text, label.Font).Width;
            label.Bounds = new Rectangle(Math.Max(0, control.Left - item.TextToControlDistance - width), control.Top, width, control.Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (root == null) return;
            foreach (BaseLayoutItem item in Walk(root))
            {
                // Frames here follow the union of a group's controls and captions as they stand,
                // not the group's own Location and Size as in DevExpress, and the root group is
                // never framed.
                if (item is LayoutControlGroup group && group != root && group.GroupBordersVisible) DrawGroup(e.Graphics, group);
            }
        }

        /// <summary>Draws a frame around the group's controls and captions, with the group's caption in a band on top.</summary>
        private void DrawGroup(Graphics g, LayoutControlGroup group)
        {
            Rectangle bounds = Rectangle.Empty;
            foreach (BaseLayoutItem item in Walk(group))
            {
                if (!(item is LayoutControlItem controlItem) || controlItem.Control == null || controlItem.Control.Parent != this) continue;
                Rectangle r = controlItem.Control.Bounds;
                if (captions.TryGetValue(controlItem, out Label label) && label.Visible) r = Rectangle.Union(r, label.Bounds);
                bounds = bounds.IsEmpty ? r : Rectangle.Union(bounds, r);
            }
            if (bounds.IsEmpty) return;
            int band = group.TextVisible && group.Text.Length > 0 ? Font.Height + 8 : 0;
            Rectangle frame = Rectangle.FromLTRB(bounds.Left - GroupIndent, bounds.Top - GroupIndent - band, bounds.Right + GroupIndent, bounds.Bottom + GroupIndent);
            g.DrawRectangle(SystemPens.ControlDark, frame);
            if (band == 0) return;
            g.DrawLine(SystemPens.ControlDark, frame.Left, frame.Top + band, frame.Right, frame.Top + band);
            TextRenderer.DrawText(g, group.Text, Font, new Rectangle(frame.Left + GroupIndent, frame.Top, frame.Width - GroupIndent, band), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }

        /// <summary>The items under a group, depth first, groups included.</summary>
        private static IEnumerable<BaseLayoutItem> Walk(LayoutControlGroup group)
        {
            foreach (BaseLayoutItem item in group.Items)
            {
                yield return item;
                if (item is LayoutControlGroup inner)
                {
                    foreach (BaseLayoutItem nested in Walk(inner)) yield return nested;
                }
            }
        }
    }
}
