/*
 * Handles the file actions of the solution explorer's project and details trees: renaming,
 * removing or deleting a file, editing a file's template, and opening a selected file in an
 * editor. Most actions first choose a tree and its owning project from the selected tab: the
 * details tree goes with Project.CurrentDetails, and the project tree goes with the project
 * focused in treeSolution. They then act on that tree's focused node and save the project to its
 * file. When the focused project changes, the old project's file list is copied from treeProject
 * before that tree is cleared and refilled. Toolbar buttons are enabled according to the kind of
 * node that has focus.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DordaTro.Dialogs;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;
using DordaTro.Common;
using DevExpress.XtraEditors;
using Contracts;
using InfoBoxDialogs = DordaTro.Dialogs.InfoBoxDialogs;

namespace DordaTro.SqlPythia.Editors.Shared.DockControls
{
    public partial class SolutionExplorer : DevExpress.XtraEditors.XtraUserControl, INodeImageProvider
    {
        /// <summary>
        /// Renames a file node while keeping its original extension, and rejects a name that a
        /// sibling node already uses. Only after the new name is set does it save the owning
        /// project, refresh the tree layout and notify every open frame.
        /// </summary>
        private void RenameSelectedItem()
        {
            bool details = tabProjects.SelectedTabPage == pageDetailsProject;
            PathTree pathTree = details ? treeDetails : treeProject;
            Project contextProject = details ? Project.CurrentDetails : SelectedProject;

            BasePathNode focusedNode = pathTree.FocusedPathNode;
            if (focusedNode == null)
            {
                InfoBox.Show(this, Program.Name, "Item is not selected.", "Please select item to delete.",
                    InfoBoxDialogs.InfoBoxIcon.Error, InfoBoxDialogs.InfoBoxButtons.OK);
                return;
            }

            // Group nodes and any other non-file nodes are ignored without a message.
            if (!(focusedNode is ProjectFileNode))
                return;

            BaseProjectFile focusedFile = ((ProjectFileNode)focusedNode).File;

            string oldName, newName;
            oldName = focusedFile.Name;
            newName = oldName;
            // The extension is split off so the user edits only the base name. For example,
            // "query.sql" gives the extension ".sql" and the edit text "query"; typing "report"
            // then becomes "report.sql".
            string extension = Path.GetExtension(newName);
            newName = Path.ChangeExtension(newName, null);

            int result;
            result = InfoBox.InputQuery(this, Solution.ProgramName, "New name:", "Please enter new item name (without extension).",
                InfoBoxDialogs.InfoBoxIcon.QuestionMarkBlue, InfoBoxDialogs.InfoBoxButtons.OKCancel, null,
                1, 2, ref newName);

            if (result != (int)DialogResult.OK)
                return;

            // The extension is added back only when the input and the old extension are both
            // non-empty. Empty input therefore stays empty and fails the check below, and a name
            // that had no extension gets none.
            if (!string.IsNullOrEmpty(newName) && !string.IsNullOrEmpty(extension))
                newName += extension;

            if (string.IsNullOrEmpty(newName) || !focusedFile.IsNameValid(newName))
            {
                InfoBox.Show(this, Solution.ProgramName, "Name is not valid", "Please choose another name.",
                    InfoBoxDialogs.InfoBoxIcon.Error, InfoBoxDialogs.InfoBoxButtons.OK);
                return;
            }

            TreeListNodes nodes;

            PathTreeNode files = focusedNode.TreeNode;
            // The siblings are the parent's child nodes, or the tree's root nodes when the file
            // sits at the top level.
            nodes = (files.ParentNode != null ? files.ParentNode.Nodes : files.TreeList.Nodes);

            foreach (TreeListNode node in nodes)
            {
                // The node being renamed is skipped, so keeping the same name is not reported as a
                // duplicate.
                if (node == focusedNode.TreeNode)
                    continue;

                PathTreeNode treeNode = node as PathTreeNode;
                if (treeNode == null)
                    continue;

                // string.Compare with no options is case-sensitive here, so a name that differs
                // from a sibling only in case is accepted.
                if (string.Compare(treeNode.Value, newName) != 0)
                    continue;

                InfoBox.Show(this, Solution.ProgramName, "Please select another name",
                    string.Format("Item with name \"{0}\" already exists.", treeNode.Value),
                     InfoBoxDialogs.InfoBoxIcon.Error, InfoBoxDialogs.InfoBoxButtons.OK);
                return;
            }

            try
            {
                // Assigning Value is the step that can throw. If it does, the message is shown and
                // the method returns before the project is saved or any frame is notified.
                focusedNode.TreeNode.Value = newName;
                pathTree.FocusedNode = focusedNode.TreeNode;
            }
            catch (Exception ex)
            {
                InfoBox.Show(this, Solution.ProgramName, "Cannot rename file", ex.Message,
                    InfoBoxDialogs.InfoBoxIcon.Error, InfoBoxDialogs.InfoBoxButtons.OK);
                return;
            }

            using (WaitCursor cursor = new WaitCursor())
            {
                Project project = contextProject;
                if (project != null)
                    project.SaveToFile();

                pathTree.LayoutChanged();

                // Each active frame is told about the name change so that editors with the file
                // open can update themselves.
                foreach (BaseFrame frame in BaseFrame.ActiveFrames)
                {
                    frame.ProjectFileNameChanged();
                }
            }
        }

        /// <summary>
        /// Opens the focused file's template file in a modal TasksEditor. Files with no template,
        /// or with a template that has no file, are skipped. After the dialog closes, the owning
        /// project is saved whatever the dialog result was.
        /// </summary>
        private void EditSelectedTemplate()
        {
            bool details = tabProjects.SelectedTabPage == pageDetailsProject;
            PathTree pathTree = details ? treeDetails : treeProject;
            Project contextProject = details ? Project.CurrentDetails : SelectedProject;

            BaseProjectFile focusedFile = (pathTree.FocusedObject as BaseProjectFile);
            if (focusedFile == null)
            {
                InfoBox.Show(this, Program.Name, "Item is not selected.", "Please select item to delete.",
                    InfoBoxDialogs.InfoBoxIcon.Error, InfoBoxDialogs.InfoBoxButtons.OK);
                return;
            }

            if (focusedFile.Template == null || focusedFile.Template.File == null)
                return;

            // The using block disposes the editor once ShowDialog returns.
            using (TasksEditor editor = new TasksEditor(focusedFile.Template.File))
            {
                editor.ShowDialog(this);
            }

            if (contextProject != null)
                contextProject.SaveToFile();
        }

        void HandleRenameClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RenameSelectedItem();
        }

        void HandleExpandClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExpandSelectedNode();
        }

        void HandleAddClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddFile();
        }

        void HandleProjectAddClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddFile();
        }

        /// <summary>
        /// Handles both Remove (deleteFromDisk false) and Delete (true). The order is: confirm,
        /// delete from disk, close any frame open on the file, drop the file from the project,
        /// remove it from the tree, then save the project.
        /// </summary>
        private void ShowDeleteDialog(bool deleteFromDisk)
        {
            PathTree pathTree = tabProjects.SelectedTabPage == pageDetailsProject ? treeDetails : treeProject;
            Project contextProject = pathTree == treeDetails ?
                Project.CurrentDetails : SelectedProject;

            BaseProjectFile focusedFile = (pathTree.FocusedObject as BaseProjectFile);
            if (focusedFile == null)
            {
                InfoBox.Show(this, Program.Name, "Item is not selected.", "Please select item to delete.",
                    InfoBoxDialogs.InfoBoxIcon.Error, InfoBoxDialogs.InfoBoxButtons.OK);
                return;
            }

            if (InfoBox.Show(this, Program.Name, string.Format("Do you want to delete item \"{0}\"", focusedFile.Name),
                "Please confirm delete of selected item.",
                InfoBoxDialogs.InfoBoxIcon.Question, InfoBoxDialogs.InfoBoxButtons.OKCancel) != (int)DialogResult.OK)
                return;

            // The full path is computed once, before the file is removed, because both the disk
            // deletion and the search for the open frame need it.
            string fullPath = focusedFile.GetFullPath();

            if (deleteFromDisk)
            {
                // A file already missing on disk is skipped without a message, so it is still
                // removed from the project.
                if (File.Exists(fullPath))
                    File.Delete(fullPath);
            }

            if (Program.MainForm != null)
                Program.MainForm.CloseFrameByName(fullPath);

            // Only ProjectFile instances are taken out of the project's list; other
            // BaseProjectFile kinds are only removed from the tree.
            if (contextProject != null && focusedFile is ProjectFile)
                contextProject.RemoveFile((ProjectFile)focusedFile);

            pathTree.RemoveObject(focusedFile);

            if (contextProject != null)
                contextProject.SaveToFile();
        }

        void HandleRemoveClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowDeleteDialog(false);
        }

        void HandleDeleteClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowDeleteDialog(true);
        }

        /// <summary>
        /// Follows the focus in treeSolution and returns null when the focused node is not a
        /// project.
        /// </summary>
        public Project SelectedProject
        {
            get { return (treeSolution.FocusedObject as Project); }
        }

        public Project SelectedDetailsProject
        {
            get { return Project.CurrentDetails; }
        }

        public string SelectedProjectPath
        {
            get
            {
                Project project = SelectedProject;
                if (project == null)
                    return null;
                return project.Directory;
            }
        }

        public BaseProjectFile SelectedFile
        {
            get { return (treeProject.FocusedObject as BaseProjectFile); }
        }

        public BaseProjectFile SelectedDetailsFIle
        {
            get { return (treeDetails.FocusedObject as BaseProjectFile); }
        }

        /// <summary>
        /// Joins the focused project's directory with the file's Name, for example "Scripts" and
        /// "a.sql" give "Scripts\a.sql". It returns null when no file is focused in treeProject or
        /// the project directory is empty. It reads treeProject only and never uses GetFullPath.
        /// </summary>
        public string SelectedFilePath
        {
            get
            {
                BaseProjectFile file = SelectedFile;
                if (file == null)
                    return null;

                string folder = SelectedProjectPath;
                if (string.IsNullOrEmpty(folder))
                    return null;

                return Path.Combine(folder, file.Name);
            }
        }

        /// <summary>
        /// Saves the previously focused project's file list, then refills the project views for the
        /// newly focused node. Edit and Remove are enabled whenever any solution node has focus.
        /// </summary>
        void OnProjectFocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            bool itemSelected = e.Node != null;
            btnSolutionEdit.Enabled = itemSelected;
            btnSolutionRemove.Enabled = itemSelected;

            UpdateToolbarState();

            // The previous project's file list is read from treeProject before that tree is
            // cleared and refilled, so this must run before SaveAndClearProjects and
            // PopulateProjects.
            if (e.OldNode != null)
            {
                Project project = (treeSolution.GetNodeObject(e.OldNode) as Project);
                if (project != null)
                {
                    project.UpdateFiles(GetProjectFiles());
                    project.SaveToFile();
                }
            }

            SaveAndClearProjects(false);

            if (itemSelected)
            {
                Project newProject = (treeSolution.GetNodeObject(e.Node) as Project);
                // If the newly focused node is not a project, the trees stay cleared and the
                // toolbar keeps the state computed before the clear.
                if (newProject == null)
                    return;

                PopulateProjects(newProject);
                UpdateToolbarState();
            }
        }

        /// <summary>
        /// Collects every ProjectFile object currently held by treeProject; this list becomes the
        /// old project's file list.
        /// </summary>
        private List<ProjectFile> GetProjectFiles()
        {
            List<ProjectFile> files = treeProject.ListObjects<ProjectFile>();
            return files;
        }

        void OnDetailsFocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            UpdateToolbarState();
        }

        /// <summary>
        /// Enables the toolbar buttons from the active tab's focused node. &amp;&amp; binds tighter
        /// than ||, so Add is enabled either on the details tab when the active frame's default
        /// template can be a parent, or whenever any solution node has focus, on either tab. Add
        /// Folder follows Add; Remove Folder needs a group node; Edit, Remove and Exclude need a
        /// file node.
        /// </summary>
        private void UpdateToolbarState()
        {
            bool details = tabProjects.SelectedTabPage == pageDetailsProject;
            PathTree pathTree = details ? treeDetails : treeProject;
            BasePathNode focusedNode = pathTree.FocusedPathNode;
            bool isFile = (focusedNode != null && (focusedNode is ProjectFileNode));
            bool isGroup = (focusedNode != null && (focusedNode is GroupPathNode));

            // MainForm may be null, in which case no active frame is assumed.
            BaseFrame activeFrame = Program.MainForm == null ? null : Program.MainForm.ActiveFrame;
            btnProjectAdd.Enabled = details
                && activeFrame != null
                && activeFrame.DefaultTemplate != null
                && CanTemplateBeParent(activeFrame.DefaultTemplate)
                || treeSolution.FocusedNode != null;
            btnProjectAddFolder.Enabled = btnProjectAdd.Enabled;
            btnProjectRemoveFolder.Enabled = isGroup;
            btnProjectEdit.Enabled = isFile;

            btnProjectRemove.Enabled = isFile;
            btnProjectExclude.Enabled = isFile;
        }

        /// <summary>
        /// Reads focus from treeProject only, and does nothing when the focused object is not a
        /// ProjectFile.
        /// </summary>
        void OnFileSelectionChanged(object sender, EventArgs e)
        {
            ProjectFile projectFile;
            projectFile = (treeProject.FocusedObject as ProjectFile);

            if (projectFile == null)
                return;

            OpenProjectFile(projectFile);
        }

        /// <summary>
        /// Opens a file in an editor. A container path is split into the archive and an entry; the
        /// archive must exist on disk and must hold that entry. Any other path must exist as a
        /// file. In both cases the editor template is looked up by the file's template name.
        /// </summary>
        private void OpenProjectFile(ProjectFile projectFile)
        {
            if (projectFile == null)
                return;

            string path;
            path = projectFile.GetFullPath();
            if (string.IsNullOrEmpty(path))
            {
                InfoBox.Show(this, Program.Name, "File not found.", "Can not determine selected file path.",
                    InfoBoxDialogs.InfoBoxIcon.Error, InfoBoxDialogs.InfoBoxButtons.OK);
                return;
            }

            // container
            if (ZipUtils.IsContainer(path))
            {
                string fileName;
                string subFile;
                // SplitFileName puts the archive path in fileName and the entry inside it in
                // subFile; both are checked before opening.
                ZipUtils.SplitFileName(path, out fileName, out subFile);

                if (!File.Exists(fileName))
                {
                    InfoBox.Show(this, Program.Name, "File does not exists.", "Selected file does not exist.",
                        InfoBoxDialogs.InfoBoxIcon.Error, InfoBoxDialogs.InfoBoxButtons.OK);
                    return;
                }

                if (!ZipHasEntry(fileName, subFile))
                {
                    InfoBox.Show(this, Program.Name, "Container has no selected entry.", "Selected entry does not exist in container.",
                        InfoBoxDialogs.InfoBoxIcon.Error, InfoBoxDialogs.InfoBoxButtons.OK);
                    return;
                }

                // The combined container path is passed to OpenDocument, not the archive name
                // alone.
                Program.MainForm.OpenDocument(ItemTemplate.FindTemplateByName(GetProjectFileTemplateName(projectFile)), path, projectFile);
                return;
            }

            // file
            if (File.Exists(path))
            {
                Program.MainForm.OpenDocument(ItemTemplate.FindTemplateByName(GetProjectFileTemplateName(projectFile)), path, projectFile);
                return;
            }

            // Reached only when the path is neither a container nor an existing file.
            InfoBox.Show(this, Program.Name, "File does not exists.", "Selected file does not exists.",
                InfoBoxDialogs.InfoBoxIcon.Error, InfoBoxDialogs.InfoBoxButtons.OK);
        }
    }
}
