/*
 * Handles project and file commands for the solution explorer, working on the object focused in
 * `treeSolution`, `treeProject` or `treeDetails`. Toolbar and popup-menu handlers call private
 * methods that check there is a selection. They then keep the tree and the static
 * `Solution.Current`, `Project.Current` or `Project.CurrentDetails` state in step, and save the
 * project or solution file afterwards. `OnPopupOpening` enables popup items from the same focus
 * state. `AddFile` chooses a tree by the selected tab, gets a data set from the cache or by
 * loading the schema, and runs a template dialog. It then registers the new file and creates it on
 * disk, undoing the registration if that step throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Contracts;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DordaTro.Common;
using DordaTro.Dialogs;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;
using DordaTro.SqlPythia.Editors.Shared.Solutions;

namespace DordaTro.SqlPythia.Editors.Shared.DockControls
{
    /// <summary>
    /// Solution exlorer
    /// </summary>
    public partial class SolutionExplorer : XtraUserControl, INodeImageProvider
    {
        #region AddProject
        /// <summary>
        /// Needs an open solution. The new project must pass two checks: no tree object may already
        /// have its name, and its directory must not exist yet. Only then is it added to the tree
        /// and are the project and solution files saved, in that order.
        /// </summary>
        private void AddProject()
        {
            if (Solution.Current == null)
            {
                InfoBox.Show((IWin32Window)this, Solution.ProgramName, "Solution is not open", "Please open solution.", DordaTro.Dialogs.InfoBoxDialogs.InfoBoxIcon.Warning, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxButtons.OK);
                return;
            }

            var path = string.Empty;
            var groupNode = treeSolution.FocusedPathNode as GroupPathNode;
            if (groupNode != null)
            {
                // The focused group's path plus a trailing backslash becomes the path handed to
                // the editor. For example, a group at "Reports" gives "Reports\". With no group
                // focused the path stays empty.
                path = groupNode.Path + @"\";
            }

            var project = new Project();
            if (SolutionProjectEditor.EditSolutionProject(this, project, path))
            {
                // Compares only `project.Name` against objects already in `treeSolution`. On a
                // match the method returns before the project touches the solution.
                if (treeSolution.FindObject(project.Name) != null)
                {
                    InfoBox.Show((IWin32Window)this, Program.Name, "Project with this name already exists.", "Please select another name for new project.", DordaTro.Dialogs.InfoBoxDialogs.InfoBoxIcon.Warning, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxButtons.OK);
                    return;
                }

                // The project is added to the solution before its `Directory` is read. The
                // `Remove` below takes it out again, so a rejected project leaves the solution's
                // list as it was.
                Solution.Current.Projects.Add(project);

                var projectDirectory = project.Directory;
                if (Directory.Exists(projectDirectory))
                {
                    Solution.Current.Projects.Remove(project);
                    InfoBox.Show((IWin32Window)this, Program.Name, "Directory for project already exists.", "Please select another name for new project.", DordaTro.Dialogs.InfoBoxDialogs.InfoBoxIcon.Warning, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxButtons.OK);
                    return;
                }

                // The tree entry is added before anything is saved. A project is therefore visible
                // once both checks have passed.
                treeSolution.AddObject(project, project.Name);
                project.SaveToFile();

                Solution.Current.SaveToFile();
            }
        }
        #endregion // AddProject

        #region EditProject
        /// <summary>
        /// Edits the focused project in place. The tree path is refreshed only if the name changed,
        /// and only the project file is saved here, not the solution file.
        /// </summary>
        private void EditProject()
        {
            var project = treeSolution.FocusedObject as Project;
            if (project == null)
            {
                InfoBox.Show((IWin32Window)this, Program.Name, "Project is not selected.", "Please select project to edit.", DordaTro.Dialogs.InfoBoxDialogs.InfoBoxIcon.Warning, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxButtons.OK);
                return;
            }

            string oldName = project.Name;
            if (SolutionProjectEditor.EditSolutionProject(this, project))
            {
                if (project.Name != oldName)
                {
                    treeSolution.UpdateObjectPath(project, project.Name);
                }

                project.SaveToFile();
            }
        }
        #endregion // EditProject

        #region RenameItem
        /// <summary>
        /// Renames the focused tree node after checking its siblings for a name clash.
        /// </summary>
        void RenameItem()
        {
            var node = this.treeSolution.FocusedNode as PathTreeNode;
            if (node == null)
            {
                InfoBox.Show((IWin32Window)this, Program.Name, "Item is not selected.", "Please select item to delete.", DordaTro.Dialogs.InfoBoxDialogs.InfoBoxIcon.Warning, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxButtons.OK);
                return;
            }

            string name = node.Value;
            // Re-prompts only while `InputQuery` returns 1, but every pass ends in a return on a
            // clash or a break after renaming. So the body runs at most once and Cancel skips it.
            while (InfoBox.InputQuery((IWin32Window)this, DordaTro.Plugins.Base.Solution.ProgramName, "New name:", "Please enter new item name.", DordaTro.Dialogs.InfoBoxDialogs.InfoBoxIcon.Information, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxButtons.OKCancel, null, 1, 2, ref name) == 1)
            {
                // Siblings are the parent's children, or the tree's root nodes when the node has
                // no parent.
                var collection = node.ParentNode == null ? node.TreeList.Nodes : node.ParentNode.Nodes;
                foreach (TreeListNode siblingNode in collection)
                {
                    if (siblingNode is PathTreeNode)
                    {
                        var siblingPathTreeNode = (PathTreeNode)siblingNode;
                        // `string.Compare` is case-sensitive, so "Orders" and "orders" count as
                        // different names. The renamed node itself is skipped, so keeping the
                        // current name is allowed.
                        if (string.Compare(siblingPathTreeNode.Value, name) == 0 && siblingNode != node)
                        {
                            InfoBox.Show((IWin32Window)this, Solution.ProgramName, "Please select another name", string.Format("Item with name \"{0}\" already exists.", siblingPathTreeNode.Value), DordaTro.Dialogs.InfoBoxDialogs.InfoBoxIcon.Warning, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxButtons.OK);
                            return;
                        }
                    }
                }

                using (var waitCursor = new WaitCursor())
                {
                    // The new name is set and focus reassigned before saving, so the saved project
                    // and the refreshed layout both reflect it.
                    node.Value = name;
                    AssignFocusedNode(treeSolution, node);

                    // Save project file
                    if (Project.Current != null)
                    {
                        // Saves whichever project is `Project.Current`, if one is set.
                        Project.Current.SaveToFile();
                    }

                    treeSolution.LayoutChanged();

                    // Inform all open BaseFrame, that project was renamed
                    foreach (BaseFrame frame in BaseFrame.ActiveFrames)
                    {
                        // Each active `BaseFrame` is told of the change so it can refresh anything
                        // tied to the project file name.
                        frame.ProjectFileNameChanged();
                    }
                }

                break;
            }
        }
        #endregion // RenameItem
        
        #region DeleteProject
        private void DeleteProject()
        {
            // Only a `Project` as the focused object qualifies; groups and other nodes produce the
            // warning.
            var project = this.treeSolution.FocusedObject as DordaTro.Plugins.Base.Project;
            if (project == null)
            {
                InfoBox.Show((IWin32Window)this, Program.Name, "Project is not selected.", "Please select project to delete.", DordaTro.Dialogs.InfoBoxDialogs.InfoBoxIcon.Warning, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxButtons.OK);
                return;
            }

            // The tree node and the solution's project are removed. The solution file is saved only
            // when a solution is open.
            this.treeSolution.RemoveObject(project);
            // Only the tree entry and the solution's list change here; this method leaves the
            // project's directory and files on disk.
            if (DordaTro.Plugins.Base.Solution.Current != null)
            {
                DordaTro.Plugins.Base.Solution.Current.Projects.Remove(project);
                DordaTro.Plugins.Base.Solution.Current.SaveToFile();
            }
        }
        #endregion // DeleteProject

        #region OpenProjectDirectory
        /// <summary>
        /// Opens the focused project's directory with the system shell after checking that the path
        /// is set and exists.
        /// </summary>
        private void OpenProjectDirectory()
        {
            var project = this.treeSolution.FocusedObject as DordaTro.Plugins.Base.Project;
            if (project == null)
            {
                InfoBox.Show((IWin32Window)this, Program.Name, "Project is not selected.", "Please select project to delete.", DordaTro.Dialogs.InfoBoxDialogs.InfoBoxIcon.Warning, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxButtons.OK);
                return;
            }

            var path = project.Directory;
            if (string.IsNullOrEmpty(path) || !Directory.Exists(path))
            {
                InfoBox.Show((IWin32Window)this, Program.Name, "Project directory does not exist.", "Project directory does not exist.", DordaTro.Dialogs.InfoBoxDialogs.InfoBoxIcon.Warning, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxButtons.OK);
                return;
            }

            // On .NET Framework, `Process.Start` with a directory path uses the shell, which
            // normally shows the folder in the file browser.
            System.Diagnostics.Process.Start(path);
        }
        #endregion // OpenProjectDirectory

        #region Event handlers
        /// <summary>
        /// The toolbar buttons below and the popup-menu items further down route to the same
        /// methods, so both keep identical behaviour.
        /// </summary>
        private void OnAddProjectClick(object sender, ItemClickEventArgs e)
        {
            AddProject();
        }

        private void OnEditProjectClick(object sender, ItemClickEventArgs e)
        {
            EditProject();
        }

        private void OnRenameItemClick(object sender, ItemClickEventArgs e)
        {
            RenameItem();
        }

        private void OnDeleteProjectClick(object sender, ItemClickEventArgs e)
        {
            DeleteProject();
        }

        private void OnOpenDirectoryClick(object sender, ItemClickEventArgs e)
        {
            OpenProjectDirectory();
        }

        private void OnAddProjectMenuClick(object sender, ItemClickEventArgs e)
        {
            AddProject();
        }

        private void OnEditProjectMenuClick(object sender, ItemClickEventArgs e)
        {
            EditProject();
        }

        private void OnDeleteProjectMenuClick(object sender, ItemClickEventArgs e)
        {
            DeleteProject();
        }
        #endregion // Event handlers

        #region UpdateSolutionProjects
        /// <summary>
        /// Update solution projects
        /// </summary>
        public void UpdateSolutionProjects()
        {
            // Rebuilds the solution's project list from the `Project` objects in `treeSolution`,
            // so the saved order follows the tree's listing order. Does nothing when no solution
            // is open.
            if (Solution.Current == null)
                return;

            var allProjects = this.treeSolution.ListObjects<Project>();

            Solution.Current.Projects.Clear();

            foreach (var project in allProjects)
                Solution.Current.Projects.Add(project);

            Solution.Current.SaveToFile();
        }
        #endregion // UpdateSolutionProjects

        #region UpdateProject
        /// <summary>
        /// Update project name
        /// </summary>
        /// <param name="project"></param>
        public void UpdateProject(Project project)
        {
            // Rebinds the project's tree entry to its current `Name`, for when the name has been
            // changed outside `EditProject`.
            this.treeSolution.UpdateObjectPath(project, project.Name);
        }
        #endregion // UpdateProject

        #region GetProjectFiles2
        /// <summary>
        /// Returns the `ProjectFile` objects held in `treeProject`; files shown only in
        /// `treeDetails` are not included.
        /// </summary>
        private List<ProjectFile> GetProjectFiles2()
        {
            var name = treeProject.ListObjects<DordaTro.Plugins.Base.ProjectFile>();
            return name;
        }
        #endregion // GetProjectFiles2

        #region OnProjectTreeMouseUp
        void OnProjectTreeMouseUp(object sender, MouseEventArgs e)
        {
            // Only a right-button release opens the popup, placed at the cursor's screen position.
            if (e.Button == MouseButtons.Right)
            {
                this.popupMenuProject.ShowPopup(Control.MousePosition);
            }
        }
        #endregion // OnProjectTreeMouseUp

        #region ToBarItemVisibility
        BarItemVisibility ToBarItemVisibility(bool enabled)
        {
            // A disabled state hides the item entirely rather than greying it out.
            return enabled ? BarItemVisibility.Always : BarItemVisibility.Never;
        }
        #endregion // ToBarItemVisibility

        #region OnPopupOpening
        /// <summary>
        /// Sets which popup items are enabled from the current focus. The event is never cancelled,
        /// so the popup always opens.
        /// </summary>
        private void OnPopupOpening(object sender, CancelEventArgs e)
        {
            object selectedObject = treeSolution.FocusedObject;
            var selectedProject = selectedObject as DordaTro.Plugins.Base.Project;
            // The focused file is looked up in `treeDetails` when the details tab is shown,
            // otherwise in `treeProject`.
            bool isDetailsSelected = tabProjects.SelectedTabPage == pageDetailsProject;
            PathTree tree = isDetailsSelected ? treeDetails : treeProject;
            var selectedFile = tree.FocusedObject as DordaTro.Plugins.Base.BaseProjectFile;

            var solutionExists = DordaTro.Plugins.Base.Solution.Current != null;
            var projectSelected = selectedProject != null;
            var isFileSelected = selectedFile != null;
            var selectedTreeNode = tree.FocusedNode != null;

            var frame = Program.MainForm != null ? Program.MainForm.ActiveFrame : null;
            // `&&` binds tighter than `||`. Add is enabled either when a solution is open and a
            // project is focused, or when the details tab is shown and the active frame's file
            // template reports `CanBeParent`.
            this.popupItemAdd.Enabled = solutionExists && projectSelected || 
                (isDetailsSelected && frame != null && frame.ProjectFile != null && frame.ProjectFile.Template != null && frame.ProjectFile.Template.CanBeParent);

            popupItemDelete.Enabled = isFileSelected;
            // Edit needs a focused file that also has a template; Rename needs only a focused node
            // of any kind.
            popupItemEdit.Enabled = isFileSelected && selectedFile.Template != null;
            popupItemRename.Enabled = selectedTreeNode;
        }
        #endregion // OnPopupOpening

        #region ShowChildNodes
        /// <summary>
        /// Show child nodes
        /// </summary>
        public bool ShowChildNodes
        {
            // Always true, so nodes provided through this image provider show their children.
            get { return true; }
        }
        #endregion // ShowChildNodes

        #region GetImageIndex
        /// <summary>
        /// Get image index
        /// </summary>
        /// <param name="templateName"></param>
        /// <returns></returns>
        public int GetImageIndex(string templateName)
        {
            // Empty or unknown template names fall back to index 2. For example, "" returns 2, as
            // does a name missing from `imageIndexByName`.
            if (string.IsNullOrEmpty(templateName)) 
                return 2;

            if (imageIndexByName.ContainsKey(templateName)) 
                return imageIndexByName[templateName];

            return 2;
        }
        #endregion // GetImageIndex

        #region AddFile
        /// <summary>
        /// Adds a new file to a project. On the details tab it uses `treeDetails` and
        /// `Project.CurrentDetails`; otherwise it uses `treeProject` and the selected project. It
        /// returns silently when that project is null.
        /// </summary>
        private void AddFile()
        {
            bool isProjectSelected;
            PathTree tree;
            if (tabProjects.SelectedTabPage == pageDetailsProject)
            {
                tree = treeDetails;
                isProjectSelected = true;
            }
            else
            {
                tree = treeProject;
                isProjectSelected = false;
            }

            var project = isProjectSelected ? DordaTro.Plugins.Base.Project.CurrentDetails : this.SelectedProject;
            if (project == null)
            {
                return;
            }

            DataSet dataSet = null;
            var projectId = project.ID;
            {
                // The cached data set for the project ID is tried first; `LoadFrameDataSchema`
                // runs only on a cache miss. The dialog receives whatever results, possibly null.
                dataSet = (System.Data.DataSet)Program.DataCache.GetDataSet(projectId);
            }

            if (dataSet == null)
            {
                dataSet = (System.Data.DataSet)LoadFrameDataSchema(projectId);
            }

            using (var theDialog = new TemplateSelector(project, this.SelectedProjectPath, dataSet))
            {
                if (theDialog.ShowDialog(this) != DialogResult.OK)
                    return;

                // The file is built in this order: template assigned, default tasks created on it,
                // then the name chosen in the dialog applied.
                var projectFile = new DordaTro.Plugins.Base.ProjectFile();
                projectFile.AssignTemplate((DordaTro.Plugins.Base.ItemTemplate)theDialog.SelectedTemplate);

                projectFile.Template.CreateDefaultTasks();
                projectFile.Name = theDialog.SelectedName;

                ObjectPathNode node = null;
                {
                    {
                        // The file joins the project and the tree before it exists on disk, with
                        // its image taken from the template name. Its normalized directory is
                        // added to the project's directories only when non-empty and not already
                        // listed.
                        project.AddFile(projectFile);
                        node = (ObjectPathNode)tree.AddObject(projectFile, projectFile.Name);
                        tree.UpdateNodeImage(node, GetImageIndex(projectFile.TemplateName));
                        var directory = projectFile.NormalizedDirectory;
                        if (!string.IsNullOrEmpty(directory) && !project.Directories.ContainsDirectory(directory))
                            project.Directories.Add(new DordaTro.Plugins.Base.ProjectDirectory(directory));
                    }
                }

                // Focuses the new entry in whichever tree received it.
                tree.FocusedObject = projectFile;

                try
                {
                    projectFile.CreateNewFile();
                }
                catch (Exception ex)
                {
                    {
                        // If creating the file throws, the file is taken back out of
                        // `project.Files` and the tree before the message is shown. The project
                        // file is then not saved.
                        project.Files.Remove(projectFile);
                        tree.RemoveObject(projectFile);
                    }

                    InfoBox.Show((IWin32Window)this, Solution.ProgramName, "Cannot add file", ex.Message, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxIcon.Warning, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxButtons.OK);
                    return;
                }

                // Reached only after the file was created, so the saved project and the opened
                // file both include it.
                project.SaveToFile();
                OpenProjectFile(projectFile);
            }
        }
        #endregion // AddFile
    }
}
