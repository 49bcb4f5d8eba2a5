// Stand-in for DevExpress.XtraGrid (DevExpress WinForms suite): the split container's view events;
// the stand-in makes no split views, so they are only kept.
using System;

namespace DevExpress.XtraGrid
{
    public partial class GridSplitContainer
    {
        public event EventHandler GridViewCreated, SplitViewHidden;
    }
}
