namespace DordaTro.Dialogs
{
    /// <summary>A folder of the tree, made for each part of the objects' paths.</summary>
    public class GroupPathNode : BasePathNode
    {
        public GroupPathNode(string path)
        {
            string parentPath, name;
            PathTree.GetDisplayPath(path, out parentPath, out name);
            Path = path;
            Name = name;
        }

        internal override int DefaultImageIndex
        {
            get { return Tree.GroupImageIndex; }
        }
    }
}
