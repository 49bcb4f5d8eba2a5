using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace DordaTro.SqlPythia.Editors.Shared.DockControls
{
    public partial class SnippetTree : TreeList
    {
        private partial class SnippetNode
        {
            public SnippetNode(int ID, TreeListNodes nodes, object tag)
                : this(ID, nodes)
            {
                Tag = tag;
            }
        }
    }
}
