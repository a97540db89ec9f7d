// Stand-in for DevExpress.XtraTabbedMdi and DevExpress.XtraTab.ClosePageButtonShowMode (DevExpress WinForms),
// written on Windows Forms from what the callers need: the MDI children of a form shown as tabs of a
// TabControl strip docked above the MdiClient. A middle click, or "Close" on the tab's right-click menu,
// closes a page whose ShowCloseButton is not False.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTab;

namespace DevExpress.XtraTab
{
    public enum ClosePageButtonShowMode { InActiveTabPageAndTabControlHeader }
}

namespace DevExpress.XtraTabbedMdi
{
    /// <summary>The tab of one MDI child.</summary>
    public class XtraMdiTabPage
    {
        private int imageIndex = -1;

        internal XtraMdiTabPage(Form child)
        {
            MdiChild = child;
            TabPage = new TabPage(child.Text);
        }

        internal TabPage TabPage { get; }
        public Form MdiChild { get; }
        public DefaultBoolean ShowCloseButton { get; set; }

        public string Text
        {
            get { return TabPage.Text; }
            set { TabPage.Text = value; }
        }

        public int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; TabPage.ImageIndex = value; }
        }
    }

    public class XtraTabbedMdiManager : Component, ISupportInitialize
    {
        private readonly List<XtraMdiTabPage> pages = new List<XtraMdiTabPage>();
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Top, Visible = false };
        private readonly ContextMenuStrip tabMenu = new ContextMenuStrip();
        private Form mdiParent;
        private MdiClient client;
        private ImageCollection images;
        private XtraMdiTabPage menuPage;
        private bool syncing;

        public XtraTabbedMdiManager()
        {
            UpdateHeight();
            tabs.SelectedIndexChanged += (s, e) => { if (!syncing) SelectedPage?.MdiChild.Activate(); };
            tabs.MouseUp += OnTabsMouseUp;
            tabMenu.Items.Add("Close", null, (s, e) => ClosePage(menuPage));
        }

        public XtraTabbedMdiManager(IContainer container) : this() { container.Add(this); }

        /// <summary>One page per MDI child, in the order they were opened.</summary>
        public IReadOnlyList<XtraMdiTabPage> Pages => pages;
        public ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }

        public ImageCollection Images
        {
            get { return images; }
            set { images = value; tabs.ImageList = value?.ImageList; UpdateHeight(); }
        }

        public XtraMdiTabPage SelectedPage
        {
            get { return pages.Find(p => p.TabPage == tabs.SelectedTab); }
            set
            {
                if (value == null) return;
                SelectTab(value);
                value.MdiChild.Activate();
            }
        }

        /// <summary>Makes the form an MDI container and shows its children as tabs.</summary>
        public Form MdiParent
        {
            get { return mdiParent; }
            set
            {
                if (value == mdiParent) return;
                mdiParent = value;
                if (value != null) Attach();
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        private void Attach()
        {
            mdiParent.IsMdiContainer = true;
            client = mdiParent.Controls.OfType<MdiClient>().First();
            mdiParent.Controls.Add(tabs);
            // Docking goes from the back of the z-order to the front: the tabs sit just above the MdiClient.
            mdiParent.Controls.SetChildIndex(tabs, 0);
            client.BringToFront();
            client.ControlAdded += OnChildAdded;
            client.ControlRemoved += OnChildRemoved;
            mdiParent.MdiChildActivate += OnChildActivate;
            foreach (Form child in mdiParent.MdiChildren) AddPage(child);
        }

        private void OnChildAdded(object sender, ControlEventArgs e)
        {
            if (e.Control is Form child && pages.All(p => p.MdiChild != child)) AddPage(child);
        }

        private void AddPage(Form child)
        {
            XtraMdiTabPage page = new XtraMdiTabPage(child);
            pages.Add(page);
            // A tabbed child has no window frame or buttons of its own: the tab selects and closes it.
            child.FormBorderStyle = FormBorderStyle.None;
            child.ControlBox = false;
            child.Dock = DockStyle.Fill;
            child.TextChanged += (s, e) => page.Text = child.Text;
            syncing = true;
            tabs.TabPages.Add(page.TabPage);
            syncing = false;
            tabs.Visible = true;
        }

        private void OnChildRemoved(object sender, ControlEventArgs e)
        {
            XtraMdiTabPage page = pages.Find(p => p.MdiChild == e.Control);
            if (page == null) return;
            pages.Remove(page);
            syncing = true;
            tabs.TabPages.Remove(page.TabPage);
            syncing = false;
            page.TabPage.Dispose();
            tabs.Visible = pages.Count > 0;
        }

        private void OnChildActivate(object sender, System.EventArgs e)
        {
            XtraMdiTabPage page = pages.Find(p => p.MdiChild == mdiParent.ActiveMdiChild);
            if (page != null) SelectTab(page);
        }

        private void SelectTab(XtraMdiTabPage page)
        {
            syncing = true;
            tabs.SelectedTab = page.TabPage;
            syncing = false;
        }

        private void OnTabsMouseUp(object sender, MouseEventArgs e)
        {
            XtraMdiTabPage page = pages.Find(p => tabs.GetTabRect(tabs.TabPages.IndexOf(p.TabPage)).Contains(e.Location));
            if (page == null) return;
            if (e.Button == MouseButtons.Middle) ClosePage(page);
            if (e.Button == MouseButtons.Right)
            {
                menuPage = page;
                tabMenu.Items[0].Enabled = page.ShowCloseButton != DefaultBoolean.False;
                tabMenu.Show(tabs, e.Location);
            }
        }

        private void ClosePage(XtraMdiTabPage page)
        {
            if (page != null && page.ShowCloseButton != DefaultBoolean.False) page.MdiChild.Close();
        }

        /// <summary>Keeps only the tab headers visible: the pages themselves are empty.</summary>
        private void UpdateHeight()
        {
            int imageHeight = tabs.ImageList?.ImageSize.Height ?? 0;
            tabs.Height = System.Math.Max(tabs.Font.Height, imageHeight) + 12;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                tabs.Dispose();
                tabMenu.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
