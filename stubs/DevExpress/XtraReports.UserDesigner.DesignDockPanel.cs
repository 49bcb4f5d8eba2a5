// Stand-in for more of DevExpress.XtraReports.UserDesigner (DevExpress WinForms suite): a designer
// dock panel (property grid, field list, toolbox) sits inside a dock panel's container and docks
// there like a plain control.
using System.Windows.Forms;

namespace DevExpress.XtraReports.UserDesigner
{
    public partial class DesignDockPanel
    {
        public new DockStyle Dock { get { return ((Control)this).Dock; } set { ((Control)this).Dock = value; } }
    }
}
