/*
 * Shows the open solution and its projects in three PathTree views: a solution tree of directory
 * group nodes and projects, a projects tree of the focused project's files, and a details tree
 * built the same way. Opening a solution first closes the current one. Closing saves the shown
 * project, empties the trees and drops cached data sets for every project and file ID. It then
 * fills the solution tree and, when the focused node holds a Project, the projects tree.
 * Project.Current is kept in step with the projects tree. File nodes take their icons from
 * template images, and popup items are enabled by whether a solution exists and a project is
 * focused.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DordaTro.Common;
using DordaTro.Dialogs;
using DordaTro.Plugins.Base;
using DevExpress.Utils;
using Contracts;

namespace DordaTro.SqlPythia.Editors.Shared.DockControls
{
    public partial class SolutionExplorer : XtraUserControl, INodeImageProvider
    {
        private const int DefaultLevel = 2;
        /// <summary>
        /// Maps an item template name to its position in imageList; filled by LoadTemplateImages,
        /// and a later template with the same name replaces the stored index.
        /// </summary>
        private readonly Dictionary<string, int> imageIndexByName = new Dictionary<string, int>();

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar mainBar;
        private DevExpress.XtraBars.BarDockControl topDock;
        private DevExpress.XtraBars.BarDockControl bottomDock;
        private DevExpress.XtraBars.BarDockControl leftDock;
        private DevExpress.XtraBars.BarDockControl rightDock;
        private DevExpress.XtraEditors.SplitContainerControl splitContainer;
        private DordaTro.Dialogs.PathTree treeSolution;
        private DevExpress.Utils.ImageCollection imageList;
        private DevExpress.XtraBars.PopupMenu popupMenuSolution;
        private DevExpress.XtraBars.BarButtonItem popupProjectAdd;
        private DevExpress.XtraBars.BarButtonItem popupProjectEdit;
        private DevExpress.XtraBars.BarButtonItem popupProjectDelete;
        private DevExpress.XtraBars.PopupMenu popupMenuProject;
        private DevExpress.XtraBars.BarButtonItem popupItemAdd;
        private DevExpress.XtraBars.BarButtonItem popupItemDelete;
        private DevExpress.XtraBars.StandaloneBarDockControl barDockProject;
        private DevExpress.XtraBars.Bar toolBar;
        private DevExpress.XtraBars.BarButtonItem btnSolutionAdd;
        private DevExpress.XtraBars.BarButtonItem btnSolutionEdit;
        private DevExpress.XtraBars.BarButtonItem btnSolutionRemove;
        private DevExpress.XtraBars.BarButtonItem btnProjectAdd;
        private DevExpress.XtraBars.BarButtonItem btnProjectEdit;
        private DevExpress.XtraBars.BarButtonItem btnProjectRemove;
        private DevExpress.XtraBars.BarButtonItem popupItemEdit;
        private DevExpress.XtraBars.BarButtonItem popupItemExclude;
        private DevExpress.XtraBars.BarButtonItem btnProjectExclude;
        private DevExpress.XtraBars.BarButtonItem btnProjectTasks;
        private DevExpress.XtraBars.BarButtonItem popupItemRename;
        private DevExpress.XtraBars.BarButtonItem btnProjectAddFolder;
        private DevExpress.XtraBars.BarButtonItem btnProjectRemoveFolder;
        private DevExpress.XtraBars.BarButtonItem btnSolutionFolderAdd;
        private DevExpress.XtraBars.BarButtonItem btnSolutionFolderRemove;
        private DevExpress.XtraBars.BarButtonItem popupProjectRename;
        private DevExpress.XtraBars.BarButtonItem popupProjectOpenInExplorer;
        private DevExpress.XtraTab.XtraTabControl tabProjects;
        private DevExpress.XtraTab.XtraTabPage pageSolutionProject;
        private DordaTro.Dialogs.PathTree treeProject;
        private DevExpress.XtraTab.XtraTabPage pageDetailsProject;
        private DordaTro.Dialogs.PathTree treeDetails;

        /// <summary>
        /// Always closes first so the trees never mix nodes from two solutions; passing null
        /// therefore just leaves everything empty.
        /// </summary>
        public void OpenSolution(Solution solution)
        {
            Project activeProject;

            this.CloseSolution();

            if (null == solution)
            {
                return;
            }

            // BeginUpdate and EndUpdate sit in try/finally so the tree is re-enabled even if
            // reading Directories or Projects throws.
            this.treeSolution.BeginUpdate();
            try
            {
                // Directory group nodes are created before projects, so a directory with no
                // projects still appears.
                foreach (SolutionDirectory directory in solution.Directories)
                {
                    this.treeSolution.GetGroupNode(directory.Name, true);
                }
                foreach (Project project in solution.Projects)
                {
                    this.treeSolution.AddObject(project, project.Name);
                }
            }
            finally
            {
                this.treeSolution.EndUpdate();
            }
            // Layout and repaint are requested only after EndUpdate, once all nodes exist.
            this.treeSolution.LayoutChanged();

            this.treeSolution.Invalidate();
            // The projects tree is filled only when the focused node's object is a Project; with
            // no focus or a group node focused it stays empty, as CloseSolution left it.
            if ((activeProject = this.treeSolution.GetNodeObject(this.treeSolution.FocusedNode) as Project) != null)
            {
                PopulateProjects(activeProject);
            }
            UpdateToolbarState();
        }

        /// <summary>
        /// The order matters: focus is dropped, the shown project is saved and its tree emptied,
        /// the solution tree is cleared, then cached data sets are removed.
        /// </summary>
        public void CloseSolution()
        {
            using (new WaitCursor())
            {
                this.treeSolution.SetFocusedNode(null);
                this.ClearProjects();
                this.treeSolution.ClearData();
                RemoveSolutionDataSets();
            }
        }

        #region PRIVATE METHODS

        /// <summary>
        /// Collects the ID of every project and each of its files and removes them in one call; for
        /// example, two projects with three and one files give six IDs. It reads Solution.Current
        /// rather than any solution being opened, and does nothing when there is none.
        /// </summary>
        private static void RemoveSolutionDataSets()
        {
            Solution solution = Solution.Current;
            if (null == solution)
            {
                return;
            }
            List<Guid> lst = new List<Guid>();
            foreach (Project prj in solution.Projects)
            {
                lst.Add(prj.ID);
                foreach (ProjectFile f in prj.Files)
                {
                    lst.Add(f.ID);
                }
            }
            GetMainCache().RemoveDataSets(lst);
        }

        /// <summary>
        /// Rebuilds every tree from Solution.Current.
        /// </summary>
        private void ReloadSolution(object sender, EventArgs e)
        {
            this.CloseSolution();
            this.OpenSolution(Plugins.Base.Solution.Current);
        }

        /// <summary>
        /// The sender is compared by reference with the current and current-details projects; a
        /// sender matching neither is ignored, and one matching both only refreshes the projects
        /// tree.
        /// </summary>
        private void OnProjectChanged(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            if (sender == Project.Current)
            {
                // ClearProjects saves the project and sets Project.Current to null, but the sender
                // still holds the reference, and PopulateProjects assigns it back.
                this.ClearProjects();
                this.PopulateProjects(sender as Project);
            }
            else if (sender == Project.CurrentDetails)
            {
                this.ClearDetails();
                this.PopulateDetails(sender as Project);
            }
        }

        private void OnDetailsChanged(object sender, EventArgs e)
        {
            // The details tree is always cleared, saving its selected project, and refilled only
            // when a details project exists.
            this.ClearDetails();
            if (Project.CurrentDetails != null)
            {
                this.PopulateDetails(Project.CurrentDetails);
            }
        }

        #region PROJECT
        /// <summary>
        /// Clears without saving; callers that must keep edits, such as OnProjectChanged and
        /// CloseSolution, call ClearProjects first.
        /// </summary>
        private void PopulateProjects(Project project)
        {
            this.SaveAndClearProjects(false);
            if (project == null)
            {
                return;
            }
            // Initialize runs before Directories and Files are read.
            project.Initialize();
            // Clearing above has just set Project.Current to null, so it must be assigned after
            // that. It takes the project passed in, which is the one shown in the projects tree.
            Project.Current = project;
            this.treeProject.BeginUpdate();
            try
            {
                // Directories become group nodes before files are added, so empty directories
                // still show.
                foreach (ProjectDirectory directory in project.Directories)
                {
                    this.treeProject.GetGroupNode(directory.Name, true);
                }
                foreach (ProjectFile file in project.Files)
                {
                    ObjectPathNode node = this.treeProject.AddObject(file, file.Name);
                    // Each file node's icon is looked up by its template name.
                    node.ImageIndex = this.GetImageIndex(file.TemplateName);
                }
            }
            finally
            {
                this.treeProject.EndUpdate();
            }
        }

        private void ClearProjects()
        {
            this.SaveAndClearProjects(true);
        }
        /// <summary>
        /// Focus is cleared before the selected project is read. The save flag only decides whether
        /// it is written to disk before the tree is emptied, while Project.Current is reset to null
        /// in both cases.
        /// </summary>
        private void SaveAndClearProjects(bool save)
        {
            this.treeProject.SetFocusedNode(null);
            Project project = this.SelectedProject;
            if ((null != project) && save)
            {
                project.SaveToFile();
            }
            this.treeProject.ClearData();
            Project.Current = null;
        }
        #endregion

        #region PROJECTS DETAILS
        /// <summary>
        /// Builds the details tree the same way as the projects tree, but leaves Project.Current
        /// and Project.CurrentDetails untouched.
        /// </summary>
        private void PopulateDetails(Project project)
        {
            this.SaveAndClearDetails(false);
            if (project == null)
            {
                return;
            }
            project.Initialize();
            this.treeDetails.BeginUpdate();
            try
            {
                foreach (ProjectDirectory directory in project.Directories)
                {
                    this.treeDetails.GetGroupNode(directory.Name, true);
                }
                foreach (ProjectFile file in project.Files)
                {
                    ObjectPathNode node = this.treeDetails.AddObject(file, file.Name);
                    node.ImageIndex = this.GetImageIndex(file.TemplateName);
                }
            }
            finally
            {
                this.treeDetails.EndUpdate();
            }
        }
        private void ClearDetails()
        {
            this.SaveAndClearDetails(true);
        }
        /// <summary>
        /// Same as SaveAndClearProjects for the details tree, without resetting any current-project
        /// value.
        /// </summary>
        private void SaveAndClearDetails(bool save)
        {
            this.treeDetails.SetFocusedNode(null);
            Project project = this.SelectedDetailsProject;
            if ((null != project) && save)
            {
                project.SaveToFile();
            }
            this.treeDetails.ClearData();
        }
        #endregion

        private void LoadTemplateImages()
        {
            // Templates are listed with a null DataSet.
            IList<ItemTemplate> templates = ItemTemplate.ListTemplates((DataSet)null);

            foreach (ItemTemplate template in templates)
            {
                // Unnamed templates are skipped, since their name would be the lookup key.
                if (String.IsNullOrEmpty(template.Name))
                    continue;

                // A template whose image is null, or whose image read or add throws, gets no
                // entry; the exception is swallowed so the remaining templates still load.
                try
                {
                    Image image = template.Image16;
                    if (image == null) continue;
                    int index = this.imageList.Images.Add(image);
                    // On a duplicate name the earlier image stays in imageList, but only the
                    // newest index is reachable by name.
                    this.imageIndexByName[template.Name] = index;
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion

        /// <summary>
        /// Only a right click opens the solution popup, placed at the cursor's current screen
        /// position.
        /// </summary>
        private void OnTreeMouseUp3(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.popupMenuSolution.ShowPopup(Control.MousePosition);
            }
        }

        /// <summary>
        /// Adding and renaming need only an open solution. Editing, deleting and opening in
        /// Explorer also need a Project focused, so a focused group node disables them. The event
        /// is never cancelled, so the menu still opens.
        /// </summary>
        private void UpdateItemStates(object sender, CancelEventArgs e)
        {
            object focused = this.treeSolution.FocusedObject;
            Project project = focused as Project;
            bool hasSolution = Solution.Current != null;
            bool hasProject = project != null;

            this.popupProjectAdd.Enabled = hasSolution;
            this.popupProjectEdit.Enabled = hasSolution && hasProject;
            this.popupProjectDelete.Enabled = hasSolution && hasProject;
            this.popupProjectRename.Enabled = hasSolution;
            this.popupProjectOpenInExplorer.Enabled = hasSolution && hasProject;
        }
    }
}
