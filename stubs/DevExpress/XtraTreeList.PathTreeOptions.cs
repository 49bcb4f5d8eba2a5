// Stand-in for DevExpress.XtraTreeList and DevExpress.XtraBars (DevExpress WinForms suite): tree list
// options a table tree sets (column moving, filtering, preview line count) and a standalone bar
// dock's orientation; the stand-in keeps them.
namespace DevExpress.XtraTreeList.Columns
{
    public partial class TreeListOptionsColumn
    {
        public bool AllowMove { get; set; } = true;
    }
}

namespace DevExpress.XtraTreeList
{
    public partial class TreeListOptionsBehavior
    {
        public bool EnableFiltering { get; set; }
    }

    public partial class TreeListOptionsView
    {
        public bool AutoCalcPreviewLineCount { get; set; }
    }
}

namespace DevExpress.XtraBars
{
    public partial class StandaloneBarDockControl
    {
        public bool IsVertical { get; set; }
    }
}
