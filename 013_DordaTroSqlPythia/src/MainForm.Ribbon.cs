/*
 * Drives the main form's ribbon: it shows or hides ribbon pages by matching their string tags,
 * closes MDI frames by title, and passes ribbon merge and unmerge events on to BaseFrame children
 * along with their status bars. It fills two gallery groups with the configurations of the current
 * project and solution, marking the active one. It opens compiler dialogs for the whole solution
 * or the current project, optionally narrowed to a subset the user picks. Each compile path first
 * gathers defines, stops if they come back null, and copies the non-empty keys into the compiler
 * form's TaskDefines before showing it modally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTabbedMdi;
using DordaTro.Common;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;
using DordaTro.DataStorage;
using DordaTro.SqlPythia.Actions;
using DordaTro.SqlPythia.Compiler;
using DordaTro.SqlPythia.Editors.Shared.DockControls;
using DordaTro.Dialogs;
using DordaTro.Dialogs.InfoBoxDialogs;
using DordaTro.SqlScript;

namespace DordaTro.SqlPythia
{
    public partial class MainForm : RibbonForm, IFrameContainer
    {
        /// <summary>
        /// Linear, case-insensitive search that returns the index of the first match, or -1 when
        /// there is no match or the array is null.
        /// </summary>
        private int FindIndexIgnoreCase(string[] a, string s)
        {
            if (a == null) return -1;

            for (int i = 0; i < a.Length; i++)
                if (String.Compare(a[i], s, true) == 0)
                    return i;

            return -1;
        }

        /// <summary>
        /// Works on the pages of the given category, or on the top-level Ribbon pages when
        /// categoryPage is null, and returns how many pages end up visible; a null tags array hides
        /// every tagged page.
        /// </summary>
        private int ApplyPageVisibility(RibbonPageCategory categoryPage, string[] tags)
        {
            int result = 0;

            RibbonPageCollection collection = (categoryPage != null) ? categoryPage.Pages : Ribbon.Pages;
            foreach (RibbonPage page in collection)
            {
                // Pages without a string Tag keep their current visibility but are still counted
                // below if visible.
                if (page.Tag != null && page.Tag is string)
                {
                    if (tags != null)
                    {
                        // A category hidden by the zero-result rule after the loop is shown again
                        // whenever tags are supplied, so a later call with matching tags can bring
                        // it back.
                        if (categoryPage != null && !categoryPage.Visible)
                            categoryPage.Visible = true;
                        // Example: tags {"sql"} against pages tagged "SQL" and "Edit" shows only
                        // the first page, because the compare ignores case.
                        page.Visible = (FindIndexIgnoreCase(tags, (string)page.Tag) >= 0);
                    }
                    else
                        page.Visible = false;
                }

                // The count includes untagged pages that are visible, so a category holding one is
                // never hidden by the check below.
                if (page.Visible) 
                    result++;
            }

            // Example: tags {"x"} with no page tagged "x" and no visible untagged page gives 0, so
            // the whole category is hidden.
            if (result == 0 && categoryPage != null)
                categoryPage.Visible = false;

            return result;
        }

        /// <summary>
        /// Closes every frame whose title matches case-insensitively, not just the first one;
        /// walking backwards keeps earlier indices valid if Close removes a tab from the
        /// collection.
        /// </summary>
        internal void CloseFrameByName(string title)
        {
            for (int index = mdiManager.Pages.Count - 1; index >= 0; index--)
            {
                XtraMdiTabPage currentTabPage = mdiManager.Pages[index];
                if (currentTabPage.MdiChild is BaseFrame)
                {
                    BaseFrame frame = (BaseFrame)currentTabPage.MdiChild;
                    if (String.Compare(title, frame.Title, true) == 0)
                        frame.Close();
                }
            }
        }

        /// <summary>
        /// Lets the merged child's frame react to the parent ribbon first, then merges the status
        /// bars.
        /// </summary>
        private void OnRibbonMerged(object sender, RibbonMergeEventArgs e)
        {
            if (e.MergedChild == null)
                return;

            RibbonControl parentRibbon = sender as RibbonControl;
            RibbonControl mergedRibbon = e.MergedChild;

            BaseFrame frame = mergedRibbon.FindForm() as BaseFrame;
            if (frame != null)
                frame.RibbonMerged(parentRibbon);

            // Status bars are merged only when both the parent and the child have one.
            if (parentRibbon.StatusBar != null && mergedRibbon.StatusBar != null) 
                parentRibbon.StatusBar.MergeStatusBar(mergedRibbon.StatusBar);
        }

        private void OnRibbonUnMerged(object sender, RibbonMergeEventArgs e)
        {
            if (e.MergedChild == null)
                return;

            RibbonControl parentRibbon = sender as RibbonControl;
            RibbonControl mergedRibbon = (RibbonControl)e.MergedChild;

            BaseFrame frame = mergedRibbon.FindForm() as BaseFrame;
            if (frame != null)
                frame.RibbonUnMerged(parentRibbon);

            // Unmerging depends only on the parent having a status bar; the child's status bar is
            // not checked here.
            if (parentRibbon.StatusBar != null)
                parentRibbon.StatusBar.UnMergeStatusBar();
        }

        /// <summary>
        /// Rebuilds the project configuration gallery from scratch. The clear comes first, so when
        /// no project is open the gallery ends up empty rather than showing stale items.
        /// </summary>
        private void RefreshProjectConfigurations()
        {
            configurationGalleryGroup.Items.Clear();

            Project project = Project.Current;
            if (project == null)
                return;

            Image projectConfigImageL = SqlPythiaResources.book_config_16;
            Image projectConfigImageH = SqlPythiaResources.book_config_32;
            ProjectConfiguration activeProjectConfig = project.ActiveConfiguration;

            foreach (ProjectConfiguration currentProjectConfig in project.Configurations)
            {
                GalleryItem galleryItem = new GalleryItem();
                
                galleryItem.Caption = currentProjectConfig.Name;
                // The active configuration is found by reference equality; each item's Tag keeps
                // the configuration object itself.
                galleryItem.Checked = (currentProjectConfig == activeProjectConfig);
                galleryItem.Image = projectConfigImageL;
                galleryItem.HoverImage = projectConfigImageH;
                galleryItem.Tag = currentProjectConfig;
                configurationGalleryGroup.Items.Add(galleryItem);
            }
        }

        /// <summary>
        /// Same pattern as the project gallery, but solution configurations are listed in
        /// fontGalleryGroup.
        /// </summary>
        private void RefreshSolutionConfigurations()
        {
            fontGalleryGroup.Items.Clear();

            Solution solution = Solution.Current;
            if (solution == null)
                return;

            Image solutionConfigImageL = SqlPythiaResources.subject_config_16;
            Image solutionConfigImageH = SqlPythiaResources.subject_config_32;
            SolutionConfiguration activeSolutionConfig = solution.ActiveConfiguration;

            foreach (SolutionConfiguration currentSolutionConfig in solution.Configurations)
            {
                GalleryItem galleryItem = new GalleryItem();

                galleryItem.Caption = currentSolutionConfig.Name;
                galleryItem.Checked = (currentSolutionConfig == activeSolutionConfig);
                galleryItem.Image = solutionConfigImageL;
                galleryItem.HoverImage = solutionConfigImageH;
                galleryItem.Tag = currentSolutionConfig;

                fontGalleryGroup.Items.Add(galleryItem);
            }
        }

        /// <summary>
        /// When asSelectionOnly is true, cancelling the selector returns before any defines are
        /// gathered. When it is false, projects stays null and the compiler is built for the whole
        /// Solution.Current.
        /// </summary>
        private void ShowSolutionCompiler(bool asSelectionOnly)
        {
            List<Project> projects = null;
            if (asSelectionOnly)
            {
                using (ProjectsSelectorForm projectsSelector = new ProjectsSelectorForm(Solution.Current))
                {
                    if (projectsSelector.ShowDialog(this) != DialogResult.OK)
                        return;
                    projects = projectsSelector.GetSelectedProjects();
                }
            }

            Defines defines = BuildSolutionDefines();
            // Null defines means the user cancelled the parameters dialog, so the compiler is not started.
            if (defines == null)
                return;

            using (CompilerForm compilerForm = (projects == null) ? new CompilerForm(Solution.Current) : new CompilerForm(projects))
            {
                TaskDefines taskDefines = compilerForm.Defines;
                // Entries with a null or empty key are skipped; a key that appears twice ends up
                // with the last value assigned through the indexer.
                foreach (KeyValuePair<string, string> item in defines)
                    if (!String.IsNullOrEmpty(item.Key))
                        taskDefines[item.Key] = item.Value;

                compilerForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Compiles the whole solution without a project selector.
        /// </summary>
        private void OnCompileSolutionClick(object sender, ItemClickEventArgs e)
        {
            ShowSolutionCompiler(false);
        }

        /// <summary>
        /// Requires a current project with an active configuration and reports which one is missing
        /// before any selector or defines dialog is shown.
        /// </summary>
        private void ShowProjectCompiler(bool asSelectionOnly)
        {
            Project project = Project.Current;
            if (project == null)
            {
                InfoBox.Show(this, Solution.ProgramName,
                    "Project is not open.",
                    "Project is not open or selected item has no associated project.",
                    InfoBoxIcon.Stop, InfoBoxButtons.OK);
                return;
            }

            ProjectConfiguration projectConfiguration = project.ActiveConfiguration;
            if (projectConfiguration == null)
            {
                InfoBox.Show(this, Solution.ProgramName,
                    "Configuration is not selected.",
                    "Please select project configuration by edit project properties.",
                    InfoBoxIcon.Stop, InfoBoxButtons.OK);
                return;
            }

            List<ProjectFile> projectFiles = null;
            if (asSelectionOnly)
            {
                using (ProjectFilesSelectorForm projectFilesSelector = new ProjectFilesSelectorForm(project))
                {
                    if (projectFilesSelector.ShowDialog(this) != DialogResult.OK)
                        return;
                    projectFiles = projectFilesSelector.GetSelectedFiles();
                }
            }

            DataView dataView;
            // Besides the defines, CollectDefines returns a DataView through the out parameter; a
            // null result aborts the compile.
            Defines defines = CollectDefines(out dataView); 
            if (defines == null)
                return;

            // The two branches differ only in the CompilerForm constructor: the whole project, or
            // just the files chosen in the selector.
            if (projectFiles == null)
            {
                using (CompilerForm compilerForm = new CompilerForm(project))
                {
                    // The DataView from CollectDefines is stored as this project's runner defines
                    // before the task defines are copied.
                    compilerForm.RunnerDefines[project] = dataView;

                    TaskDefines taskDefines = compilerForm.Defines;
                    foreach (KeyValuePair<string, string> item in defines)
                        if (!String.IsNullOrEmpty(item.Key))
                            taskDefines[item.Key] = item.Value;

                    compilerForm.ShowDialog(this);
                }
            }
            else
            {
                using (CompilerForm compilerForm = new CompilerForm(project, projectFiles))
                {
                    compilerForm.RunnerDefines[project] = dataView;

                    TaskDefines taskDefines = compilerForm.Defines;
                    foreach (KeyValuePair<string, string> item in defines)
                        if (!String.IsNullOrEmpty(item.Key))
                            taskDefines[item.Key] = item.Value;

                    compilerForm.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Compiles the whole current project without a file selector.
        /// </summary>
        private void OnCompileProjectClick(object sender, ItemClickEventArgs e)
        {
            ShowProjectCompiler(false);
        }

        /// <summary>
        /// Shows an error and stops when no project is current; otherwise opens the project editor.
        /// </summary>
        private void OnEditProjectClick(object sender, ItemClickEventArgs e)
        {
            Project project = Project.Current;
            if (project == null)
            {
                InfoBox.Show(this, Solution.ProgramName,
                    "Project is not selected.",
                    "Please select project to edit.",
                    InfoBoxIcon.Stop, InfoBoxButtons.OK);
                return;
            }

            string oldName = project.Name;
            // The solution explorer is updated only when EditProject returns true and the name
            // actually changed.
            if (EditProject(project) && project.Name != oldName)
            {
                if (solutionExplorer != null) 
                    solutionExplorer.UpdateProject(project);
            }

            // The gallery refresh and the save to file run whatever EditProject returned,
            // including when the edit was not confirmed.
            RefreshProjectConfigurations();
            project.SaveToFile();
        }
    }
}
