/*
 * A DevExpress tree-list node whose Name cell and image indexes come from an attached BasePathNode
 * instead of its own stored data. Reading the Name column returns the path node's Name. Writing it
 * renames the path node, rebuilds its Path from the parent display path plus
 * Parameters.DefaultSeparator, and passes the new path to UpdateNodePath, rolling back on failure.
 */
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DordaTro.Common;
using System;

namespace DordaTro.Dialogs
{
    public class PathTreeNode : TreeListNode
    {
        public PathTreeNode(int id, TreeListNodes owner) : base(id, owner)
        {
        }

        BasePathNode fPathNode;
        /// <summary>
        /// Source of name and image; while null, GetValue returns empty strings and ImageIndex
        /// reports -1.
        /// </summary>
        public BasePathNode PathNode
        {
            get { return fPathNode; }
            set { fPathNode = value; }
        }


        public string DisplayText
        {
            get { return (string)GetDisplayText("Name"); }
        }

        public string Value
        {
            get { return (string)GetValue("Name"); }
            set { SetValue("Name", value); }
        }

        /// <summary>
        /// Accepts columnID as a column object, an index or a field name; an unknown column or any
        /// column other than Name yields an empty string.
        /// </summary>
        public override object GetValue(object columnID)
        {
            if (PathNode == null)
                return string.Empty;
            TreeListColumn Column = null;
            if (columnID is TreeListColumn)
                Column = (TreeListColumn)columnID;
            else if (columnID is int)
                Column = TreeList.Columns[(int)columnID];
            else if (columnID is string)
                Column = TreeList.Columns[(string)columnID];
            if (Column == null)
                return string.Empty;
            if ((string)Column.FieldName == "Name")
                return PathNode.Name;
            return string.Empty;
        }

        public override int ImageIndex
        {
            get
            {
                if (PathNode != null)
                    return PathNode.ImageIndex;
                return -1;
            }
            set
            {
                base.ImageIndex = value;
                if (PathNode != null)
                    PathNode.ImageIndex = value;
            }
        }
        /// <summary>
        /// Always mirrors ImageIndex, so a value set here goes to the base but is never read back.
        /// </summary>
        public override int SelectImageIndex
        {
            get
            {
                return ImageIndex;
            }
            set
            {
                base.SelectImageIndex = value;
            }
        }


        public override void SetValue(object columnID, object val)
        {
            base.SetValue(columnID, val);
            if (PathNode == null)
                return;
            TreeListColumn Column = null;
            if (columnID is TreeListColumn)
                Column = (TreeListColumn)columnID;
            else if (columnID is int)
                Column = TreeList.Columns[(int)columnID];
            else if (columnID is string)
                Column = TreeList.Columns[(string)columnID];
            if (Column == null)
                return;
            if (Column.FieldName != "Name")
                return;

            string namevalue= val != null ? val.ToString() : null;
            // Null or empty names leave the path node unchanged.
            if (string.IsNullOrEmpty(namevalue))
                return;

            string dspPath;
            string name;
            // The display path is prefixed to the new name: if dspPath is "A" and the separator
            // were "\", renaming to "C" gives Path "A\C"; an empty dspPath gives just "C".
            PathTree.GetDisplayPath(PathNode.Path, out dspPath, out name);
            if (string.IsNullOrEmpty(dspPath))
                dspPath = "";
            else
                dspPath += Parameters.DefaultSeparator;

            string oldN = (string)PathNode.Name;
            string oldP = PathNode.Path;
            try
            {
                PathNode.Name = namevalue;
                PathNode.Path = dspPath + namevalue;
                PathNode.UpdateNodePath(PathNode.Path);
            }
            catch (Exception)
            {
                // Restores Name and Path before rethrowing, though base.SetValue has already run.
                PathNode.Name = oldN;
                PathNode.Path = oldP;
                throw;
            }
        }

    }
}
