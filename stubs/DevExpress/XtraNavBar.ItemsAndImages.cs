// Stand-in for DevExpress.XtraNavBar (DevExpress WinForms suite): new groups and items made by the
// collections, image indexes, moving links, and the group's selected link (the link last clicked).
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    /// <summary>The common part of items and groups: their Tag.</summary>
    public partial class NavElement
    {
        readonly object element;
        NavElement(object element) { this.element = element; }
        public object Tag
        {
            get { return element is NavBarItem ? ((NavBarItem)element).Tag : ((NavBarGroup)element).Tag; }
            set { if (element is NavBarItem) ((NavBarItem)element).Tag = value; else ((NavBarGroup)element).Tag = value; }
        }
        public static explicit operator NavElement(NavBarItem item) { return new NavElement(item); }
        public static explicit operator NavElement(NavBarGroup group) { return new NavElement(group); }
    }

    public partial class NavBarItem
    {
        public int LargeImageIndex { get; set; } = -1;
        public int SmallImageIndex { get; set; } = -1;
    }

    public partial class NavBarGroup
    {
        public int LargeImageIndex { get; set; } = -1;
        public int SmallImageIndex { get; set; } = -1;
        public NavBarItemLink SelectedLink { get; set; }
    }

    public partial class NavItemCollection
    {
        public NavBarItem Add() { NavBarItem item = new NavBarItem(); Add(item); return item; }
    }

    public partial class NavBarGroupCollection
    {
        public NavBarGroup Add() { NavBarGroup group = new NavBarGroup(); Add(group); return group; }
    }

    public partial class NavLinkCollection
    {
        public void Move(int oldIndex, int newIndex)
        {
            if (oldIndex == newIndex || oldIndex < 0 || oldIndex >= Count) return;
            NavBarItemLink link = this[oldIndex];
            Items.RemoveAt(oldIndex);
            Items.Insert(System.Math.Min(newIndex, Items.Count), link);
            group.OnChanged();
        }
    }

    public partial class NavBarControl
    {
        public bool EachGroupHasSelectedLink { get; set; }
        /// <summary>
        /// Only the image holders and indexes are stored here. Nothing draws them, unlike
        /// DevExpress, which paints each item's and group's image from the image lists.
        /// </summary>
        public object LargeImages { get; set; }
        public object SmallImages { get; set; }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            NavBarHitInfo hit = CalcHitInfo(e.Location);
            if (hit.Link != null && hit.Group != null) hit.Group.SelectedLink = hit.Link;
            base.OnMouseUp(e);
        }
    }
}
