// Stand-in for DevExpress.XtraBars (DevExpress WinForms suite): bars show their item links as tool
// strip items, menus as menu items; clicking one raises the item's ItemClick.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum MenuDrawMode { Default, SmallImagesText, LargeImagesText, LargeImagesTextDescription }

    public partial class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public partial class BarShortcut
    {
        public BarShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    /// <summary>One appearance of an item in a bar, menu or ribbon group.</summary>
    public partial class BarItemLink
    {
        bool visible = true;
        internal ToolStripItem View;
        internal BarItemLink(BarItem item, bool beginGroup, string keyTip) { Item = item; BeginGroup = beginGroup; KeyTip = keyTip; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public string KeyTip { get; set; }
        public bool Visible { get { return visible; } set { visible = value; Item.UpdateViews(); } }
        public string Caption { get { return Item.Caption; } }
    }

    public partial class BarItemLinkCollection : Collection<BarItemLink>
    {
        internal event EventHandler Changed;
        public BarItemLink Add(BarItem item) { return Add(item, false, null); }
        public BarItemLink Add(BarItem item, bool beginGroup) { return Add(item, beginGroup, null); }
        public BarItemLink Add(BarItem item, string keyTip) { return Add(item, false, keyTip); }
        public BarItemLink Add(BarItem item, bool beginGroup, string keyTip)
        {
            BarItemLink link = new BarItemLink(item, beginGroup, keyTip);
            Add(link);
            return link;
        }
        public void AddRange(BarItem[] items) { foreach (BarItem i in items) Add(i); }
        protected override void InsertItem(int index, BarItemLink item) { base.InsertItem(index, item); item.Item.Links.Add(item); OnChanged(); }
        protected override void RemoveItem(int index) { this[index].Item.Links.Remove(this[index]); base.RemoveItem(index); OnChanged(); }
        protected override void ClearItems() { foreach (BarItemLink l in this) l.Item.Links.Remove(l); base.ClearItems(); OnChanged(); }
        void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

        /// <summary>Makes the tool strip (or menu) items that show these links.</summary>
        internal void Fill(ToolStripItemCollection target, bool asMenu)
        {
            foreach (BarItemLink link in this)
            {
                if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                link.View = link.Item.CreateView(link, asMenu);
                target.Add(link.View);
            }
            foreach (BarItemLink link in this) link.Item.UpdateViews();
        }
    }

    public partial class BarItem : Component
    {
        string caption; bool enabled = true; BarItemVisibility visibility; Image glyph; SuperToolTip superTip;
        public event ItemClickEventHandler ItemClick;
        internal ItemClickEventHandler OwnerItemClick;
        public List<BarItemLink> Links { get; } = new List<BarItemLink>();
        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public string Description { get; set; }
        public string Hint { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;
        public Image LargeGlyph { get; set; }
        /// <summary>
        /// Stored only: pressing the shortcut does nothing in this stub, while DevExpress clicks
        /// the item.
        /// </summary>
        public BarShortcut ItemShortcut { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public int GroupIndex { get; set; }
        public DevExpress.XtraBars.Ribbon.RibbonItemStyles RibbonStyle { get; set; }
        public int Width { get; set; }
        public string Caption { get { return caption; } set { caption = value; UpdateViews(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; UpdateViews(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; UpdateViews(); } }
        public Image Glyph { get { return glyph; } set { glyph = value; UpdateViews(); } }
        public SuperToolTip SuperTip { get { return superTip; } set { superTip = value; UpdateViews(); } }

        /// <summary>Raises ItemClick as a click on the item's first link does.</summary>
        public void PerformClick() { OnClick(Links.Count > 0 ? Links[0] : null); }

        internal void OnClick(BarItemLink link)
        {
            ItemClickEventArgs e = new ItemClickEventArgs(this, link);
            OnItemClick(e);
            if (OwnerItemClick != null) OwnerItemClick(this, e);
        }
        protected virtual void OnItemClick(ItemClickEventArgs e) { if (ItemClick != null) ItemClick(this, e); }

        internal virtual ToolStripItem CreateView(BarItemLink link, bool asMenu)
        {
            ToolStripItem v = asMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            v.Click += delegate { OnClick(link); };
            return v;
        }

        /// <summary>Whether the item's visibility lets it show outside customization.</summary>
        internal bool Shown { get { return visibility != BarItemVisibility.Never && visibility != BarItemVisibility.OnlyInCustomizing; } }

        internal void UpdateViews()
        {
            foreach (BarItemLink link in Links)
            {
                ToolStripItem v = link.View;
                if (v == null) continue;
                UpdateView(v);
                v.Visible = link.Visible && Shown;
            }
        }

        internal virtual void UpdateView(ToolStripItem v)
        {
            v.Text = caption;
            v.Enabled = enabled;
            v.Image = glyph;
            v.ToolTipText = superTip != null ? superTip.ToString() : (Hint ?? Description);
            v.Alignment = Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
        }
    }

    public partial class BarBaseButtonItem : BarItem
    {
        bool down;
        /// <summary>
        /// Clicking never changes Down in this stub, whatever the style; DevExpress toggles Down
        /// for Check buttons and releases the others in the same GroupIndex.
        /// </summary>
        public BarButtonStyle ButtonStyle { get; set; }
        public bool AllowAllUp { get; set; }
        public bool Down { get { return down; } set { down = value; UpdateViews(); } }
        internal override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            if (v is ToolStripButton) ((ToolStripButton)v).Checked = down;
            if (v is ToolStripMenuItem) ((ToolStripMenuItem)v).Checked = down;
        }
    }

    public partial class BarButtonItem : BarBaseButtonItem
    {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { Caption = caption; if (manager != null) manager.Items.Add(this); }
        /// <summary>
        /// Stored only: no drop-down control opens here, unlike DevExpress drop-down buttons.
        /// </summary>
        public object DropDownControl { get; set; }
        public bool ActAsDropDown { get; set; }
    }

    public partial class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }
        public int LeftIndent { get; set; }
        public int RightIndent { get; set; }
        public BarStaticItemSize AutoSize { get; set; } = BarStaticItemSize.Content;
        internal override ToolStripItem CreateView(BarItemLink link, bool asMenu) { return new ToolStripLabel(); }
    }

    /// <summary>An editor in a bar; shown as its value's text.</summary>
    public partial class BarEditItem : BarItem
    {
        object editValue;
        public RepositoryItem Edit { get; set; }
        public int EditHeight { get; set; }
        public object EditValue { get { return editValue; } set { if (Equals(editValue, value)) return; editValue = value; UpdateViews(); RaiseEditValueChanged(); } }
        /// <summary>
        /// Only a grid lookup item gets an editor here, a combo box listing the rows' ValueMember
        /// values; any other editor shows as a text label, where DevExpress hosts the repository
        /// item's own editor.
        /// </summary>
        internal override ToolStripItem CreateView(BarItemLink link, bool asMenu)
        {
            DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit lookup = Edit as DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit;
            if (lookup == null)
                return new ToolStripLabel();
            ToolStripComboBox combo = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDown, AutoSize = false, Width = 160 };
            combo.DropDown += delegate { combo.Items.Clear(); System.Collections.IEnumerable rows = lookup.DataSource as System.Collections.IEnumerable; if (rows != null) foreach (object row in rows) { System.ComponentModel.PropertyDescriptor p = string.IsNullOrEmpty(lookup.ValueMember) ? null : System.ComponentModel.TypeDescriptor.GetProperties(row)[lookup.ValueMember]; combo.Items.Add(p == null ? row : p.GetValue(row)); } };
            combo.SelectedIndexChanged += delegate { if (combo.SelectedItem != null) EditValue = combo.SelectedItem; };
            return combo;
        }
        internal override void UpdateView(ToolStripItem v) { base.UpdateView(v); if (editValue != null) v.Text = Convert.ToString(editValue); }
    }

    public partial class BarItems : Collection<BarItem>
    {
        internal ItemClickEventHandler Owner;
        public void AddRange(BarItem[] items) { foreach (BarItem i in items) Add(i); }
        protected override void InsertItem(int index, BarItem item) { base.InsertItem(index, item); item.OwnerItemClick = Owner; }
    }

    public partial class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    public partial class LinksInfo : Collection<LinkPersistInfo>
    {
        public void AddRange(LinkPersistInfo[] infos) { foreach (LinkPersistInfo i in infos) Add(i); }
    }

    public partial class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; } = true;
        public bool UseWholeRow { get; set; }
        public bool MultiLine { get; set; }
    }

    /// <summary>A tool bar; shown as a ToolStrip in its dock control.</summary>
    public partial class Bar
    {
        public Bar() { }
        public Bar(BarManager manager, string name) { BarName = name; if (manager != null) manager.Bars.Add(this); }
        public string BarName { get; set; }
        public string Text { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        /// <summary>
        /// None of these options changes the strip here, and its grip is always hidden.
        /// </summary>
        public BarOptions OptionsBar { get; } = new BarOptions();
        public StandaloneBarDockControl StandaloneBarDockControl { get; set; }
        /// <summary>
        /// Read once when the strip is built; setting it afterwards does not show or hide the bar
        /// here, unlike DevExpress.
        /// </summary>
        public bool Visible { get; set; } = true;
        internal ToolStrip Strip;
        public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }

        internal ToolStrip Build()
        {
            foreach (LinkPersistInfo i in LinksPersistInfo) ItemLinks.Add(i.Item, i.BeginGroup);
            LinksPersistInfo.Clear();
            Strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Text = Text, Visible = Visible };
            ItemLinks.Fill(Strip.Items, false);
            return Strip;
        }
    }

    public partial class Bars : Collection<Bar>
    {
        public void AddRange(Bar[] bars) { foreach (Bar b in bars) Add(b); }
    }

    public partial class BarDockControl : Panel
    {
        public BarManager Manager { get; set; }
    }

    public partial class StandaloneBarDockControl : BarDockControl { }

    public partial class BarDockControls : Collection<BarDockControl>
    {
    }

    /// <summary>Puts each bar's ToolStrip into its standalone dock control or its form edge when
    /// initialisation ends.</summary>
    public partial class BarManager : Component, ISupportInitialize
    {
        public event ItemClickEventHandler ItemClick;
        public BarManager() { Items = new BarItems { Owner = (s, e) => { if (ItemClick != null) ItemClick(s, e); } }; }
        public BarManager(IContainer container) : this() { if (container != null) container.Add(this); }
        public Bars Bars { get; } = new Bars();
        public BarDockControls DockControls { get; } = new BarDockControls();
        public BarItems Items { get; }
        public Control Form { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public int MaxItemId { get; set; }
        /// <summary>
        /// MainMenu and StatusBar change nothing here: those bars get the same plain tool strip and
        /// buttons as any other, where DevExpress lays them out as a main menu and a status bar.
        /// </summary>
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        /// <summary>
        /// Stored only; no customization is offered here, unlike DevExpress.
        /// </summary>
        public bool AllowCustomization { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public void BeginInit() { }
        /// <summary>
        /// Bars are built only once; bars or links added after this get no strip here, while
        /// DevExpress shows such changes at once.
        /// </summary>
        public void EndInit()
        {
            foreach (Bar bar in Bars)
            {
                if (bar.Strip != null) continue;
                ToolStrip strip = bar.Build();
                // Only an ImageCollection yields images here, and only for links without a glyph
                // when the bars are built; DevExpress also takes an ImageList and follows later
                // ImageIndex changes.
                ImageCollection images = Images as ImageCollection;
                foreach (BarItemLink l in bar.ItemLinks)
                    if (l.View != null && l.View.Image == null && images != null && l.Item.ImageIndex >= 0 && l.Item.ImageIndex < images.Images.Count)
                        l.View.Image = images.Images[l.Item.ImageIndex];
                if (bar.StandaloneBarDockControl != null)
                {
                    strip.Dock = DockStyle.Fill;
                    bar.StandaloneBarDockControl.Controls.Add(strip);
                }
                else if (Form != null)
                {
                    strip.Dock = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : bar.DockStyle == BarDockStyle.Left ? DockStyle.Left
                        : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
                    Form.Controls.Add(strip);
                }
            }
        }
    }

    /// <summary>A context menu of item links.</summary>
    public partial class PopupMenu : Component
    {
        public PopupMenu() { }
        public PopupMenu(BarManager manager) { Manager = manager; }
        public PopupMenu(IContainer container) { if (container != null) container.Add(this); }
        public BarManager Manager { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public void ShowPopup(Point screenPoint)
        {
            if (RaiseBeforePopup()) return;
            ContextMenuStrip menu = new ContextMenuStrip();
            ItemLinks.Fill(menu.Items, true);
            menu.Closed += delegate { foreach (BarItemLink l in ItemLinks) l.View = null; };
            menu.Show(screenPoint);
        }
    }
}
