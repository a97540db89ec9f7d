// Stand-in for DevExpress.XtraBars.PopupMenu (DevExpress WinForms), written on Windows Forms from what the
// callers need: a list of item links shown as a ContextMenuStrip, built afresh on each ShowPopup.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class PopupMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip menu;

        public PopupMenu(IContainer container) { container.Add(this); }

        public string Name { get; set; }
        public BarManager Manager { get; set; }
        public string MenuCaption { get; set; }
        public bool ShowCaption { get; set; }
        /// <summary>The shown menu is at least this wide.</summary>
        public int MinWidth { get; set; }
        public List<LinkPersistInfo> ItemLinks { get; } = new List<LinkPersistInfo>();
        public List<LinkPersistInfo> LinksPersistInfo => ItemLinks;

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Adds a link to the item, and the item to the manager's items if it is not there yet.</summary>
        public void AddItem(BarItem item)
        {
            ItemLinks.Add(new LinkPersistInfo(item));
            if (Manager != null && !Manager.Items.Contains(item)) Manager.Items.Add(item);
        }

        /// <summary>Shows the menu with its current links at a point on the screen.</summary>
        public void ShowPopup(Point screenPoint)
        {
            menu?.Dispose();
            menu = new ContextMenuStrip { MinimumSize = new Size(MinWidth, 0) };
            if (ShowCaption && !string.IsNullOrEmpty(MenuCaption))
            {
                ToolStripLabel caption = new ToolStripLabel(MenuCaption);
                caption.Font = new Font(caption.Font, FontStyle.Bold);
                menu.Items.Add(caption);
                menu.Items.Add(new ToolStripSeparator());
            }
            LinkPersistInfo.AddViews(menu.Items, ItemLinks, false);
            menu.Show(screenPoint);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) menu?.Dispose();
            base.Dispose(disposing);
        }
    }
}
