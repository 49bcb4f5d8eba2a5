// Stand-in for DevExpress.XtraTreeList (DevExpress WinForms suite): the hook a derived tree list
// overrides to style a node's cell; the stand-in hands the appearance back unchanged.
using DevExpress.Utils;

namespace DevExpress.XtraTreeList
{
    public partial class TreeList
    {
        protected virtual AppearanceObject RaiseGetCustomNodeCellStyle(GetCustomNodeCellStyleEventArgs e) { return e.Appearance; }
    }
}
