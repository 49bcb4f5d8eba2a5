/*
 * Shows records in a TreeList as a hierarchy built from their paths. Adding a record to DataSource
 * finds or creates its group chain through GetGroupNode, and ShowNode links the record and a
 * PathTreeNode both ways. Removing a record hides its node and prunes groups left empty, walking
 * up Owner links. The groups dictionary and the records' TreeNode fields are shared state that
 * every add, remove and clear must keep in step. Moving an object, whether by UpdateObjectPath or
 * by a drop, is a remove followed by an add under the new path.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DordaTro.Common;

namespace DordaTro.Dialogs
{
    /// <summary>
    /// Tree of objects placed by path: each part of a path but the last is a group node, the
    /// last is the object's node. The records are in DataSource; the tree shows them through
    /// PathTreeNode nodes in its single Name column.
    /// </summary>
    public class PathTree : TreeList
    {
        /// <summary>The object records; adding one shows it under its path's groups.</summary>
        public class PathNodeList : Collection<BasePathNode>
        {
            private readonly PathTree tree;

            internal PathNodeList(PathTree tree)
            {
                this.tree = tree;
            }

            protected override void InsertItem(int index, BasePathNode item)
            {
                // The item is in the list before its tree node is made, so lookups during ShowNode
                // already find it.
                base.InsertItem(index, item);
                string parentPath, name;
                GetDisplayPath(item.Path, out parentPath, out name);
                // A path without a separator has no parent and goes at the root; otherwise the
                // group chain is created on demand.
                GroupPathNode group = string.IsNullOrEmpty(parentPath) ? null : tree.GetGroupNode(parentPath, true);
                item.Owner = group;
                tree.ShowNode(item, group == null ? null : group.TreeNode);
            }

            protected override void RemoveItem(int index)
            {
                // The item is taken before removal because the base call drops it from the list;
                // its Owner is still set, so pruning can start from its group.
                BasePathNode item = this[index];
                base.RemoveItem(index);
                tree.HideNode(item);
                tree.RemoveEmptyGroups(item.Owner as GroupPathNode);
            }

            protected override void ClearItems()
            {
                // Clearing the records also drops every group and tree node at once, so no
                // per-item hiding or pruning runs.
                base.ClearItems();
                tree.groups.Clear();
                tree.Nodes.Clear();
            }
        }

        /// <summary>
        /// Keys are group paths with both separators normalised to DefaultSeparator and compared
        /// ignoring case, so paths differing only in separator or case share one group.
        /// </summary>
        private readonly Dictionary<string, GroupPathNode> groups = new Dictionary<string, GroupPathNode>(System.StringComparer.OrdinalIgnoreCase);
        private readonly PathNodeList dataSource;

        public event EventHandler<UpdateNodePathEventArgs> UpdateNodePath;

        public PathTree()
        {
            dataSource = new PathNodeList(this);
            Columns.Add(new TreeListColumn { FieldName = "Name", Caption = "Name", Name = "colName", Visible = true, VisibleIndex = 0 });
            // -1 for all three image indexes until the owner assigns images.
            GroupImageIndex = ObjectImageIndex = NodeImageIndex = -1;
        }

        /// <summary>The records shown; setting null (as the designer does) empties the tree.</summary>
        public new PathNodeList DataSource
        {
            get { return dataSource; }
            // Non-null values are ignored; the list itself is always the one made in the
            // constructor.
            set { if (value == null) ClearData(); }
        }

        public int GroupImageIndex { get; set; }
        public int ObjectImageIndex { get; set; }
        public int NodeImageIndex { get; set; }

        /// <summary>The node class AddObject makes (an ObjectPathNode with a parameterless constructor).</summary>
        public Type ObjectNodeType { get; set; }

        protected override TreeListNode CreateNode(int nodeID, TreeListNodes owner, object tag)
        {
            // Every node the TreeList creates is a PathTreeNode, which the cast in ShowNode and
            // GetDataRecordByNode rely on.
            return new PathTreeNode(nodeID, owner);
        }

        #region Paths
        /// <summary>Splits "a\b\c" into "a\b" and "c"; a path without separator has no parent.</summary>
        public static void GetDisplayPath(string path, out string parentPath, out string name)
        {
            path = Utils.NonNullString(path);
            // The last separator splits the path, e.g. "a\b\c" gives parent "a\b" and name "c". A
            // path ending in a separator gives an empty name, and i < 0 leaves the whole path as
            // the name with a null parent.
            int i = path.LastIndexOfAny(Parameters.ObjectPathSeparators);
            parentPath = i < 0 ? null : path.Substring(0, i);
            name = i < 0 ? path : path.Substring(i + 1);
        }

        /// <summary>The group node of the path, made with its parents when create is set.</summary>
        public GroupPathNode GetGroupNode(string path, bool create)
        {
            if (string.IsNullOrEmpty(path))
                return null;
            // Indexes 0 and 1 of ObjectPathSeparators are both mapped to DefaultSeparator, so
            // either spelling reaches the same dictionary key.
            path = path.Replace(Parameters.ObjectPathSeparators[0], Parameters.DefaultSeparator)
                .Replace(Parameters.ObjectPathSeparators[1], Parameters.DefaultSeparator);
            GroupPathNode group;
            // When the group is missing and create is false, TryGetValue has left group null, and
            // that is returned.
            if (groups.TryGetValue(path, out group) || !create)
                return group;
            string parentPath, name;
            GetDisplayPath(path, out parentPath, out name);
            // Recursion creates ancestors first, so for "a\b" the group "a" is made and shown
            // before "a\b" is appended under it.
            GroupPathNode parent = GetGroupNode(parentPath, true);
            group = new GroupPathNode(path);
            group.Owner = parent;
            groups[path] = group;
            ShowNode(group, parent == null ? null : parent.TreeNode);
            return group;
        }

        private void RemoveEmptyGroups(GroupPathNode group)
        {
            // Stops at the root or at the first group that still has child nodes; each removed
            // group hands the check to its owner.
            while (group != null && group.TreeNode != null && group.TreeNode.Nodes.Count == 0)
            {
                groups.Remove(group.Path);
                HideNode(group);
                group = group.Owner as GroupPathNode;
            }
        }
        #endregion

        #region Showing records
        internal void ShowNode(BasePathNode node, TreeListNode parent)
        {
            // Tree is set before the node is appended so the record can reach the tree while its
            // view node is built.
            node.Tree = this;
            PathTreeNode treeNode = (PathTreeNode)AppendNode(null, parent);
            treeNode.PathNode = node;
            node.TreeNode = treeNode;
            // Repaints the new node so it is drawn from the record just linked to it.
            InvalidateNode(treeNode);
            // Runs last, when TreeNode is set, so any children can be appended under it.
            node.InitChildNodes();
        }

        internal void HideNode(BasePathNode node)
        {
            if (node.TreeNode != null)
                DeleteNode(node.TreeNode);
            // Cleared even when nothing was shown, so TreeNode == null reliably means the record
            // is hidden.
            node.TreeNode = null;
        }

        internal void OnUpdateNodePath(UpdateNodePathEventArgs e)
        {
            if (UpdateNodePath != null)
                UpdateNodePath(this, e);
        }

        public void UpdateNodeImage(BasePathNode node, int imageIndex)
        {
            // The index is kept on the record even when it is not shown; only a shown node is
            // repainted.
            node.ImageIndex = imageIndex;
            if (node.TreeNode != null)
                InvalidateNode(node.TreeNode);
        }
        #endregion

        #region Objects
        public ObjectPathNode AddObject(object obj, string path)
        {
            // The true argument lets a non-public parameterless constructor be used; a type not
            // derived from ObjectPathNode fails at the cast.
            ObjectPathNode node = ObjectNodeType == null ? new ObjectPathNode() : (ObjectPathNode)Activator.CreateInstance(ObjectNodeType, true);
            node.Object = obj;
            // The path must be set before Add, because InsertItem places the node from it.
            node.SetPath(path);
            DataSource.Add(node);
            return node;
        }

        public void RemoveObject(object obj)
        {
            BasePathNode node = FindObjectNode(obj);
            if (node != null)
                DataSource.Remove(node);
        }

        public void RemoveObject(string path)
        {
            // Only the first record matching case-insensitively is removed, and returning at once
            // avoids continuing the enumeration after the list changed.
            foreach (BasePathNode node in DataSource)
                if (string.Compare(node.Path, path, true) == 0)
                {
                    DataSource.Remove(node);
                    return;
                }
        }

        /// <summary>Moves the object's node under its new path's groups.</summary>
        public void UpdateObjectPath(object obj, string path)
        {
            ObjectPathNode node = FindObjectNode(obj) as ObjectPathNode;
            if (node == null)
                return;
            // Removing and re-adding gives the record a new tree node, so focus is remembered here
            // and restored afterwards.
            bool focused = FocusedNode == node.TreeNode;
            // Removed while the old path still applies so the old groups are pruned, then re-added
            // at the end of DataSource under the new path.
            DataSource.Remove(node);
            node.SetPath(path);
            DataSource.Add(node);
            if (focused)
                FocusedNode = node.TreeNode;
        }

        public object FindObject(string path)
        {
            // Returns null both when no record matches and when the matching record holds null.
            foreach (BasePathNode node in DataSource)
                if (node is ObjectPathNode && string.Compare(node.Path, path, true) == 0)
                    return ((ObjectPathNode)node).Object;
            return null;
        }

        public BasePathNode FindObjectNode(object obj)
        {
            foreach (BasePathNode node in DataSource)
                if (node is ObjectPathNode && ((ObjectPathNode)node).Object == obj)
                    return node;
            return null;
        }

        public object GetNodeObject(TreeListNode node)
        {
            ObjectPathNode pathNode = GetDataRecordByNode(node) as ObjectPathNode;
            return pathNode == null ? null : pathNode.Object;
        }

        public object GetDataRecordByNode(TreeListNode node)
        {
            PathTreeNode treeNode = node as PathTreeNode;
            return treeNode == null ? null : treeNode.PathNode;
        }

        public List<ObjectPathNode> ListObjectNodes()
        {
            List<ObjectPathNode> list = new List<ObjectPathNode>();
            foreach (BasePathNode node in DataSource)
                if (node is ObjectPathNode)
                    list.Add((ObjectPathNode)node);
            return list;
        }

        /// <summary>Adds the object nodes inside the group (and its sub-groups) to the list.</summary>
        public List<ObjectPathNode> ListObjectNodes(GroupPathNode group, List<ObjectPathNode> list)
        {
            foreach (ObjectPathNode node in ListObjectNodes())
                for (BasePathNode owner = node.Owner; owner != null; owner = owner.Owner)
                    if (owner == group)
                    {
                        list.Add(node);
                        break;
                    }
            return list;
        }

        public List<T> ListObjects<T>()
        {
            List<T> list = new List<T>();
            foreach (ObjectPathNode node in ListObjectNodes())
                if (node.Object is T)
                    list.Add((T)node.Object);
            return list;
        }

        public object FocusedObject
        {
            get { return GetNodeObject(FocusedNode); }
            set
            {
                // A null or unknown object clears the focus.
                BasePathNode node = value == null ? null : FindObjectNode(value);
                FocusedNode = node == null ? null : node.TreeNode;
            }
        }

        public BasePathNode FocusedPathNode
        {
            get { return GetDataRecordByNode(FocusedNode) as BasePathNode; }
        }

        public void ClearData()
        {
            DataSource.Clear();
        }
        #endregion

        #region Drag and drop
        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            TreeNode view = e.Item as TreeNode;
            // Only drags whose item carries a TreeListNode in its Tag that maps to a record start
            // a drag.
            BasePathNode node = view == null ? null : GetDataRecordByNode(view.Tag as TreeListNode) as BasePathNode;
            if (node == null)
                return;
            DataObject data = new DataObject();
            node.SetDragObject(data);
            // The record is stored under its base type's full name, which CanProcessDropObject
            // reads back.
            data.SetData(typeof(BasePathNode).FullName, node);
            DoDragDrop(data, DragDropEffects.Copy | DragDropEffects.Move);
        }

        /// <summary>
        /// A drop of this tree's own object node on a group (or on an object inside a group)
        /// moves the object there; returns true when the drop was such a move.
        /// </summary>
        public bool CanProcessDropObject(DragEventArgs e)
        {
            ObjectPathNode node = e.Data.GetData(typeof(BasePathNode).FullName) as ObjectPathNode;
            // Nodes dragged from another tree or from elsewhere are not handled here.
            if (node == null || node.Tree != this)
                return false;
            // The drop point comes in screen coordinates and is converted before the hit test.
            BasePathNode target = GetDataRecordByNode(CalcHitInfo(PointToClient(new Point(e.X, e.Y))).Node) as BasePathNode;
            // A drop on an object uses that object's group, and a drop on a root object or on
            // empty space moves to the root.
            GroupPathNode group = target as GroupPathNode ?? (target == null ? null : target.Owner as GroupPathNode);
            // E.g. node "x" dropped on group "b\c" gets "b\c" + DefaultSeparator + "x"; at the
            // root it is just "x".
            string newPath = group == null ? node.Name : group.Path + Parameters.DefaultSeparator + node.Name;
            if (string.Compare(newPath, node.Path, true) != 0)
            {
                // The record is told of its new path before the tree moves it under the new
                // groups.
                node.UpdateNodePath(newPath);
                UpdateObjectPath(node.Object, newPath);
            }
            // True whenever this tree's own object node was dropped here, even when the path
            // stayed the same.
            return true;
        }
        #endregion
    }
}
