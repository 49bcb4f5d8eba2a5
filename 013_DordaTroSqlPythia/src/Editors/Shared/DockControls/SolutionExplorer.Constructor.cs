using System;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DordaTro.Dialogs;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;
using Contracts;

namespace DordaTro.SqlPythia.Editors.Shared.DockControls
{
    public partial class SolutionExplorer : XtraUserControl, INodeImageProvider
    {
        public SolutionExplorer()
        {
            InitializeComponent();
            // File trees make ProjectFileNode records, which rename and the toolbar look for.
            treeProject.ObjectNodeType = treeDetails.ObjectNodeType = typeof(ProjectFileNode);
            LoadTemplateImages();
            Project.ProjectModified += OnProjectChanged;
            Project.CurrentDetailsProjectChanged += OnDetailsChanged;
            Solution.SolutionModified += ReloadSolution;
        }

        /// <summary>
        /// Focuses the node of the file an editor has just opened, in whichever file tree holds it.
        /// </summary>
        public void ActivateEditFile(BaseFrame frame)
        {
            BaseProjectFile file = frame == null ? null : frame.ProjectFile;
            if (file != null)
                (treeProject.FindObjectNode(file) != null ? treeProject : treeDetails).FocusedObject = file;
            UpdateToolbarState();
        }

        private PathTree ActiveFileTree
        {
            get { return tabProjects.SelectedTabPage == pageDetailsProject ? treeDetails : treeProject; }
        }

        private void CollapseTree()
        {
            ActiveFileTree.CollapseAll();
        }

        private void SetNodesExpanded(bool expanded)
        {
            if (expanded)
                ActiveFileTree.ExpandAll();
            else
                ActiveFileTree.CollapseAll();
        }

        private void ExpandSelectedNode()
        {
            TreeListNode node = ActiveFileTree.FocusedNode;
            if (node != null)
                node.Expanded = true;
        }

        /// <summary>
        /// Edit item: opens the focused file of the active tab in its editor.
        /// </summary>
        private void HandleEditClick(object sender, ItemClickEventArgs e)
        {
            if (ActiveFileTree == treeDetails)
                OpenSelectedFile(sender, e);
            else
                OnFileSelectionChanged(sender, e);
        }
    }
}
