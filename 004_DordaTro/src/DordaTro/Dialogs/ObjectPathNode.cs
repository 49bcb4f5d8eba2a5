/*
 * Holds an object with the path it is shown at in a PathTree. SetPath keeps Path and Name in step,
 * and the parent part is resolved to a group only when the node is added to the tree's DataSource.
 */
namespace DordaTro.Dialogs
{
    /// <summary>An object shown at a path; its name is the path's last part.</summary>
    public class ObjectPathNode : BasePathNode
    {
        public ObjectPathNode()
        {
        }

        public ObjectPathNode(object obj, string path)
        {
            Object = obj;
            SetPath(path);
        }

        public object Object { get; set; }

        internal void SetPath(string path)
        {
            string parentPath, name;
            PathTree.GetDisplayPath(path, out parentPath, out name);
            Path = path;
            Name = name;
        }

        internal override int DefaultImageIndex
        {
            get { return Tree.ObjectImageIndex; }
        }
    }
}
