/*
 * A tree of snippet folders and files that shows each node's name and image from the object in its
 * Tag. Dragging a folder node starts a drag carrying its name as text and the node itself. Text
 * dropped from outside this tree becomes a new folder node, placed by where the drop lands. The
 * mouse-down point is shared by the mouse handlers to decide when a drag begins, and -1 in either
 * coordinate means no press is pending.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DordaTro.SqlPythia.Editors.Shared.DockControls
{
    public partial class SnippetTree : TreeList
    {
        private TreeListColumn colName;

        public SnippetTree()
        {
            InitTreeList();
            mouseDownPoint = new Point(-1, -1);
        }

        /// <summary>
        /// Sets up one read-only, always-visible column bound to the "Name" field, with grid lines,
        /// indicator and headers hidden so the control reads as a plain tree.
        /// </summary>
        private void InitTreeList()
        {
            OptionsBehavior.Editable = false;
            OptionsSelection.InvertSelection = true;
            colName = Columns.Add();
            colName.FieldName = "Name";
            colName.MinWidth = 27;
            colName.OptionsColumn.AllowEdit = false;
            colName.OptionsColumn.ReadOnly = true;
            colName.Visible = true;
            colName.VisibleIndex = 0;
            colName.Caption = "Snippets";
            OptionsView.ShowHorzLines = false;
            OptionsView.ShowIndicator = false;
            OptionsView.ShowVertLines = false;
            OptionsView.ShowColumns = false;
            AllowDrop = true;
        }

        /// <summary>
        /// Makes the tree build SnippetNode instances, whose overrides of GetValue and ImageIndex
        /// read text and images from the node's Tag.
        /// </summary>
        protected override TreeListNode CreateNode(int nodeID, TreeListNodes owner, object tag)
        {
            return new SnippetNode(nodeID, owner, tag);
        }

        /// <summary>
        /// Bold copy of the control font, made on first use and reused for every SnippetFile row
        /// afterwards.
        /// </summary>
        Font font;
        protected override AppearanceObject RaiseGetCustomNodeCellStyle(GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Node != null && e.Node.Tag != null)
            {
                if (e.Node.Tag is SnippetFile)
                {
                    if (font == null)
                        font = new Font(Font, FontStyle.Bold);
                    e.Appearance.Font = font;
                }
            }
            return e.Appearance;
        }

        /// <summary>
        /// A drag whose SnippetNode payload belongs to this tree returns here, so the Copy effect
        /// is not set and the base handler is not called. Any other drag that carries a string is
        /// offered as a copy.
        /// </summary>
        protected override void OnDragOver(DragEventArgs drgevent)
        {
            if (drgevent.Data.GetDataPresent(typeof(SnippetNode)))
            {
                var node = (SnippetNode)drgevent.Data.GetData(typeof(SnippetNode));
                if (node != null && node.TreeList == this)
                    return;
            }
            if (drgevent.Data.GetDataPresent(typeof(string)))
                drgevent.Effect = DragDropEffects.Copy;
            base.OnDragOver(drgevent);
        }

        /// <summary>
        /// The base handler runs first. A node dragged from this tree is then ignored. Otherwise
        /// the dropped string becomes the name of a new SnippetFolder on a new root node, which is
        /// then moved according to the node under the drop point.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);
            var node = (SnippetNode)drgevent.Data.GetData(typeof(SnippetNode));
            if (node != null && node.TreeList == this)
            {
                return;
            }
            var name = (string)drgevent.Data.GetData(typeof(string));
            node = (SnippetNode)AppendNode(null, null);
            var rule = new SnippetFolder();
            rule.SetName(name);
            node.Tag = rule;
            // Drop coordinates are in screen space, so they are converted to client coordinates
            // before the hit test.
            var item = this.CalcHitInfo(this.PointToClient(new Point(drgevent.X, drgevent.Y)));
            if (item.HitInfoType != HitInfoType.Empty)
            {
                var selItem = item.Node as SnippetNode;
                var tag = (selItem == null ? null : selItem.Tag) as SnippetItem2;
                if (tag != null)
                {
                    // Bit 4 of KeyState is the Shift key. On a folder, or with Shift held, the new
                    // node becomes a sibling of the target. On a file without Shift, it becomes
                    // the target's child.
                    if (tag is SnippetFolder || (drgevent.KeyState & 4) != 0)//if shift is pressed
                    {
                        //insert before
                        if (selItem.ParentNode != null)
                            MoveNode(node, selItem.ParentNode);
                        // Takes the target's position among its siblings, or among the roots when
                        // it has no parent. If the target is at index 2, the new node is set to
                        // index 2 and the target moves to 3.
                        int index = selItem.ParentNode != null ? selItem.ParentNode.Nodes.IndexOf(selItem) : Nodes.IndexOf(selItem);
                        if (index >= 0)
                            SetNodeIndex(node, index);
                    }
                    else if (tag is SnippetFile)
                    {
                        MoveNode(node, selItem);
                    }
                }
            }
            MakeNodeVisible(node);
        }

        Point mouseDownPoint;

        /// <summary>
        /// Reports true once the pointer has moved further than the system drag size from the press
        /// point along either axis. For example, with a drag width of 4, moving from x=10 to x=15
        /// is a distance of 5, so a drag starts. The press point is then cleared, so each press
        /// starts at most one drag.
        /// </summary>
        private bool IsDragStarted(int x, int y)
        {
            if (mouseDownPoint.X < 0 || mouseDownPoint.Y < 0)
                return false;
            if (Math.Abs(x - mouseDownPoint.X) > SystemInformation.DragSize.Width
                || Math.Abs(y - mouseDownPoint.Y) > SystemInformation.DragSize.Height)
            {
                mouseDownPoint.X = -1;
                mouseDownPoint.Y = -1;
                return true;
            }
            return false;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            mouseDownPoint.X = e.X;
            mouseDownPoint.Y = e.Y;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            mouseDownPoint.X = -1;
            mouseDownPoint.Y = -1;
        }

        /// <summary>
        /// Only a focused node whose Tag is a SnippetFolder can be dragged. The name is set in both
        /// ANSI and Unicode text formats, and the node is stored under its own type so the drop
        /// handlers can spot drags from this tree.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!IsDragStarted(e.X, e.Y))
                return;
            var node = FocusedNode as SnippetNode;
            if (node != null && node.Tag != null && node.Tag is SnippetFolder)
            {
                var snippet = (SnippetFolder)node.Tag;
                DataObject dataObject = new DataObject();
                dataObject.SetText(snippet.Name, TextDataFormat.Text);
                dataObject.SetText(snippet.Name, TextDataFormat.UnicodeText);
                dataObject.SetData(typeof(SnippetNode), node);
                DoDragDrop(dataObject, DragDropEffects.All);
            }
        }

        private partial class SnippetNode : TreeListNode
        {
            public SnippetNode(int ID, TreeListNodes nodes)
                : base(ID, nodes)
            {
            }

            /// <summary>
            /// Resolves the column from a column object, an index or a field name. Only the "Name"
            /// column returns text, which comes from the tag's ToString. Every other case returns
            /// an empty string.
            /// </summary>
            public override object GetValue(object col)
            {
                if (Tag == null)
                    return string.Empty;
                TreeListColumn column;
                if (col is TreeListColumn)
                    column = (TreeListColumn)col;
                else if (col is int)
                    column = TreeList.Columns[(int)col];
                else if (col is string)
                    column = TreeList.Columns[(string)col];
                else
                    return string.Empty;
                if (column == null)
                    return string.Empty;
                if (column.FieldName == "Name")
                {
                    if (Tag is SnippetItem2)
                        return Tag.ToString();
                    return string.Empty;
                }
                return string.Empty;
            }

            /// <summary>
            /// The image comes from the SnippetItem2 tag, or -1 when there is none. Setting it
            /// updates both the base node and the tag.
            /// </summary>
            public override int ImageIndex
            {
                get
                {
                    if (Tag != null)
                        if (Tag is SnippetItem2)
                            return ((SnippetItem2)Tag).ImageIndex;
                    return -1;
                }
                set
                {
                    base.ImageIndex = value;
                    if (Tag != null)
                        if (Tag is SnippetItem2)
                            ((SnippetItem2)Tag).ImageIndex = value;
                }
            }

            /// <summary>
            /// Reading this returns the normal image, so a selected node looks the same as an
            /// unselected one.
            /// </summary>
            public override int SelectImageIndex
            {
                get { return ImageIndex; }
                set { base.SelectImageIndex = value; }
            }
        }

        /// <summary>
        /// Base data for folders and files: a name that can only be changed through SetName, and an
        /// image index.
        /// </summary>
        private class SnippetItem2
        {
            private string name;
            private int imageIndex;

            public virtual string Name
            {
                get { return name; }
            }

            public virtual void SetName(string newVal)
            {
                name = newVal;
            }

            public virtual int ImageIndex
            {
                get { return imageIndex; }
                set { imageIndex = value; }
            }

            /// <summary>
            /// The node's GetValue uses this as the display text.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// Folder tags can be dragged and take new siblings when something is dropped on them.
        /// </summary>
        private class SnippetFolder : SnippetItem2
        {
        }

        /// <summary>
        /// File tags are drawn in bold and take a dropped folder as a child unless Shift is held.
        /// </summary>
        private class SnippetFile : SnippetItem2
        {
        }
    }


}
