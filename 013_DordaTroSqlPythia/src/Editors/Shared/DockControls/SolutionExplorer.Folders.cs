/*
 * Handles the Solution Explorer's folder commands for the project trees and the solution tree,
 * along with expand/collapse, opening a file and refreshing the toolbar. The add handlers keep
 * prompting for a name until it is valid and not already taken, then create the group node, record
 * a directory entry, repaint the tree and save the owning project or solution. The remove handlers
 * ask for confirmation, remove the files or projects under the folder from the model, then remove
 * the tree node and the matching directory entries before saving. Project commands act on the
 * details tree or the project tree, depending on which tab page is selected, and focus or tab
 * changes refresh the toolbar.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Contracts;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DordaTro.Common;
using DordaTro.Dialogs;
using DordaTro.Dialogs.InfoBoxDialogs;
using DordaTro.Plugins.Base;

namespace DordaTro.SqlPythia.Editors.Shared.DockControls
{
    public partial class SolutionExplorer : XtraUserControl, INodeImageProvider
    {
        #region Private members

        private void OnCollapseTreeItemClick(object sender, ItemClickEventArgs e)
        {
            CollapseTree();
        }
        private void OnExpandAllClick(object sender, ItemClickEventArgs e)
        {
            // Passing true expands every node and false collapses every node; the two handlers
            // below differ only in this flag.
            SetNodesExpanded(true);
        }
        private void OnCollapseAllClick(object sender, ItemClickEventArgs e)
        {
            SetNodesExpanded(false);
        }
        private void OnTasksItemClick(object sender, ItemClickEventArgs e)
        {
            EditSelectedTemplate();
        }
        private void AddProjectFolder(object sender, ItemClickEventArgs e)
        {
            // The selected tab decides both the tree and the project: the details page uses the
            // project returned by GetCurrentProjectDetails, otherwise SelectedProject is used.
            bool isDetails = (tabProjects.SelectedTabPage == pageDetailsProject);
            PathTree tree = isDetails ? treeDetails : treeProject;
            Project project = isDetails ? (Project)GetCurrentProjectDetails() : SelectedProject;
            if (project == null)
            {
                InfoBox.Show(this, Solution.ProgramName, "Project is not selected.", "Please select project to add new folder to.",
                             InfoBoxIcon.Warning, InfoBoxButtons.OK);
                return;
            }
            // The loop asks again after an invalid or duplicate name, and leaves only on cancel,
            // on a failure to create the directory, or after the folder is added.
            while (true)
            {
                string folderName = string.Empty;
                // The dialog's result comes back as an int, so any button other than OK, including
                // closing the dialog, ends the command with nothing changed.
                if (InfoBox.InputQuery(this, Solution.ProgramName, "Folder name:", "Please enter folder name",
                                       InfoBoxIcon.Question, InfoBoxButtons.OKCancel, null, 1, 2, ref folderName) != (int)DialogResult.OK)
                {
                    return;
                }
                if (!Utils.IsFileNameValid(folderName))
                {
                    InfoBox.Show(this, Solution.ProgramName, "Folder name is invalid.", "Please choose another folder name.",
                                 InfoBoxIcon.Exclamation, InfoBoxButtons.OK);
                    continue;
                }
                // The new folder goes under the focused group node, or at the root if the focus is
                // not on a group. For example, with "Scripts" focused and the name "Views",
                // Path.Combine gives "Scripts" and "Views" joined by the platform's directory
                // separator.
                GroupPathNode parentNode = tree.FocusedPathNode as GroupPathNode;
                string folderPath = parentNode != null ? Path.Combine(parentNode.Path, folderName) : folderName;
                // With false, GetGroupNode only looks for an existing node, which serves as the
                // duplicate check. The call with true further down creates the node.
                GroupPathNode folderNode = tree.GetGroupNode(folderPath, false);
                if (folderNode != null)
                {
                    InfoBox.Show(this, Solution.ProgramName, "Folder already exist.",
                                 string.Format("Folder \"{0}\" already exist. Please select another name.", folderPath),
                                 InfoBoxIcon.Exclamation, InfoBoxButtons.OK);
                    continue;
                }
                // Only the project tree creates a real directory under project.Directory, and
                // ForceDirectories is given the full nested path. The details tab records the
                // folder only in the tree and the model.
                if (!isDetails)
                {
                    try
                    {
                        Utils.ForceDirectories(Path.Combine(project.Directory, folderPath));
                    }
                    catch (Exception ex)
                    {
                        // The handler returns here before touching the tree or the model, so a
                        // folder that cannot be created on disk leaves no trace in the project.
                        InfoBox.Show(this, Solution.ProgramName, "Cannot create new folder", ex.Message,
                                     InfoBoxIcon.Warning, InfoBoxButtons.OK);
                        return;
                    }
                }
                // The steps run in this order: create the node, record the directory, refresh the
                // layout and repaint, and save last, so the saved file holds the new directory
                // entry.
                tree.GetGroupNode(folderPath, true);
                project.Directories.Add(new ProjectDirectory(folderPath));
                tree.LayoutChanged();
                tree.Invalidate();
                project.SaveToFile();
                return;
            }
        }
        private void RemoveProjectFolder(object sender, ItemClickEventArgs e)
        {
            bool isDetails = (tabProjects.SelectedTabPage == pageDetailsProject);
            PathTree tree = isDetails ? treeDetails : treeProject;
            Project project = isDetails ? (Project)GetCurrentProjectDetails() : SelectedProject;
            if (project == null)
            {
                // The message text is the same as in AddProjectFolder, even though this handler
                // removes a folder.
                InfoBox.Show(this, Solution.ProgramName, "Project is not selected.", "Please select project to add new folder to.",
                             InfoBoxIcon.Warning, InfoBoxButtons.OK);
                return;
            }
            GroupPathNode groupNode = tree.FocusedPathNode as GroupPathNode;
            if (groupNode == null)
            {
                InfoBox.Show(this, Solution.ProgramName, "Group is not selected.", "Please select group node.",
                             InfoBoxIcon.Warning, InfoBoxButtons.OK);
                return;
            }
            if (InfoBox.Show(this, Solution.ProgramName, "Do you want to remove selected folder?",
                             string.Format("Please confirm remove folder \"{0}\".", groupNode.Path),
                             InfoBoxIcon.Question, InfoBoxButtons.YesNo) != (int)DialogResult.Yes)
            {
                return;
            }
            // ListObjectNodes fills objectNodes with the object nodes found under groupNode, and
            // their files are then taken out of the project.
            List<ObjectPathNode> objectNodes = new List<ObjectPathNode>();
            tree.ListObjectNodes(groupNode, objectNodes);
            foreach (ObjectPathNode objectNode in objectNodes)
            {
                ProjectFile file = objectNode.Object as ProjectFile;
                // Nodes whose object is not a ProjectFile, and files the project no longer holds,
                // are skipped.
                if (file != null && project.Files.Contains(file))
                {
                    project.Files.Remove(file);
                }
            }
            tree.Nodes.Remove(groupNode.TreeNode);
            // Adding the separator to the prefix means nested entries such as "Scripts" plus
            // separator plus "Views" match, while a sibling named "Scripts2" does not. The
            // folder's own entry is handled by the exact comparison below.
            string prefix = string.Concat(groupNode.Path, Parameters.DefaultSeparator);
            // The loop works on a copy so that entries can be removed from project.Directories
            // while it runs.
            List<ProjectDirectory> directories = new List<ProjectDirectory>();
            directories.AddRange(project.Directories);
            foreach (ProjectDirectory directory in directories)
            {
                if (string.IsNullOrEmpty(directory.Name))
                {
                    continue;
                }
                // StartsWith here compares case-sensitively with the current culture, while the
                // exact match below ignores case.
                if (directory.Name.StartsWith(prefix))
                {
                    project.Directories.Remove(directory);
                }
                if (string.Compare(directory.Name, groupNode.Path, true) == 0)
                {
                    project.Directories.Remove(directory);
                }
            }
            // The project is saved before the tree is repainted, and both happen after the node
            // and the directory entries are gone.
            project.SaveToFile();
            tree.LayoutChanged();
            tree.Invalidate();
        }
        private void AddSolutionFolder(object sender, ItemClickEventArgs e)
        {
            // Adding a solution folder follows the same steps as adding a project folder, but
            // against treeSolution and Solution.Current, and it never creates a directory on disk.
            Solution solution = Solution.Current;
            if (solution == null)
            {
                InfoBox.Show(this, Solution.ProgramName, "Solution is not opened.", "Please open solution to add new folder to.",
                             InfoBoxIcon.Warning, InfoBoxButtons.OK);
                return;
            }
            while (true)
            {
                string folderName = string.Empty;
                if (InfoBox.InputQuery(this, Solution.ProgramName, "Folder name:", "Please enter folder name",
                                       InfoBoxIcon.Question, InfoBoxButtons.OKCancel, null, 1, 2, ref folderName) != (int)DialogResult.OK)
                {
                    return;
                }
                if (!Utils.IsFileNameValid(folderName))
                {
                    InfoBox.Show(this, Solution.ProgramName, "Folder name is invalid.", "Please choose another folder name.",
                                 InfoBoxIcon.Exclamation, InfoBoxButtons.OK);
                    continue;
                }
                GroupPathNode parentNode = treeSolution.FocusedPathNode as GroupPathNode;
                string folderPath = parentNode != null ? Path.Combine(parentNode.Path, folderName) : folderName;
                GroupPathNode folderNode = treeSolution.GetGroupNode(folderPath, false);
                if (folderNode != null)
                {
                    InfoBox.Show(this, Solution.ProgramName, "Folder already exist.",
                                 string.Format("Folder \"{0}\" already exist. Please select another name.", folderPath),
                                 InfoBoxIcon.Exclamation, InfoBoxButtons.OK);
                    continue;
                }
                // The node is created first, then the SolutionDirectory entry is added, the tree
                // is refreshed, and the solution file is saved last.
                treeSolution.GetGroupNode(folderPath, true);
                solution.Directories.Add(new SolutionDirectory(folderPath));
                treeSolution.LayoutChanged();
                treeSolution.Invalidate();
                solution.SaveToFile();
                return;
            }
        }
        private void RemoveSolutionFolder(object sender, ItemClickEventArgs e)
        {
            Solution solution = Solution.Current;
            if (solution == null)
            {
                InfoBox.Show(this, Solution.ProgramName, "Solution is not opened.", "Please open solution to add new folder to.",
                             InfoBoxIcon.Warning, InfoBoxButtons.OK);
                return;
            }
            GroupPathNode groupNode = treeSolution.FocusedPathNode as GroupPathNode;
            if (groupNode == null)
            {
                InfoBox.Show(this, Solution.ProgramName, "Group is not selected.", "Please select group node.",
                             InfoBoxIcon.Warning, InfoBoxButtons.OK);
                return;
            }
            if (InfoBox.Show(this, Solution.ProgramName, "Do you want to remove selected folder?",
                             string.Format("Please confirm remove folder \"{0}\".", groupNode.Path),
                             InfoBoxIcon.Question, InfoBoxButtons.YesNo) != (int)DialogResult.Yes)
            {
                return;
            }
            List<ObjectPathNode> objectNodes = new List<ObjectPathNode>();
            treeSolution.ListObjectNodes(groupNode, objectNodes);
            foreach (ObjectPathNode objectNode in objectNodes)
            {
                // Only Project objects that the solution still holds are removed, so projects
                // nested under the folder leave the solution along with it.
                Project project = objectNode.Object as Project;
                if (project != null && solution.Projects.Contains(project))
                {
                    solution.Projects.Remove(project);
                }
            }
            treeSolution.Nodes.Remove(groupNode.TreeNode);
            // This works like the project case: entries under the folder match by prefix plus
            // separator, and the folder's own entry matches by a comparison that ignores case.
            string prefix = string.Concat(groupNode.Path, Parameters.DefaultSeparator);
            // The copy allows solution.Directories to shrink while the loop runs.
            List<SolutionDirectory> directories = new List<SolutionDirectory>();
            directories.AddRange(solution.Directories);
            foreach (SolutionDirectory directory in directories)
            {
                if (string.IsNullOrEmpty(directory.Name))
                {
                    continue;
                }
                // Here else-if is used, because a name that starts with the prefix is longer than
                // the folder path and cannot also equal it.
                if (directory.Name.StartsWith(prefix))
                {
                    solution.Directories.Remove(directory);
                }
                else if (string.Compare(directory.Name, groupNode.Path, true) == 0)
                {
                    solution.Directories.Remove(directory);
                }
            }
            solution.SaveToFile();
            treeSolution.LayoutChanged();
            treeSolution.Invalidate();
        }
        private void OpenSelectedFile(object sender, EventArgs e)
        {
            // Nothing opens unless the focused object in the details tree is a ProjectFile, so
            // group nodes and other objects are ignored.
            ProjectFile file = treeDetails.FocusedObject as ProjectFile;
            if (file == null)
            {
                return;
            }
            OpenProjectFile(file);
        }
        private void OnFocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            UpdateToolbarState();
        }
        private void OnDetailsTreeMouseUp(object sender, MouseEventArgs e)
        {
            // Only the right button opens the project popup menu. Control.MousePosition gives the
            // cursor in screen coordinates, so the menu appears under the pointer.
            if (e.Button == MouseButtons.Right)
            {
                popupMenuProject.ShowPopup(Control.MousePosition);
            }
        }
        private void OnTabPageChanged(object sender, TabPageChangedEventArgs e)
        {
            UpdateToolbarState();
        }

        #endregion

        #region Protected members

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not from a
            // finalizer, before the base control cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Public members

        /// <summary>
        /// This public entry lets other code refresh the toolbar, for example when the active
        /// editor changes, without reaching the private handlers.
        /// </summary>
        public void UpdateActiveEditor()
        {
            UpdateToolbarState();
        }

        #endregion
    }
}
