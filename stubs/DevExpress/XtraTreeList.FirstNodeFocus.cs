// Stand-in for DevExpress.XtraTreeList (DevExpress WinForms suite): a tree shown with nodes focuses its first one.
namespace DevExpress.XtraTreeList
{
    /// <summary>A tree shown with nodes and none focused focuses its first node, as the tree does on
    /// first display, so FocusedNodeChanged tells the form which node is current.</summary>
    public partial class TreeList
    {
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (FocusedNode == null && Nodes.Count > 0) FocusedNode = Nodes[0];
        }
    }
}
