// Stand-in for DevExpress.XtraBars (DevExpress WinForms): the bar manager and its bars, written on
// Windows Forms from what the callers need. The main menu bar becomes a MenuStrip and the status bar a
// StatusStrip on the manager's form; docking, customization and bar painting are not rebuilt.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { Top, Bottom }
    public enum BarCanDockStyle { Bottom }

    /// <summary>A link of an item in a bar or popup menu; BeginGroup puts a separator before it.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }

        /// <summary>Adds a view of each link's item to a tool strip, with separators between groups.</summary>
        internal static void AddViews(ToolStripItemCollection target, List<LinkPersistInfo> links, bool inStatusBar)
        {
            foreach (LinkPersistInfo link in links)
            {
                if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(link.Item.CreateView(inStatusBar));
            }
        }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawBorder { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class Bar
    {
        public string BarName { get; set; }
        public string Text { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
    }

    /// <summary>The designer's placeholder for docked bars; the real strips are docked on the form, so it stays hidden.</summary>
    public class BarDockControl : Control
    {
        public BarDockControl() { Visible = false; }
        public BarManager Manager { get; set; }
    }

    /// <summary>Owns the bar items and builds the main menu and status bar on its form.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        private Control form;
        private bool initializing;
        private MenuStrip menuStrip;
        private StatusStrip statusStrip;

        public BarManager() { }
        public BarManager(IContainer container) { container.Add(this); }

        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        public bool DockingEnabled { get; set; } = true;

        public Control Form
        {
            get { return form; }
            set { form = value; if (!initializing) Build(); }
        }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Build(); }

        private void Build()
        {
            menuStrip?.Dispose();
            statusStrip?.Dispose();
            menuStrip = null;
            statusStrip = null;
            if (form == null) return;
            if (MainMenu != null)
            {
                menuStrip = new MenuStrip { Dock = DockStyle.Top };
                if (MainMenu.OptionsBar.MultiLine) menuStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
                LinkPersistInfo.AddViews(menuStrip.Items, MainMenu.LinksPersistInfo, false);
                form.Controls.Add(menuStrip);
            }
            if (StatusBar != null)
            {
                statusStrip = new StatusStrip();
                LinkPersistInfo.AddViews(statusStrip.Items, StatusBar.LinksPersistInfo, true);
                form.Controls.Add(statusStrip);
            }
        }
    }
}
