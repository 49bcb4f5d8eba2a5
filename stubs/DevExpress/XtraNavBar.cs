// Stand-in for DevExpress.XtraNavBar (DevExpress WinForms suite): a navigation bar shows each
// visible group as a caption over its links; clicking a link raises the item's LinkClicked.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    public partial class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; }
    }
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public partial class NavBarItem : Component
    {
        public NavBarItem() { }
        public NavBarItem(string caption) { Caption = caption; }
        public string Caption { get; set; }
        public string Hint { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public Image SmallImage { get; set; }
        public Image LargeImage { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public event NavBarLinkEventHandler LinkClicked;
        internal void OnLinkClicked(NavBarItemLink link) { if (LinkClicked != null) LinkClicked(this, new NavBarLinkEventArgs(link)); }
    }

    public partial class NavBarItemLink
    {
        internal NavBarItemLink(NavBarItem item) { Item = item; }
        public NavBarItem Item { get; }
        public NavBarGroup Group { get; internal set; }
        public string Caption { get { return Item.Caption; } }
    }

    public partial class NavLinkCollection : Collection<NavBarItemLink>
    {
        readonly NavBarGroup group;
        internal NavLinkCollection(NavBarGroup group) { this.group = group; }
        public NavBarItemLink Add(NavBarItem item) { NavBarItemLink link = new NavBarItemLink(item); Add(link); return link; }
        public NavBarItemLink Insert(int index, NavBarItem item) { NavBarItemLink link = new NavBarItemLink(item); Insert(index, link); return link; }
        /// <summary>Removes the item's links from the group.</summary>
        public void Remove(NavBarItem item) { for (int i = Count - 1; i >= 0; i--) if (this[i].Item == item) RemoveAt(i); }
        public void AddRange(NavBarItemLink[] links) { foreach (NavBarItemLink l in links) Add(l); }
        protected override void InsertItem(int index, NavBarItemLink item) { base.InsertItem(index, item); item.Group = group; group.OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); group.OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); group.OnChanged(); }
    }

    public partial class NavBarGroup : Component
    {
        public NavBarGroup() { ItemLinks = new NavLinkCollection(this); }
        public NavBarGroup(string caption) : this() { Caption = caption; }
        public string Caption { get; set; }
        public string Name { get; set; }
        public string Hint { get; set; }
        public object Tag { get; set; }
        public bool Expanded { get; set; } = true;
        public bool Visible { get; set; } = true;
        public Image SmallImage { get; set; }
        public Image LargeImage { get; set; }
        public NavLinkCollection ItemLinks { get; }
        public NavBarControl NavBar { get; internal set; }
        internal void OnChanged() { if (NavBar != null) NavBar.RefreshView(); }
    }

    public partial class NavBarGroupCollection : Collection<NavBarGroup>
    {
        readonly NavBarControl owner;
        internal NavBarGroupCollection(NavBarControl owner) { this.owner = owner; }
        public void AddRange(NavBarGroup[] groups) { foreach (NavBarGroup g in groups) Add(g); }
        protected override void InsertItem(int index, NavBarGroup item) { base.InsertItem(index, item); item.NavBar = owner; owner.RefreshView(); }
        protected override void RemoveItem(int index) { this[index].NavBar = null; base.RemoveItem(index); owner.RefreshView(); }
    }

    public partial class NavItemCollection : Collection<NavBarItem>
    {
        readonly NavBarControl owner;
        internal NavItemCollection(NavBarControl owner) { this.owner = owner; }
        public void AddRange(NavBarItem[] items) { foreach (NavBarItem i in items) Add(i); }
        /// <summary>A removed item takes its links out of every group.</summary>
        protected override void RemoveItem(int index) { NavBarItem item = this[index]; base.RemoveItem(index); foreach (NavBarGroup g in owner.Groups) g.ItemLinks.Remove(item); }
    }

    public partial class NavBarHitInfo
    {
        public NavBarItemLink Link { get; internal set; }
        public NavBarGroup Group { get; internal set; }
        public bool InLink { get { return Link != null; } }
    }

    public partial class NavBarControl : Panel, ISupportInitialize
    {
        readonly FlowLayoutPanel view = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
        int updateCount;
        public NavBarControl()
        {
            Groups = new NavBarGroupCollection(this);
            Items = new NavItemCollection(this);
            Controls.Add(view);
            view.MouseUp += delegate (object s, MouseEventArgs e) { OnMouseUp(e); };
        }
        public NavBarGroupCollection Groups { get; }
        public NavItemCollection Items { get; }
        public NavBarGroup ActiveGroup { get; set; }
        public event NavBarLinkEventHandler LinkClicked;
        public void BeginUpdate() { updateCount++; }
        public void EndUpdate() { if (updateCount > 0) updateCount--; RefreshView(); }
        public void BeginInit() { BeginUpdate(); }
        public void EndInit() { EndUpdate(); }

        /// <summary>The link (and its group) shown at a point of this control.</summary>
        public NavBarHitInfo CalcHitInfo(Point point)
        {
            NavBarHitInfo info = new NavBarHitInfo();
            // Only a point over a caption or link label gives a group or link. Over empty space
            // both stay null, whereas DevExpress also reports the group whose area holds the
            // point.
            Control c = view.GetChildAtPoint(view.PointToClient(PointToScreen(point)));
            if (c != null) { info.Link = c.Tag as NavBarItemLink; info.Group = info.Link != null ? info.Link.Group : c.Tag as NavBarGroup; }
            return info;
        }

        internal void RefreshView()
        {
            if (updateCount > 0) return;
            view.SuspendLayout();
            view.Controls.Clear();
            foreach (NavBarGroup g in Groups)
            {
                if (!g.Visible) continue;
                // Group captions here are plain labels. Clicking one does not toggle Expanded or
                // change ActiveGroup as it does in DevExpress, and group and item hints are never
                // shown.
                view.Controls.Add(new Label { Text = g.Caption, Tag = g, AutoSize = true, Font = new Font(Font, FontStyle.Bold), Margin = new Padding(3, 6, 3, 2) });
                if (!g.Expanded) continue;
                foreach (NavBarItemLink link in g.ItemLinks)
                {
                    if (!link.Item.Visible) continue;
                    LinkLabel label = new LinkLabel { Text = link.Item.Caption, Tag = link, AutoSize = true, Enabled = link.Item.Enabled, Margin = new Padding(12, 1, 3, 1) };
                    NavBarItemLink l = link;
                    label.LinkClicked += delegate (object s, LinkLabelLinkClickedEventArgs e)
                    {
                        if (e.Button != MouseButtons.Left) return;
                        l.Item.OnLinkClicked(l);
                        if (LinkClicked != null) LinkClicked(l.Item, new NavBarLinkEventArgs(l));
                    };
                    label.MouseUp += delegate (object s, MouseEventArgs e)
                    {
                        Point p = PointToClient(((Control)s).PointToScreen(e.Location));
                        OnMouseUp(new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta));
                    };
                    view.Controls.Add(label);
                }
            }
            view.ResumeLayout();
        }
    }
}
