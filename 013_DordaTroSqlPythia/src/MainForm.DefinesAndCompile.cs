/*
 * Handles closing solutions and frames, and starting the project and solution compilers from the
 * ribbon. Before compiling, CollectDefines or BuildSolutionDefines copies the current define list
 * into a temporary configuration and lets the user edit the values in ScriptParametersEditor. The
 * edited values are flattened into a Defines map. A null map means the user cancelled and the
 * compile is skipped. Otherwise RunProjectCompiler or RunSolutionCompiler copies the map into a
 * CompilerForm's TaskDefines and shows that form modally. Active-frame lookups all go through
 * TryGetActiveFrame, which checks the type of the selected MDI tab's child.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Docking;
using DordaTro.Common;
using DordaTro.Plugins.Base;

namespace DordaTro.SqlPythia
{
    using DevExpress.XtraTabbedMdi;
    using DordaTro.Dialogs;
    using DordaTro.Dialogs.InfoBoxDialogs;
    using DordaTro.Plugins.Base.Forms;
    using DordaTro.SqlPythia.Compiler;
    using DordaTro.SqlPythia.Editors;
    using DordaTro.SqlPythia.Editors.Shared.DockControls;
    using DordaTro.SqlPythia.Editors.Shared.Forms;
    using DordaTro.SqlPythia.Editors.Shared.Solutions;
    using DordaTro.SqlScript;

    public partial class MainForm : RibbonForm, IFrameContainer
    {
        #region Opening & Closing

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CloseProjectFrames()
        {
            // Walks the pages from last to first, so that closing a frame, which can remove its
            // tab, does not shift the indexes still to be visited.
            for (int i = this.mdiManager.Pages.Count - 1; i >= 0; --i)
            {
                XtraMdiTabPage page = this.mdiManager.Pages[i] as XtraMdiTabPage;
                if (!(page.MdiChild is BaseFrame))
                    continue;

                BaseFrame frame = page.MdiChild as BaseFrame;
                if (frame.Project == null)
                    continue;

                // Frames with no project, or with a project from another solution, stay open; only
                // frames of the current solution are closed.
                if (frame.Project.Solution != Solution.Current)
                    continue;

                frame.Close();
            }
        }

        /// <summary>
        /// Returns null, with no message, when the selected tab is missing or does not hold a
        /// BaseFrame.
        /// </summary>
        public BaseFrame ActiveFrame
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                BaseFrame frame = this.GetActiveFrame<BaseFrame>(false);
                return frame;
            }
        }

        #endregion

        #region Defines & Connection

        /// <summary>
        /// Returns an empty map when there is no project, or when there are no defines and no
        /// runner command; returns null when the user cancels the parameters dialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Defines CollectDefines(out DataView connectionDefines)
        {
            Defines defines = new Defines();
            // An out parameter must be assigned before the early returns below.
            connectionDefines = null;
            Project project = Project.Current;
            if (null == project)
                return defines;

            ProjectDefineCollection projectDefines = (ProjectDefineCollection)((null != project) ? project.CurrentDefines : null);
            // With no defines but a runner command, execution continues so that the dialog still
            // appears and shows the command.
            if (null == projectDefines || projectDefines.Count <= 0)
            {
                if (string.IsNullOrWhiteSpace(project.RunnerCommand))
                    return defines;
            }

            // Defines are cloned into this temporary configuration, so edits in the dialog change
            // only the copies and not the project's own define list.
            ProjectConfiguration projectConfiguration = new ProjectConfiguration();
            projectConfiguration.ProviderInvariantName = project.Provider;
            projectConfiguration.ConnectionString = project.ConnectionString;
            // A project without its own provider takes both provider and connection string from
            // its solution; its own connection string is then replaced too.
            if (string.IsNullOrWhiteSpace(projectConfiguration.ProviderInvariantName) && null != project.Solution)
            {
                projectConfiguration.ProviderInvariantName = project.Solution.Provider;
                projectConfiguration.ConnectionString = project.Solution.ConnectionString;
            }

            if (null != projectDefines)
            {
                foreach (ProjectDefine define in projectDefines)
                    projectConfiguration.Defines.Add(define.Clone() as ProjectDefine);
            }

            DefineDescriptorClass descriptor = new DefineDescriptorClass(projectConfiguration.Defines);
            String provider = ((IConnectionSource)project).Provider;
            String connectionString = ((IConnectionSource)project).ConnectionString;
            // The dialog appears only when there is something to show. A cancel returns null
            // rather than an empty map, which lets the caller tell a cancel from a project with no
            // defines.
            if (descriptor.Count > 0 || !string.IsNullOrWhiteSpace(project.RunnerCommand))
            {
                using (ScriptParametersEditor dialog = new ScriptParametersEditor(descriptor, provider, connectionString, project.RunnerCommand, project.ActiveConfiguration))
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
            }

            // Writes the dialog's values back into the cloned defines, matched by name. Names with
            // no match are skipped, and a null value stays null instead of becoming text.
            foreach (DefinePropertyDescriptor definePropertyDescriptor in descriptor)
            {
                Define define = projectConfiguration.Defines[definePropertyDescriptor.Name];
                if (null != define)
                    define.SetValue((definePropertyDescriptor.Value != null) ? definePropertyDescriptor.Value.ToString() : null);
            }

            // Defines with a null or empty name are left out of the resulting map.
            foreach (ProjectDefine projectDefine in projectConfiguration.Defines)
            {
                if (string.IsNullOrEmpty(projectDefine.Name))
                    continue;

                defines[projectDefine.Name] = projectDefine.Value;
            }

            return defines;
        }

        /// <summary>
        /// Follows the same steps as CollectDefines, but for the current solution and without a
        /// runner command. It returns an empty map when no solution is open or it has no defines,
        /// and null on cancel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Defines BuildSolutionDefines()
        {
            Defines defines = new Defines();
            Solution solution = Solution.Current;
            if (null == solution || solution.CurrentDefines.Count <= 0)
                return defines;

            SolutionConfiguration solutionConfiguration = new SolutionConfiguration();
            solutionConfiguration.ProviderInvariantName = solution.Provider;
            solutionConfiguration.ConnectionString = solution.ConnectionString;

            foreach (SolutionDefine define in solution.CurrentDefines)
                solutionConfiguration.Defines.Add(define.Clone() as SolutionDefine);

            DefineDescriptorClass descriptor = new DefineDescriptorClass(solutionConfiguration.Defines);
            String provider = ((IConnectionSource)solution).Provider;
            String connectionString = solution.ConnectionString;

            if (descriptor.Count > 0)
            {
                using (ScriptParametersEditor dialog = new ScriptParametersEditor(descriptor, provider, connectionString, null, solution.ActiveConfiguration))
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
            }

            foreach (DefinePropertyDescriptor definePropertyDescriptor in descriptor)
            {
                Define define = solutionConfiguration.Defines[definePropertyDescriptor.Name];
                if (null != define)
                    define.SetValue((definePropertyDescriptor.Value != null) ? definePropertyDescriptor.Value.ToString() : null);
            }

            foreach (SolutionDefine solutionDefine in solutionConfiguration.Defines)
            {
                if (string.IsNullOrEmpty(solutionDefine.Name))
                    continue;

                defines[solutionDefine.Name] = solutionDefine.Value;
            }

            return defines;
        }

        #endregion

        #region Solution Menu

        /// <summary>
        /// Returns true when no solution is open or it was closed, and false when saving returns no
        /// value, which stops the close. With forceClose, frames of the solution are closed as
        /// well; otherwise they stay open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool TryCloseSolution(bool forceClose = false)
        {
            if (null == Solution.Current)
                return true;

            using (new WaitCursor())
            {
                bool? result = this.SaveAllSolution();
                if (!result.HasValue)
                    return false;

                // This must run while Solution.Current still points at the closing solution,
                // because CloseProjectFrames compares each frame's solution against it.
                if (forceClose)
                    this.CloseProjectFrames();

                this.solutionExplorer.CloseSolution();
                // A closed solution is no longer current, so a later save cannot rewrite it from the emptied explorer.
                Solution.Current = null;
                Common.Utils.CollectGarbage();
                // Runs after Solution.Current is cleared, so the configuration list reflects that
                // no solution is open.
                this.RefreshSolutionConfigurations();
                return true;
            }
        }

        /// <summary>
        /// Saves the solution to file after the editor closes, whatever button closed it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ShowSolutionEditor(object sender, ItemClickEventArgs e)
        {
            Solution solution = Solution.Current;
            if (null == solution)
                return;

            using (SolutionEditor dlg = new SolutionEditor(solution))
            dlg.ShowDialog(this);

            this.RefreshSolutionConfigurations();
            solution.SaveToFile();
        }

        #endregion

        #region Frame Menu

        /// <summary>
        /// Convenience wrapper that discards the tab page returned by TryGetActiveFrame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private T GetActiveFrame<T>(bool showError) where T : BaseFrame
        {
            XtraMdiTabPage tabPage;
            return this.TryGetActiveFrame<T>(showError, out tabPage);
        }

        /// <summary>
        /// Returns null when there is no selected page, the page has no child, or the child is not
        /// a T. Even on that failure, tabPage is left holding the selected page, which may be null.
        /// The message box appears only when showError is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private T TryGetActiveFrame<T>(bool showError, out XtraMdiTabPage tabPage) where T : BaseFrame
        {
            tabPage = this.mdiManager.SelectedPage;
            if (null == tabPage || null == tabPage.MdiChild || !(tabPage.MdiChild is T))
            {
                if (showError)
                    InfoBox.Show(this, Program.Name, "Feature is not available", "Active page does not allow selected feature.", InfoBoxIcon.Information, InfoBoxButtons.Ok);

                return null;
            }

            return (T)tabPage.MdiChild;
        }

        /// <summary>
        /// Both a project and an active configuration must exist before any defines are collected;
        /// otherwise an information box explains why nothing runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void RunProjectCompiler(object sender, ItemClickEventArgs e)
        {
            Project project = Project.Current;
            if (null == project)
            {
                InfoBox.Show(this, Solution.ProgramName, "Project is not open.", "Project is not open or selected item has no associated project.", InfoBoxIcon.Information, InfoBoxButtons.Ok);
                return;
            }

            if (project.ActiveConfiguration == null)
            {
                InfoBox.Show(this, Solution.ProgramName, "Configuration is not selected.", "Please select project configuration by edit project properties.", InfoBoxIcon.Information, InfoBoxButtons.Ok);
                return;
            }

            DataView connectionDefines;
            Defines defines = this.CollectDefines(out connectionDefines);
            // Null means the user cancelled the parameters dialog, so the compiler form is not
            // opened.
            if (null == defines)
                return;
            using (CompilerForm dlg = new CompilerForm(project))
            {
                // Runner defines are keyed by project in the compiler form.
                dlg.RunnerDefines[project] = connectionDefines;

                TaskDefines taskDefines = (TaskDefines)dlg.Defines;
                foreach (KeyValuePair<String, String> keyValuePair in defines)
                {
                    // Entries with a null or empty key are skipped when copying into the task
                    // defines.
                    if (string.IsNullOrEmpty(keyValuePair.Key))
                        continue;

                    taskDefines[keyValuePair.Key] = keyValuePair.Value;
                }

                dlg.ShowDialog(this);
            }

            // Collects garbage only after the compiler form has been disposed at the end of the
            // using block.
            Common.Utils.CollectGarbage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void RunSolutionCompiler(object sender, ItemClickEventArgs e)
        {
            // A cancel in the solution parameters dialog returns null and stops here, before the
            // compiler form is created.
            Defines defines = this.BuildSolutionDefines();
            if (null == defines)
                return;

            using (CompilerForm dlg = new CompilerForm(Solution.Current))
            {
                TaskDefines taskDefines = dlg.Defines;
                foreach (KeyValuePair<String, String> keyValuePair in defines)
                {
                    // Entries with a null or empty key are skipped, as in RunProjectCompiler.
                    if (string.IsNullOrEmpty(keyValuePair.Key))
                        continue;

                    taskDefines[keyValuePair.Key] = keyValuePair.Value;
                }

                dlg.ShowDialog(this);
            }
        }

        #endregion
    }
}
