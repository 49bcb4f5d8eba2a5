// Stand-in for more of DevExpress.XtraTreeList (DevExpress WinForms suite): a selection drawing
// option that the stand-in keeps without using it.
namespace DevExpress.XtraTreeList
{
    public partial class TreeListOptionsSelection
    {
        public bool InvertSelection { get; set; }
    }
}
