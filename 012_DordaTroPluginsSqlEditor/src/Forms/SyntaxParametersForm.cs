/*
 * Lets the user edit syntax highlighter styles on copies, and writes them back to the originals
 * only when the dialog closes with OK. Initialize fills the tree with one top-level node per
 * highlighter and one child node per style; each child holds the original style and a clone of it.
 * Focusing a style node puts its clone in the property grid and draws sample text in the memo, and
 * each property change redraws that sample. On closing with OK, the tree is walked recursively and
 * every clone is assigned back into its original, so Cancel leaves the originals untouched.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DordaTro.Dialogs;

namespace DordaTro.Plugins.SqlEditor.Forms
{
    public partial class SyntaxParametersForm : BaseForm
    {
        public SyntaxParametersForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Tree node that carries the data objects directly; the tree creates these through
        /// OnCreateCustomNode. Highlighter nodes set only Source, while style nodes set SourceStyle
        /// and TargetStyle.
        /// </summary>
        private class TreeListNodeSyntax : TreeListNode
        {
            public TreeListNodeSyntax() : base(0, null)
            {
            }

            public TreeListNodeSyntax(int nodeId, TreeListNodes owner) : base(nodeId, owner)
            {
            }

            public SyntaxHighlighterParameters Source
            {
                get { return _sourceSyntax; }
                set { _sourceSyntax = value; }
            }

            public SyntaxStyleParameters SourceStyle
            {
                get { return _sourceStile; }
                set { _sourceStile = value; }
            }

            public SyntaxStyleParameters TargetStyle
            {
                get { return _targetStile; }
                set { _targetStile = value; }
            }

            /// <summary>
            /// Highlighter nodes show the highlighter name and style nodes show the name of their
            /// working copy; a node with neither shows an empty string.
            /// </summary>
            public string Name
            {
                get
                {
                    if (Source != null)
                        return Source.Name;
                    else if (TargetStyle != null)
                        return TargetStyle.Name;
                    else
                        return string.Empty;
                }
            }

            /// <summary>
            /// Accepts a column object, a column index or a column name; any other kind of
            /// identifier yields null.
            /// </summary>
            private TreeListColumn GetColumn(object columnIdentifier)
            {
                if (columnIdentifier is TreeListColumn)
                    return (TreeListColumn)columnIdentifier;
                else if (columnIdentifier is int)
                    return this.TreeList.Columns[(int)columnIdentifier];
                else if (columnIdentifier is string)
                    return this.TreeList.Columns[(string)columnIdentifier];
                else
                    return null;
            }

            /// <summary>
            /// Supplies the cell text for this unbound tree: only the column whose FieldName is
            /// "Name" gets a value, and any other or unresolved column shows an empty string.
            /// </summary>
            public override object GetValue(object columnIdentifier)
            {
                TreeListColumn column = GetColumn(columnIdentifier);

                if (column == null)
                    return string.Empty;

                if (column.FieldName == "Name")
                    return Name;

                return string.Empty;
            }

            private SyntaxHighlighterParameters _sourceSyntax;
            private SyntaxStyleParameters _sourceStile;
            private SyntaxStyleParameters _targetStile;
        }

        public void Initialize(List<SyntaxHighlighterParameters> syntaxParameters)
        {
            // The old nodes are dropped before the batch update, so calling Initialize again
            // replaces the tree instead of adding to it.
            treeSyntax.ClearNodes();
            treeSyntax.BeginUpdate();

            try
            {
                treeSyntax.BeginUnboundLoad();
                try
                {
                    foreach (SyntaxHighlighterParameters syntaxParameter in syntaxParameters)
                    {
                        // This cast works only because OnCreateCustomNode makes every new node a
                        // TreeListNodeSyntax.
                        TreeListNodeSyntax nodeSyntax = (TreeListNodeSyntax)treeSyntax.AppendNode(null, null);
                        nodeSyntax.Source = syntaxParameter;
                        foreach (SyntaxStyleParameters styleParameter in syntaxParameter.Styles)
                        {
                            TreeListNodeSyntax nodeStyle = (TreeListNodeSyntax)treeSyntax.AppendNode(null, nodeSyntax);
                            // All edits go to this clone; the original style changes only when
                            // OnEditNodeStyles runs after OK.
                            SyntaxStyleParameters syntaxStyleParameters = (SyntaxStyleParameters)styleParameter.Clone();
                            nodeStyle.SourceStyle  = styleParameter;
                            nodeStyle.TargetStyle = syntaxStyleParameters;
                        }
                    }
                }
                finally
                {
                    treeSyntax.EndUnboundLoad();
                }
            }
            finally
            {
                treeSyntax.EndUpdate();
            }
        }

        private void OnCreateCustomNode(object sender, CreateCustomNodeEventArgs e)
        {
            e.Node = new TreeListNodeSyntax((int)e.NodeID, e.Owner);
        }

        /// <summary>
        /// Recurses through the whole tree. Highlighter nodes have no style pair and are skipped,
        /// but their children are still visited; a node of any other type stops the descent below
        /// it.
        /// </summary>
        private void OnEditNodeStyles(TreeListNodes nodes)
        {
            foreach (TreeListNode node in nodes)
            {
                TreeListNodeSyntax treeListNodeSyntax = node as TreeListNodeSyntax;
                if (treeListNodeSyntax != null)
                {
                    if (treeListNodeSyntax.TargetStyle != null && treeListNodeSyntax.SourceStyle != null)
                        treeListNodeSyntax.SourceStyle.Assign(treeListNodeSyntax.TargetStyle);

                    OnEditNodeStyles(node.Nodes);
                }
            }
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // btnOK sets DialogResult to OK, so closing with Cancel or the title bar skips the
            // copy and keeps the originals as they were.
            if (DialogResult != DialogResult.OK)
                return;

            OnEditNodeStyles(treeSyntax.Nodes);
        }

        private void OnFocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            TreeListNodeSyntax node = e.Node as TreeListNodeSyntax;

            if (node == null)
            {
                propStyle.SelectedObject = null;
                return;
            }

            // Highlighter nodes hold no style, so both the grid and the preview are cleared.
            if (node.TargetStyle == null)
            {
                propStyle.SelectedObject = null;
                ShowSyntaxStyle(null);
                return;
            }

            propStyle.SelectedObject = node.TargetStyle;
            ShowSyntaxStyle(node.TargetStyle);
        }

        private void OnPropertyValueChanged(object sender, PropertyGridEx.PropertyValueChangedEventArgs e)
        {
            // The grid edits the clone in place, so redrawing from its selected object shows the
            // new value.
            ShowSyntaxStyle(propStyle.SelectedObject as SyntaxStyleParameters);
        }

        private void ShowSyntaxStyle(SyntaxStyleParameters style)
        {
            if (style == null)
            {
                memoSample.Text = string.Empty;
                return;
            }

            memoSample.Text = "The quick brown fox jumps over the lazy dog";
            memoSample.BackColor = style.BackColor;
            memoSample.ForeColor = style.ForeColor;

            FontStyle f;

            f = FontStyle.Regular;
            if (style.Bold)
                f |= FontStyle.Bold;
            if (style.Italic)
                f |= FontStyle.Italic;
            if (style.Underline)
                f |= FontStyle.Underline;

            // Builds a new font from the current one with the combined flags, keeping its family
            // and size; for example, Bold and Underline set on a Regular base give Bold |
            // Underline.
            memoSample.Font = new System.Drawing.Font(memoSample.Font, f);
        }
    }
}
