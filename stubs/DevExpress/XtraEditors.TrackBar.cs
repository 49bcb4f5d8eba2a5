// Stand-in for more of DevExpress.XtraEditors.Repository (DevExpress WinForms suite): track bar
// editor settings and the parent background flag of every editor; the stand-in only keeps them.
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem
    {
        public bool UseParentBackground { get; set; }
    }

    public partial class RepositoryItemTrackBar : RepositoryItem
    {
        public VertAlignment Alignment { get; set; }
        public int Maximum { get; set; } = 10;
    }
}
