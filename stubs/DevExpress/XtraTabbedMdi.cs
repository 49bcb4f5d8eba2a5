// Stand-in for DevExpress.XtraTabbedMdi (DevExpress WinForms suite): the manager keeps one page per
// MDI child, shows one tab per page above the document area and makes each child fill that area.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public enum ClosePageButtonShowMode { Default, InAllTabPageHeaders, InActiveTabPageHeader, InAllTabPagesAndTabControlHeader, InActiveTabPageAndTabControlHeader, InTabControlHeader }
}

namespace DevExpress.XtraTabbedMdi
{
    public partial class XtraMdiTabPage
    {
        internal XtraMdiTabPage(Form child) { MdiChild = child; }
        public Form MdiChild { get; internal set; }
        /// <summary>
        /// Image and ImageIndex are stored only; the stub's tabs show text alone, whereas the
        /// DevExpress manager draws a page's image in its tab header.
        /// </summary>
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public string Text { get { return MdiChild != null ? MdiChild.Text : null; } }
        internal TabPage Tab;
    }

    public partial class XtraMdiTabPageCollection : Collection<XtraMdiTabPage>
    {
        public XtraMdiTabPage this[Form child] { get { foreach (XtraMdiTabPage p in this) if (p.MdiChild == child) return p; return null; } }
    }

    public partial class MdiTabPageEventArgs : EventArgs
    {
        public MdiTabPageEventArgs(XtraMdiTabPage page) { Page = page; }
        public XtraMdiTabPage Page { get; }
    }
    public delegate void MdiTabPageEventHandler(object sender, MdiTabPageEventArgs e);

    public partial class XtraTabbedMdiManager : Component
    {
        Form mdiParent;
        XtraMdiTabPage selectedPage;
        MdiClient client;
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Top, Height = 24, Visible = false };
        public XtraTabbedMdiManager()
        {
            tabs.SelectedIndexChanged += delegate { if (tabs.SelectedTab != null) SelectedPage = (XtraMdiTabPage)tabs.SelectedTab.Tag; };
        }
        public XtraTabbedMdiManager(IContainer container) : this() { if (container != null) container.Add(this); }
        public event MdiTabPageEventHandler PageAdded;
        public event MdiTabPageEventHandler PageRemoved;
        public event EventHandler SelectedPageChanged;
        public XtraMdiTabPageCollection Pages { get; } = new XtraMdiTabPageCollection();
        /// <summary>
        /// ClosePageButtonShowMode and Images are stored but never read here, so no close buttons
        /// or header images appear, unlike the DevExpress manager, which honours both.
        /// </summary>
        public DevExpress.XtraTab.ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        public object Images { get; set; }

        public Form MdiParent
        {
            get { return mdiParent; }
            set
            {
                if (mdiParent != null) mdiParent.MdiChildActivate -= OnMdiChildActivate;
                mdiParent = value;
                if (mdiParent != null) mdiParent.MdiChildActivate += OnMdiChildActivate;
            }
        }

        public XtraMdiTabPage SelectedPage
        {
            get { return selectedPage; }
            set { if (value != null && value.MdiChild != null) value.MdiChild.Activate(); }
        }

        void OnMdiChildActivate(object sender, EventArgs e)
        {
            if (client == null) AddTabs();
            foreach (Form child in mdiParent.MdiChildren)
            {
                if (Pages[child] != null) continue;
                XtraMdiTabPage page = new XtraMdiTabPage(child);
                Pages.Add(page);
                page.Tab = new TabPage(child.Text) { Tag = page };
                tabs.TabPages.Add(page.Tab);
                tabs.Visible = true;
                child.TextChanged += delegate { page.Tab.Text = child.Text; };
                child.FormClosed += OnChildClosed;
                FitChildren();
                if (PageAdded != null) PageAdded(this, new MdiTabPageEventArgs(page));
            }
            SetSelected(mdiParent.ActiveMdiChild == null ? null : Pages[mdiParent.ActiveMdiChild]);
            if (selectedPage != null) tabs.SelectedTab = selectedPage.Tab;
        }

        /// <summary>Puts the tabs above the document area: docked last, as the document area takes
        /// the space that the docked controls leave.</summary>
        void AddTabs()
        {
            foreach (Control control in mdiParent.Controls)
                if (control is MdiClient) client = (MdiClient)control;
            if (client == null) return;
            mdiParent.Controls.Add(tabs);
            tabs.BringToFront();
            client.SizeChanged += delegate { FitChildren(); };
        }

        void FitChildren()
        {
            if (client == null) return;
            foreach (Form child in mdiParent.MdiChildren)
            {
                child.WindowState = FormWindowState.Normal;
                child.Bounds = client.ClientRectangle;
            }
        }

        void OnChildClosed(object sender, FormClosedEventArgs e)
        {
            XtraMdiTabPage page = Pages[(Form)sender];
            if (page == null) return;
            Pages.Remove(page);
            tabs.TabPages.Remove(page.Tab);
            tabs.Visible = Pages.Count > 0;
            if (PageRemoved != null) PageRemoved(this, new MdiTabPageEventArgs(page));
            page.MdiChild = null;
            if (selectedPage == page) SetSelected(null);
        }

        void SetSelected(XtraMdiTabPage page)
        {
            if (selectedPage == page) return;
            selectedPage = page;
            if (SelectedPageChanged != null) SelectedPageChanged(this, EventArgs.Empty);
        }
    }
}
