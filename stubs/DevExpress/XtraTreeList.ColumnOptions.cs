// Stand-in for more of DevExpress.XtraTreeList (DevExpress WinForms suite): a column's minimum
// width and edit options, and moving a node under another parent or to another index.
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Columns
{
    public partial class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public partial class TreeListColumn
    {
        public int MinWidth { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
    }
}

namespace DevExpress.XtraTreeList
{
    public partial class TreeList
    {
        /// <summary>Moves the node (with its children) to the end of the parent's nodes, or of the roots.</summary>
        public bool MoveNode(TreeListNode node, TreeListNode parent)
        {
            if (node == null || node.Owner == null || node.View == null)
                return false;
            TreeListNodes owner = parent == null ? Nodes : parent.Nodes;
            node.Owner.List.Remove(node);
            node.View.Remove();
            node.Owner = owner;
            owner.List.Add(node);
            (parent == null ? base.Nodes : parent.View.Nodes).Add(node.View);
            return true;
        }

        public void SetNodeIndex(TreeListNode node, int index)
        {
            if (node == null || node.Owner == null || node.View == null)
                return;
            TreeNodeCollection views = node.View.Parent == null ? base.Nodes : node.View.Parent.Nodes;
            node.Owner.List.Remove(node);
            node.Owner.List.Insert(index, node);
            node.View.Remove();
            views.Insert(index, node.View);
        }

        public void MakeNodeVisible(TreeListNode node)
        {
            if (node != null && node.View != null)
                node.View.EnsureVisible();
        }
    }
}
