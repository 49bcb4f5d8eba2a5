// Stand-in for DevExpress.XtraNavBar (DevExpress WinForms suite): dragging data onto a nav bar
// raises NavDragOver and NavDragDrop with the group under the mouse.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraNavBar.ViewInfo;

namespace DevExpress.XtraNavBar
{
    [Flags] public enum NavBarDragDrop { None = 0, Default = 1, AllowDrag = 2, AllowDrop = 4, AllowOutsideDrop = 8 }

    public partial class NavBarControl
    {
        NavBarDragDrop dragDropFlags;
        public event NavBarDragDropEventHandler NavDragOver, NavDragDrop;
        public NavBarDragDrop DragDropFlags
        {
            get { return dragDropFlags; }
            set { dragDropFlags = value; AllowDrop = (value & (NavBarDragDrop.AllowDrop | NavBarDragDrop.AllowOutsideDrop)) != 0; }
        }

        NavBarDragDropEventArgs DragArgs(DragEventArgs e)
        {
            NavBarHitInfo hit = CalcHitInfo(PointToClient(new Point(e.X, e.Y)));
            NavBarGroup group = hit.Group ?? ActiveGroup;
            // InsertPosition is always the group's link count here, so a drop always lands at the
            // end. DevExpress works out the position from the mouse point within the group.
            return new NavBarDragDropEventArgs(e.Data, e.KeyState, e.X, e.Y, e.AllowedEffect, e.Effect, group, group == null ? -1 : group.ItemLinks.Count);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            if (NavDragOver == null) return;
            NavBarDragDropEventArgs a = DragArgs(e);
            NavDragOver(this, a);
            e.Effect = a.Effect;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            if (NavDragDrop != null) NavDragDrop(this, DragArgs(e));
        }
    }
}

namespace DevExpress.XtraNavBar.ViewInfo
{
    public partial class NavBarDragDropEventArgs : DragEventArgs
    {
        public NavBarDragDropEventArgs(IDataObject data, int keyState, int x, int y, DragDropEffects allowed, DragDropEffects effect, NavBarGroup group, int insertPosition)
            : base(data, keyState, x, y, allowed, effect) { Group = group; InsertPosition = insertPosition; }
        public NavBarGroup Group { get; }
        public int InsertPosition { get; }
    }
    public delegate void NavBarDragDropEventHandler(object sender, NavBarDragDropEventArgs e);
}
