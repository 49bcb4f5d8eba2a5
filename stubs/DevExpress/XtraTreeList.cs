// Stand-in for DevExpress.XtraTreeList (DevExpress WinForms suite): the tree list is a TreeView
// that shows the nodes the code appends, each with the display text of its first column; focus,
// in-place rename and node dragging raise the tree list's events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.XtraTreeList.Columns
{
    public partial class TreeListColumn : Component
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        /// <summary>
        /// Caption, Width and SortOrder are stored only: the stub draws no column headers and shows
        /// one column's text per node, while the DevExpress tree list shows every visible column as
        /// a cell.
        /// </summary>
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; }
        public Data.UnboundColumnType UnboundType { get; set; }
        public SortOrder SortOrder { get; set; }
        public int AbsoluteIndex { get; internal set; }
        public TreeList TreeList { get; internal set; }
    }

    public partial class TreeListColumnCollection : Collection<TreeListColumn>
    {
        readonly TreeList tree;
        internal TreeListColumnCollection(TreeList tree) { this.tree = tree; }
        public void AddRange(TreeListColumn[] columns) { foreach (TreeListColumn c in columns) Add(c); }
        public TreeListColumn this[string fieldName]
        {
            get { foreach (TreeListColumn c in this) if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c; return null; }
        }
        public TreeListColumn ColumnByFieldName(string fieldName) { return this[fieldName]; }
        public TreeListColumn Add() { TreeListColumn c = new TreeListColumn(); Add(c); return c; }
        protected override void InsertItem(int index, TreeListColumn item)
        {
            base.InsertItem(index, item);
            item.TreeList = tree;
            for (int i = 0; i < Count; i++) this[i].AbsoluteIndex = i;
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public partial class TreeListNodes : IEnumerable
    {
        internal readonly List<TreeListNode> List = new List<TreeListNode>();
        public TreeListNodes(TreeList treeList) { TreeList = treeList; }
        internal TreeListNodes(TreeList treeList, TreeListNode parent) { TreeList = treeList; ParentNode = parent; }
        public TreeList TreeList { get; internal set; }
        public TreeListNode ParentNode { get; }
        public int Count { get { return List.Count; } }
        public TreeListNode this[int index] { get { return List[index]; } }
        public TreeListNode FirstNode { get { return List.Count > 0 ? List[0] : null; } }
        public TreeListNode LastNode { get { return List.Count > 0 ? List[List.Count - 1] : null; } }
        public int IndexOf(TreeListNode node) { return List.IndexOf(node); }
        public void Clear() { foreach (TreeListNode n in List.ToArray()) Remove(n); }
        public void Remove(TreeListNode node) { if (TreeList != null) TreeList.DeleteNode(node); else List.Remove(node); }
        public IEnumerator GetEnumerator() { return List.ToArray().GetEnumerator(); }
    }

    /// <summary>A node; its cells hold the values set through SetValue (or given on append).</summary>
    public partial class TreeListNode
    {
        readonly Dictionary<int, object> values = new Dictionary<int, object>();
        int imageIndex = -1, selectImageIndex = -1;
        internal TreeNode View;

        public TreeListNode(int id, TreeListNodes owner)
        {
            Id = id;
            Owner = owner;
            TreeList = owner == null ? null : owner.TreeList;
            Nodes = new TreeListNodes(TreeList, this);
        }

        public int Id { get; }
        public TreeListNodes Owner { get; internal set; }
        public TreeList TreeList { get; internal set; }
        public TreeListNodes Nodes { get; private set; }
        public object Tag { get; set; }
        public TreeListNode ParentNode { get { return Owner == null ? null : Owner.ParentNode; } }
        public int Level { get { int l = 0; for (TreeListNode p = ParentNode; p != null; p = p.ParentNode) l++; return l; } }
        public bool HasChildren { get { return Nodes.Count > 0; } }
        public bool Focused { get { return TreeList != null && TreeList.FocusedNode == this; } }
        public bool Expanded
        {
            get { return View != null && View.IsExpanded; }
            set { if (View != null) { if (value) View.Expand(); else View.Collapse(); } }
        }
        public bool Checked { get; set; }
        /// <summary>
        /// Visible, Checked and StateImageIndex are stored only; every appended node is shown, with
        /// no check box or state image, whereas the DevExpress tree list hides invisible nodes and
        /// draws these.
        /// </summary>
        public bool Visible { get; set; } = true;
        public int StateImageIndex { get; set; } = -1;
        public TreeListNode PrevNode { get { int i = Owner.IndexOf(this); return i > 0 ? Owner[i - 1] : null; } }
        public TreeListNode NextNode { get { int i = Owner.IndexOf(this); return i >= 0 && i < Owner.Count - 1 ? Owner[i + 1] : null; } }

        public virtual int ImageIndex { get { return imageIndex; } set { imageIndex = value; Refresh(); } }
        public virtual int SelectImageIndex { get { return selectImageIndex; } set { selectImageIndex = value; Refresh(); } }

        int Key(object columnID)
        {
            if (columnID is TreeListColumn) return ((TreeListColumn)columnID).AbsoluteIndex;
            if (columnID is int) return (int)columnID;
            if (columnID is string && TreeList != null) { TreeListColumn c = TreeList.Columns[(string)columnID]; return c == null ? -1 : c.AbsoluteIndex; }
            return -1;
        }

        public virtual object GetValue(object columnID)
        {
            object v;
            return values.TryGetValue(Key(columnID), out v) ? v : null;
        }

        public virtual void SetValue(object columnID, object value)
        {
            values[Key(columnID)] = value;
            Refresh();
        }

        public object this[object columnID] { get { return GetValue(columnID); } set { SetValue(columnID, value); } }

        public virtual string GetDisplayText(object columnID) { return Convert.ToString(GetValue(columnID)); }

        public void Expand() { Expanded = true; }
        public void Collapse() { Expanded = false; }
        public void ExpandAll() { if (View != null) View.ExpandAll(); }

        internal void Refresh() { if (TreeList != null) TreeList.RefreshNode(this); }
    }
}

namespace DevExpress.XtraTreeList
{
    public enum HitInfoType { None, Cell, Button, StateImage, SelectImage, Column, Empty, RowIndicator }

    public partial class TreeListHitInfo
    {
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public HitInfoType HitInfoType { get; internal set; }
    }

    public partial class CreateCustomNodeEventArgs : EventArgs
    {
        public CreateCustomNodeEventArgs(int nodeID, TreeListNodes owner, object tag) { NodeID = nodeID; Owner = owner; Tag = tag; }
        public int NodeID { get; }
        public TreeListNodes Owner { get; }
        public object Tag { get; }
        public TreeListNode Node { get; set; }
    }
    public delegate void CreateCustomNodeEventHandler(object sender, CreateCustomNodeEventArgs e);

    public partial class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public partial class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
        public TreeListNode OldNode { get; }
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public partial class CellValueChangedEventArgs : NodeEventArgs
    {
        public CellValueChangedEventArgs(TreeListColumn column, TreeListNode node, object value) : base(node) { Column = column; Value = value; }
        public TreeListColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public partial class GetCustomNodeCellStyleEventArgs : NodeEventArgs
    {
        public GetCustomNodeCellStyleEventArgs(TreeListColumn column, TreeListNode node, AppearanceObject appearance) : base(node) { Column = column; Appearance = appearance; }
        public TreeListColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }
    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);

    public partial class CompareNodeValuesEventArgs : EventArgs
    {
        public CompareNodeValuesEventArgs(TreeListNode node1, TreeListNode node2, object value1, object value2, TreeListColumn column, SortOrder order)
        { Node1 = node1; Node2 = node2; NodeValue1 = value1; NodeValue2 = value2; Column = column; SortOrder = order; }
        public TreeListNode Node1 { get; }
        public TreeListNode Node2 { get; }
        public object NodeValue1 { get; }
        public object NodeValue2 { get; }
        public TreeListColumn Column { get; }
        public SortOrder SortOrder { get; }
        public int Result { get; set; }
    }
    public delegate void CompareNodeValuesEventHandler(object sender, CompareNodeValuesEventArgs e);

    public partial class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; }
        public bool DragNodes { get; set; }
        public bool ImmediateEditor { get; set; } = true;
        public bool AutoChangeParent { get; set; } = true;
        public bool ShowEditorOnMouseUp { get; set; }
    }

    public partial class TreeListOptionsView
    {
        public bool ShowColumns { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowRoot { get; set; } = true;
        public bool ShowButtons { get; set; } = true;
        public bool ShowFocusedFrame { get; set; } = true;
    }

    public partial class TreeListOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    public partial class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
    }

    public partial class TreeListAppearanceCollection
    {
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    public partial class TreeList : TreeView, ISupportInitialize
    {
        int nextId, unboundLoad;
        TreeListNode focused;
        bool settingFocus;

        public event CreateCustomNodeEventHandler CreateCustomNode;
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        /// <summary>
        /// CompareNodeValues is never raised and no sorting takes place, while the DevExpress tree
        /// list raises it to compare nodes when a column is sorted.
        /// </summary>
        public event CompareNodeValuesEventHandler CompareNodeValues;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CancelEventHandler ShowingEditor;

        public TreeList()
        {
            Nodes = new TreeListNodes(this);
            Columns = new TreeListColumnCollection(this);
            HideSelection = false;
            LabelEdit = true;
        }

        public new TreeListNodes Nodes { get; }
        public TreeListColumnCollection Columns { get; }
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        /// <summary>
        /// The view, selection and menu options and the Appearance objects are read nowhere in this
        /// stub; the DevExpress tree list applies them when drawing and handling input, so
        /// MultiSelect, for one, gives no multiple selection here.
        /// </summary>
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        /// <summary>Images of the nodes (an ImageCollection or ImageList).</summary>
        public object SelectImageList
        {
            get { return ImageList; }
            set { ImageList = value is ImageCollection ? ((ImageCollection)value).ImageList : value as ImageList; }
        }
        /// <summary>
        /// StateImageList is stored only and never shown, unlike the DevExpress tree list, which
        /// draws state images from it.
        /// </summary>
        public object StateImageList { get; set; }

        public TreeListNode FocusedNode
        {
            get { return focused; }
            set { SetFocus(value); }
        }
        public int SetFocusedNode(TreeListNode node) { SetFocus(node); return node == null ? -1 : node.Id; }

        void SetFocus(TreeListNode node)
        {
            if (focused == node) return;
            TreeListNode old = focused;
            focused = node;
            settingFocus = true;
            try { SelectedNode = node == null ? null : node.View; }
            finally { settingFocus = false; }
            OnFocusedNodeChanged(old, node);
        }

        protected virtual void OnFocusedNodeChanged(TreeListNode oldNode, TreeListNode node)
        {
            if (FocusedNodeChanged != null) FocusedNodeChanged(this, new FocusedNodeChangedEventArgs(oldNode, node));
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (!settingFocus) SetFocus(e.Node == null ? null : (TreeListNode)e.Node.Tag);
        }

        /// <summary>Makes a node (through CreateCustomNode or CreateNode) and shows it under parent.</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) { return AppendNode(nodeData, parentNode, null); }
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            TreeListNodes owner = parentNode == null ? Nodes : parentNode.Nodes;
            CreateCustomNodeEventArgs e = new CreateCustomNodeEventArgs(nextId++, owner, tag);
            if (CreateCustomNode != null) CreateCustomNode(this, e);
            TreeListNode node = e.Node ?? CreateNode(e.NodeID, owner, tag);
            node.Owner = owner;
            node.TreeList = this;
            node.Nodes.TreeList = this;
            node.Tag = tag;
            object[] data = nodeData as object[];
            if (data != null) for (int i = 0; i < data.Length; i++) node.SetValue(i, data[i]);
            owner.List.Add(node);
            node.View = new TreeNode { Tag = node };
            (parentNode == null ? base.Nodes : parentNode.View.Nodes).Add(node.View);
            RefreshNode(node);
            return node;
        }

        protected virtual TreeListNode CreateNode(int nodeID, TreeListNodes owner, object tag) { return new TreeListNode(nodeID, owner); }

        public void DeleteNode(TreeListNode node)
        {
            if (node == null || node.Owner == null) return;
            bool hadFocus = false;
            for (TreeListNode f = focused; f != null; f = f.ParentNode) if (f == node) hadFocus = true;
            node.Owner.List.Remove(node);
            if (node.View != null) node.View.Remove();
            if (hadFocus) SetFocus(SelectedNode == null ? null : (TreeListNode)SelectedNode.Tag);
        }

        public void ClearNodes() { Nodes.Clear(); }

        public void BeginUnboundLoad() { unboundLoad++; BeginUpdate(); }
        public void EndUnboundLoad() { unboundLoad--; EndUpdate(); if (unboundLoad == 0) RefreshAll(); }
        public void BeginInit() { }
        public void EndInit() { }
        public void LayoutChanged() { RefreshAll(); }
        public void InvalidateNode(TreeListNode node) { RefreshNode(node); }
        public void RefreshDataSource() { RefreshAll(); }

        public new void ExpandAll() { base.ExpandAll(); }

        /// <summary>
        /// Any point on a node reports HitInfoType.Cell with the display column, even over the
        /// expand button or image, whereas the DevExpress hit info tells those parts and each
        /// column apart.
        /// </summary>
        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            TreeNode tn = GetNodeAt(pt);
            TreeListHitInfo hi = new TreeListHitInfo();
            if (tn != null)
            {
                hi.Node = (TreeListNode)tn.Tag;
                hi.Column = DisplayColumn;
                hi.HitInfoType = HitInfoType.Cell;
            }
            return hi;
        }

        /// <summary>
        /// Only this column's text is shown for a node: the visible column with the lowest
        /// VisibleIndex, else the first column; the DevExpress tree list shows each visible column.
        /// </summary>
        TreeListColumn DisplayColumn
        {
            get
            {
                TreeListColumn best = null;
                foreach (TreeListColumn c in Columns) if (c.Visible && (best == null || c.VisibleIndex < best.VisibleIndex)) best = c;
                return best ?? (Columns.Count > 0 ? Columns[0] : null);
            }
        }

        internal void RefreshNode(TreeListNode node)
        {
            if (node == null || node.View == null) return;
            TreeListColumn col = DisplayColumn;
            string text = col != null ? node.GetDisplayText(col) : node.GetDisplayText(0);
            if (node.View.Text != text) node.View.Text = text;
            int img = node.ImageIndex, sel = node.SelectImageIndex;
            if (node.View.ImageIndex != img) node.View.ImageIndex = img;
            if (node.View.SelectedImageIndex != (sel >= 0 ? sel : img)) node.View.SelectedImageIndex = sel >= 0 ? sel : img;
            // NodeCellStyle is raised once per refresh for the display column only, and only
            // ForeColor and Font are applied; the DevExpress tree list raises it for each cell
            // drawn and uses the whole appearance, back colour included.
            if (NodeCellStyle != null)
            {
                AppearanceObject a = new AppearanceObject();
                NodeCellStyle(this, new GetCustomNodeCellStyleEventArgs(col, node, a));
                if (!a.ForeColor.IsEmpty) node.View.ForeColor = a.ForeColor;
                if (a.Font != null) node.View.NodeFont = a.Font;
            }
        }

        void RefreshAll() { RefreshList(Nodes); }
        void RefreshList(TreeListNodes nodes) { foreach (TreeListNode n in nodes) { RefreshNode(n); RefreshList(n.Nodes); } }

        protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnBeforeLabelEdit(e);
            CancelEventArgs c = new CancelEventArgs(!OptionsBehavior.Editable);
            if (!c.Cancel && ShowingEditor != null) ShowingEditor(this, c);
            e.CancelEdit = c.Cancel;
        }

        /// <summary>A finished rename sets the node's first column and raises CellValueChanged.</summary>
        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            // Editing is the TreeView's label edit, so only the display column can be edited and
            // the text is stored as a string, whereas the DevExpress tree list edits each cell
            // with its own editor.
            base.OnAfterLabelEdit(e);
            if (e.Label == null) return;
            TreeListNode node = (TreeListNode)e.Node.Tag;
            TreeListColumn col = DisplayColumn;
            e.CancelEdit = true;
            try
            {
                node.SetValue(col != null ? (object)col : 0, e.Label);
                if (CellValueChanged != null) CellValueChanged(this, new CellValueChangedEventArgs(col, node, e.Label));
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            BeginInvoke((MethodInvoker)delegate { RefreshNode(node); });
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            TreeNode tn = e.Item as TreeNode;
            if (OptionsBehavior.DragNodes && tn != null) DoDragDrop(tn.Tag, DragDropEffects.Move | DragDropEffects.Copy);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            TreeNode tn = GetNodeAt(e.Location);
            if (tn != null && e.Button == MouseButtons.Right) SelectedNode = tn;
            base.OnMouseDown(e);
        }
    }
}
