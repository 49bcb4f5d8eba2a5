using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DordaTro.Dialogs
{
    /// <summary>
    /// A record of a PathTree: a group, an object at a path or a child row of an object. The
    /// tree shows it through its PathTreeNode.
    /// </summary>
    public abstract class BasePathNode
    {
        private string name;
        private int imageIndex = -1;

        protected BasePathNode()
        {
            ChildNodes = new PathNodeCollection(this);
        }

        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>Full path: group names and the node's name, joined by the separator.</summary>
        public string Path { get; set; }

        /// <summary>The image set on the node, else the tree's image for this kind of node.</summary>
        public virtual int ImageIndex
        {
            get { return imageIndex >= 0 || Tree == null ? imageIndex : DefaultImageIndex; }
            set { imageIndex = value; }
        }

        internal virtual int DefaultImageIndex
        {
            get { return Tree.NodeImageIndex; }
        }

        public PathTreeNode TreeNode { get; internal set; }
        public BasePathNode Owner { get; internal set; }
        public PathTree Tree { get; internal set; }
        public PathNodeCollection ChildNodes { get; private set; }

        public virtual bool HasChilds
        {
            get { return ChildNodes.Count > 0; }
        }

        /// <summary>Called once the node is in the tree; fills ChildNodes.</summary>
        public virtual void InitChildNodes()
        {
        }

        /// <summary>Puts what a drag of this node carries besides the node itself.</summary>
        public virtual void SetDragObject(DataObject data)
        {
            data.SetText(Name);
        }

        /// <summary>
        /// Tells the node's object its new full path: an IObjectPath object takes it itself,
        /// else the tree's UpdateNodePath event is raised. Either may throw to refuse.
        /// </summary>
        public virtual void UpdateNodePath(string newPath)
        {
            object obj = this is ObjectPathNode ? ((ObjectPathNode)this).Object : this is ChildPathNode ? ((ChildPathNode)this).Object : null;
            IObjectPath objectPath = obj as IObjectPath;
            if (objectPath != null)
                objectPath.UpdateNodePath(newPath);
            else if (Tree != null)
                Tree.OnUpdateNodePath(new UpdateNodePathEventArgs(obj, newPath));
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>Child nodes of a node; adding or removing one shows or hides it in the tree.</summary>
    public class PathNodeCollection : Collection<BasePathNode>
    {
        private readonly BasePathNode owner;

        internal PathNodeCollection(BasePathNode owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, BasePathNode item)
        {
            base.InsertItem(index, item);
            item.Owner = owner;
            if (owner.Tree != null && owner.TreeNode != null)
                owner.Tree.ShowNode(item, owner.TreeNode);
        }

        protected override void RemoveItem(int index)
        {
            BasePathNode item = this[index];
            base.RemoveItem(index);
            if (item.Tree != null)
                item.Tree.HideNode(item);
        }

        protected override void ClearItems()
        {
            while (Count > 0)
                RemoveItem(Count - 1);
        }
    }
}
