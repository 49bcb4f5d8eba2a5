// Stand-in for DevExpress.XtraTreeList and DevExpress.XtraBars (DevExpress WinForms suite): tree list
// options a table tree sets (column moving, filtering, preview line count), kept; and a standalone
// bar dock's orientation, which stacks its bar vertically.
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
    /// <summary>A vertical dock stacks its bar's items one under another.</summary>
    public partial class StandaloneBarDockControl
    {
        public bool IsVertical { get; set; }
        protected override void OnControlAdded(System.Windows.Forms.ControlEventArgs e)
        {
            base.OnControlAdded(e);
            System.Windows.Forms.ToolStrip strip = e.Control as System.Windows.Forms.ToolStrip;
            if (IsVertical && strip != null) { strip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow; strip.Dock = System.Windows.Forms.DockStyle.Left; }
        }
    }
}
