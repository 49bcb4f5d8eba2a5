// Stand-in for DevExpress.XtraBars.Ribbon and DevExpress.XtraBars.Docking (DevExpress WinForms
// suite): the ribbon is a menu strip (application menu, quick access and page header items) over
// one tab per page whose tool strip holds the page's groups; docking panels are plain panels.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Default, Office2007, Office2010, MacOffice, Office2013 }
    [Flags] public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }

    public partial class RibbonForm : XtraForm
    {
        RibbonControl ribbon;
        public RibbonControl Ribbon { get { return ribbon; } set { ribbon = value; if (value != null) value.Dock = DockStyle.Top; } }
        public RibbonStatusBar StatusBar { get; set; }

        /// <summary>A key that is the shortcut of an enabled, visible item on the active document's
        /// ribbon, or else on this form's, raises that item's ItemClick.</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            RibbonForm document = ActiveMdiChild as RibbonForm;
            if ((document != null && document.PerformShortcut(keyData)) || PerformShortcut(keyData))
                return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        bool PerformShortcut(Keys keys)
        {
            foreach (Control control in Controls)
            {
                RibbonControl ribbonControl = control as RibbonControl;
                if (ribbonControl == null) continue;
                foreach (BarItem item in ribbonControl.Items)
                    if (item.ItemShortcut != null && item.ItemShortcut.Key == keys && item.Enabled && item.Shown)
                    {
                        item.PerformClick();
                        return true;
                    }
            }
            return false;
        }
    }

    public partial class RibbonPageGroup : Component
    {
        public RibbonPageGroup() { ItemLinks.Changed += delegate { if (Page != null) Page.OnChanged(); }; }
        public RibbonPageGroup(string text) : this() { Text = text; }
        public string Text { get; set; }
        public string Name { get; set; }
        public string KeyTip { get; set; }
        public Image Glyph { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public bool ShowCaptionButton { get; set; } = true;
        public bool Visible { get; set; } = true;
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        internal RibbonPage Page;
    }

    public partial class RibbonPageGroupCollection : Collection<RibbonPageGroup>
    {
        readonly RibbonPage page;
        internal RibbonPageGroupCollection(RibbonPage page) { this.page = page; }
        public void AddRange(RibbonPageGroup[] groups) { foreach (RibbonPageGroup g in groups) Add(g); }
        protected override void InsertItem(int index, RibbonPageGroup item) { base.InsertItem(index, item); item.Page = page; page.OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); page.OnChanged(); }
    }

    public partial class RibbonPage : Component
    {
        public RibbonPage() { Groups = new RibbonPageGroupCollection(this); }
        public RibbonPage(string text) : this() { Text = text; }
        public string Text { get; set; }
        public string Name { get; set; }
        public string KeyTip { get; set; }
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public RibbonPageGroupCollection Groups { get; }
        internal RibbonControl Ribbon;
        internal TabPage Tab;
        internal void OnChanged() { if (Ribbon != null) Ribbon.OnChanged(); }
    }

    public partial class RibbonPageCollection : Collection<RibbonPage>
    {
        readonly RibbonControl ribbon;
        internal RibbonPageCollection(RibbonControl ribbon) { this.ribbon = ribbon; }
        public void AddRange(RibbonPage[] pages) { foreach (RibbonPage p in pages) Add(p); }
        protected override void InsertItem(int index, RibbonPage item) { base.InsertItem(index, item); item.Ribbon = ribbon; ribbon.OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); ribbon.OnChanged(); }
    }

    public partial class RibbonQuickAccessToolbar
    {
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public partial class ApplicationMenu : Component, ISupportInitialize
    {
        public ApplicationMenu() { }
        public ApplicationMenu(IContainer container) { if (container != null) container.Add(this); }
        public string Name { get; set; }
        public RibbonControl Ribbon { get; set; }
        public MenuDrawMode MenuDrawMode { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public bool ShowRightPane { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class RibbonControl : Control, ISupportInitialize
    {
        readonly MenuStrip menu = new MenuStrip { Dock = DockStyle.Top };
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        bool initializing, built;
        RibbonPage selectedPage;
        public event ItemClickEventHandler ItemClick;
        public event EventHandler SelectedPageChanged;

        public RibbonControl()
        {
            Items = new BarItems { Owner = (s, e) => { if (ItemClick != null) ItemClick(s, e); } };
            Pages = new RibbonPageCollection(this);
            PageHeaderItemLinks.Changed += delegate { OnChanged(); };
            Toolbar.ItemLinks.Changed += delegate { OnChanged(); };
            Controls.Add(tabs);
            Controls.Add(menu);
            Dock = DockStyle.Top;
            Height = 110;
            // An overflow item that changes the page leaves its drop-down open under Mono.
            tabs.Deselected += (s, e) => { foreach (Control c in e.TabPage.Controls) if (c is ToolStrip) ((ToolStrip)c).OverflowButton.HideDropDown(); };
            tabs.SelectedIndexChanged += delegate
            {
                selectedPage = tabs.SelectedTab == null ? null : (RibbonPage)tabs.SelectedTab.Tag;
                if (SelectedPageChanged != null) SelectedPageChanged(this, EventArgs.Empty);
            };
        }

        public BarItems Items { get; }
        public RibbonPageCollection Pages { get; }
        public BarItemLinkCollection PageHeaderItemLinks { get; } = new BarItemLinkCollection();
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
        public object ApplicationButtonDropDownControl { get; set; }
        public string ApplicationButtonText { get; set; }
        public Image ApplicationIcon { get; set; }
        public bool AutoSizeItems { get; set; }
        public int MaxItemId { get; set; }
        public RibbonControlStyle RibbonStyle { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public bool TransparentEditors { get; set; }
        public bool Minimized { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public RibbonPage SelectedPage
        {
            get { return selectedPage; }
            set { selectedPage = value; if (value != null && value.Tab != null) tabs.SelectedTab = value.Tab; }
        }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Build(); }
        protected override void OnCreateControl() { base.OnCreateControl(); if (!built) Build(); }
        /// <summary>Keeps the height that the menu strip and the page tabs need, whatever a designer sets.</summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified) { base.SetBoundsCore(x, y, width, 110, specified); }
        internal void OnChanged() { if (built && !initializing) Build(); }

        /// <summary>Rebuilds the menu strip and the page tabs from the pages, groups and links.</summary>
        void Build()
        {
            built = true;
            menu.Items.Clear();
            ApplicationMenu appMenu = ApplicationButtonDropDownControl as ApplicationMenu;
            if (appMenu != null)
            {
                ToolStripMenuItem file = new ToolStripMenuItem(string.IsNullOrEmpty(ApplicationButtonText) ? "File" : ApplicationButtonText);
                appMenu.ItemLinks.Fill(file.DropDownItems, true);
                menu.Items.Add(file);
            }
            Toolbar.ItemLinks.Fill(menu.Items, false);
            int n = menu.Items.Count;
            PageHeaderItemLinks.Fill(menu.Items, false);
            for (int i = n; i < menu.Items.Count; i++) menu.Items[i].Alignment = ToolStripItemAlignment.Right;

            RibbonPage selected = selectedPage;
            tabs.TabPages.Clear();
            List<RibbonPage> pages = new List<RibbonPage>(Pages);
            foreach (RibbonPageCategory category in PageCategories) if (category.Visible) pages.AddRange(category.Pages);
            foreach (RibbonPage page in pages)
            {
                TabPage tab = new TabPage(page.Text) { Tag = page };
                page.Tab = tab;
                ToolStrip strip = new PageStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, ImageScalingSize = new Size(16, 16) };
                foreach (RibbonPageGroup g in page.Groups)
                {
                    if (!g.Visible) continue;
                    if (strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                    g.ItemLinks.Fill(strip.Items, false);
                }
                tab.Controls.Add(strip);
                if (page.Visible) tabs.TabPages.Add(tab);
            }
            if (selected != null) SelectedPage = selected;
        }
    }

    /// <summary>A page's items. Mono's ToolStrip leaves an item that comes back from the overflow at its
    /// overflow bounds until the next layout, so each layout runs twice.</summary>
    class PageStrip : ToolStrip
    {
        protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); base.OnLayout(e); }
    }

    public partial class RibbonStatusBar : StatusStrip
    {
        public RibbonStatusBar() { ItemLinks.Changed += delegate { if (IsHandleCreated) Build(); }; }
        public RibbonControl Ribbon { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        protected override void OnCreateControl() { base.OnCreateControl(); Build(); }
        void Build() { Items.Clear(); ItemLinks.Fill(Items, false); }
    }
}

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }

    /// <summary>A panel docked to the manager's form, or shown in its own small window when floating.</summary>
    public partial class DockPanel : Panel
    {
        Form floatForm;
        public DockingStyle DockStyle { get; internal set; }
        public Size FloatSize { get { return floatForm != null ? floatForm.ClientSize : Size; } set { if (floatForm != null) floatForm.ClientSize = value; else Size = value; } }
        public Point FloatLocation { get { return floatForm != null ? floatForm.Location : Location; } set { if (floatForm != null) { floatForm.StartPosition = FormStartPosition.Manual; floatForm.Location = value; } } }
        public override string Text { get { return base.Text; } set { base.Text = value; if (floatForm != null) floatForm.Text = value; } }
        internal void MakeFloat(Form owner)
        {
            floatForm = new Form { FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, Owner = owner, Text = Text };
            base.Dock = System.Windows.Forms.DockStyle.Fill;
            floatForm.Controls.Add(this);
            floatForm.FormClosed += delegate { Dispose(); };
            floatForm.Show();
        }
    }

    public partial class DockManager : Component
    {
        public DockManager() { }
        public DockManager(IContainer container) { if (container != null) container.Add(this); }
        public ContainerControl Form { get; set; }
        public DockPanel AddPanel(DockingStyle dock)
        {
            DockPanel panel = new DockPanel { DockStyle = dock };
            if (dock == DockingStyle.Float) panel.MakeFloat(Form as Form);
            else if (Form != null)
            {
                panel.Dock = dock;
                Form.Controls.Add(panel);
            }
            return panel;
        }
    }
}
