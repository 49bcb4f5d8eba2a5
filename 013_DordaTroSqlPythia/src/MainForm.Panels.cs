/*
 * Event handlers and helpers for the main MDI ribbon form. Priority dialogs run modally against
 * the current project or solution, which is saved once the dialog closes. Tab images follow each
 * document frame's save state: OnActiveTabChanged calls UpdatePageIcon for the page being
 * activated. UpdateSqlHelpLinks rebuilds a popup menu from "name=link" strings, and each item
 * stores its link in Tag for OpenHelpLink to start. Other handlers forward to help, the
 * calculator, the splash screen, skin persistence and the compiler panels.
 */
using System;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTabbedMdi;

using DordaTro.Dialogs;
using DordaTro.Dialogs.InfoBoxDialogs;
using DordaTro.Plugins.Grid;
using DordaTro.Plugins.SqlEditor;
using DordaTro.Plugins.Pivot;
using DordaTro.Plugins.Cards;
using DordaTro.Plugins.Chart;
using DordaTro.Plugins.Report;
using DordaTro.Common;
using DordaTro.SqlPythia.Actions;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;
using DordaTro.SqlPythia.Editors.Shared.DockControls;

namespace DordaTro.SqlPythia
{
    /// <summary>
    /// Form to display SqlPythia as MDI application
    /// </summary>
	public partial class MainForm : RibbonForm, IFrameContainer
    {
        #region Event Handlers

        void ShowTaskPriorities(object s, ItemClickEventArgs e)
        {
            // With no current project the handler warns and returns before any dialog opens.
            Project currentProject = Project.Current;
            if (currentProject == null)
            {
                InfoBox.Show(this, Solution.ProgramName, "Please select project", "Project is not selected.",
                    InfoBoxIcon.Warning, InfoBoxButtons.OK);
                return;
            }

            // The dialog's result is not checked, so the project is saved after the dialog closes,
            // whether it was accepted or cancelled.
            using (TaskPrioritiesForm form = new TaskPrioritiesForm(currentProject))
                form.ShowDialog(this);

            currentProject.SaveToFile();
        }

        void ShowProjectPriorities(object s, ItemClickEventArgs e)
        {
            // Works like ShowTaskPriorities, but at solution level: it warns when no solution is
            // open and saves the solution after the dialog closes.
            Solution currentSolution = Solution.Current;

            if (currentSolution == null)
            {
                InfoBox.Show(this, Solution.ProgramName, "Plese open solution", "Solution is not open.",
                    InfoBoxIcon.Warning, InfoBoxButtons.OK);
                return;
            }

            using (ProjectPrioritiesForm form = new ProjectPrioritiesForm(currentSolution))
                form.ShowDialog(this);

            currentSolution.SaveToFile();
        }

        void HideSolutionPanel(object sender, ItemClickEventArgs e)
        {
            // These four handlers only pass a fixed true or false to ShowSolutionCompiler or
            // ShowProjectCompiler.
            ShowSolutionCompiler(false);
        }

        void HideProjectPanel(object sender, ItemClickEventArgs e)
        {
            ShowProjectCompiler(false);
        }

        void ShowSolutionPanel(object sender, ItemClickEventArgs e)
        {
            ShowSolutionCompiler(true);
        }

        void ShowProjectPanel(object sender, ItemClickEventArgs e)
        {
            ShowProjectCompiler(true);
        }

        internal void NotifyProjectFileChanged(BaseProjectFile e)
        {
            // Non-BaseFrame MDI children are skipped. Every frame whose ProjectFile equals e under
            // == gets ProjectFileChanged, so more than one open frame on the same file is
            // notified.
            foreach (Form form in MdiChildren) {
                BaseFrame frame;
                if (form is BaseFrame) {
                    frame = (BaseFrame)form;

                    if (frame.ProjectFile == e) {
                        frame.ProjectFileChanged();
                    }
                }
            }
        }

        internal DevExpress.XtraBars.Ribbon.RibbonControlStyle RibbonStyle
        {
            // Passes straight through to the ribbon control.
            get { return ribbonControl.RibbonStyle; }
            set { ribbonControl.RibbonStyle = value; }
        }

        #endregion

        /// <summary>
        /// Gets or sets close page behaiviour for document windows (tabs)
        /// </summary>
        internal ClosePageButtonShowMode TabCloseButtonMode
        {
            // Passes straight through to the tabbed MDI manager.
            get { return mdiManager.ClosePageButtonShowMode; }
            set { mdiManager.ClosePageButtonShowMode = value; }
        }

        /// <summary>
        /// Updates page icon (* if not saved)
        /// </summary>
        /// <param name="frame">Document frame</param>
        public void UpdatePageIcon(BaseFrame frame)
        {
            // Only the first page whose MdiChild is this frame is updated; the break after it ends
            // the search.
            foreach (XtraMdiTabPage page in mdiManager.Pages)
            {
                if (page.MdiChild == frame)
                {
                    // Image index 1 means unsaved and savable, -1 means saved, and 0 means unsaved
                    // but not savable.
                    if (!frame.IsSaved && frame.CanSave)
                    {
                        page.ImageIndex = 1;
                    }
                    else if (frame.IsSaved)
                    {
                        page.ImageIndex = -1;
                    }
                    else
                    {
                        page.Image = null;
                        page.ImageIndex = 0;
                    }

                    // Image is set after the index on every path: it gets the template's 16-pixel
                    // image, or null when the frame has no DefaultTemplate.
                    if (frame.DefaultTemplate != null)
                        page.Image = frame.DefaultTemplate.Image16;
                    else
                        page.Image = null;

                    break;
                }
            }
        }

        private void ShowContextHelp(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The frame's ShowHelp returning true means it handled help itself. Otherwise, or
                // with no active frame, general help opens with null.
                BaseFrame frame = this.GetActiveFrame<BaseFrame>(false);
                if (frame != null)
                {
                    if (frame.ShowHelp())
                        return;
                }

                HelpUtils.ShowHelp(this, null);
            }
            catch (Exception ex)
            {
                // Any exception from either help path is shown as a warning instead of propagating
                // out of the click handler.
                InfoBox.Show(this, Solution.ProgramName, "Cannot show help", ex.Message,
                    InfoBoxIcon.Warning, InfoBoxButtons.OK);
            }
        }

        static string GetCalculatorPath()
        {
            string calcPath;
            // Gives a path such as System32\calc.exe under the Windows system directory.
            calcPath = Path.Combine(Environment.SystemDirectory, "calc.exe");
            return calcPath;
        }

        private void OpenCalculator(object sender, ItemClickEventArgs e)
        {
            string progPath;
            progPath = GetCalculatorPath();
            // The file must exist before Process.Start is tried, so a missing calculator gets its
            // own message instead of a start exception.
            if (String.IsNullOrWhiteSpace(progPath) || !File.Exists(progPath))
            {
                InfoBox.Show(this, Solution.ProgramName, "Cannot find calcualtor.", "Cannot find executable for calculator.",
                    InfoBoxIcon.Warning, InfoBoxButtons.OK);
                return;
            }
            try
            {
                Process.Start(progPath);
            }
            catch (Exception ex)
            {
                InfoBox.Show(this, Solution.ProgramName, "Cannot start calcualtor.", ex.Message,
                    InfoBoxIcon.Warning, InfoBoxButtons.OK);
            }
        }

        private void ShowSplashScreen(object sender, ItemClickEventArgs e)
        {
            using (SplashScreen form = new SplashScreen(true))
            {
                // The screen is centered on this form and shown modally; the using block disposes
                // it once it is closed.
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowDialog(this);
            }
        }

        private void PersistSkinStyle(object sender, EventArgs e)
        {
            string skinName;
            skinName = UserLookAndFeel.Default.SkinName;
            // The skin name is read and reapplied before it is stored.
            UserLookAndFeel.Default.SetSkinStyle(skinName);

            try
            {
                CommonParametersObject commonParams = new CommonParametersObject();
                // Load runs before SkinName is set so that Save writes back the other stored
                // parameters unchanged.
                commonParams.Load();
                commonParams.SkinName = skinName;
                commonParams.Save();
            }
            catch (Exception)
            {
            }
        }

        private void OnActiveTabChanged(object sender, MdiTabPageEventArgs e)
        {
            // A page with no MDI child clears Project.CurrentDetails. Pages whose child is not a
            // BaseFrame leave everything unchanged.
            if (e.Page.MdiChild == null)
            {
                Project.CurrentDetails = null;
            }
            else
            {
                if ((e.Page.MdiChild is BaseFrame))
                {
                    BaseFrame frame = (BaseFrame)e.Page.MdiChild;
                    UpdatePageIcon(frame);
                }
            }
        }

        #region SQL Help Links

        /// <summary>
        /// Updates shortcut button to help database servers
        /// </summary>
        public void UpdateSqlHelpLinks(string[] links)
        {
            // A null array leaves the existing menu untouched, while an empty array clears it.
            if (links == null)
                return;

            popupMenu.ItemLinks.Clear();
            foreach (string linkParams in links)
            {
                if (String.IsNullOrWhiteSpace(linkParams))
                    continue;

                // Entries are split at the first '=' only, so "Oracle 11=help.chm" gives name
                // "Oracle 11" and link "help.chm". Later '=' characters stay in the link, and
                // blank entries or entries without '=' are skipped.
                int index = linkParams.IndexOf('=');
                if (index < 0)
                    continue;

                string name = linkParams.Substring(0, index);
                string link = linkParams.Substring(index + 1);

                BarButtonItem item = new BarButtonItem();
                // The icon comes from the first substring test that matches, ignoring case, in the
                // order shown. A name containing both "MS SQL" and "Oracle" gets the SQL Server
                // icon, and a name matching none gets the generic database icon.
                if (name.IndexOf("MSSQL", StringComparison.CurrentCultureIgnoreCase) >= 0
                    || name.IndexOf("MS SQL", StringComparison.CurrentCultureIgnoreCase) >= 0
                    || name.IndexOf("Microsoft SQL", StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    item.Glyph = SqlPythiaResources.mssql_16;
                    item.LargeGlyph = SqlPythiaResources.mssql_32;
                }
                else if (name.IndexOf("Sybase", StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    item.Glyph = SqlPythiaResources.sybase_16;
                    item.LargeGlyph = SqlPythiaResources.sybase_32;
                }
                else if (name.IndexOf("Access", StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    item.Glyph = SqlPythiaResources.access_16;
                    item.LargeGlyph = SqlPythiaResources.access_32;
                }
                else if (name.IndexOf("MySQL", StringComparison.CurrentCultureIgnoreCase) >= 0 || name.IndexOf("My SQL", StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    item.Glyph = SqlPythiaResources.mysql_16;
                    item.LargeGlyph = SqlPythiaResources.mysql_32;
                }
                else if (name.IndexOf("Oracle", StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    item.Glyph = SqlPythiaResources.oracle_16;
                    item.LargeGlyph = SqlPythiaResources.oracle_32;
                }
                else
                {
                    item.Glyph = SqlPythiaResources.database_16;
                    item.LargeGlyph = SqlPythiaResources.database_32;
                }
                
                
                // item2 refers to the same object as item, so the handler and Tag are set on the
                // item that is added to the menu.
                BarButtonItem item2 = item;
                item2.ItemClick += new ItemClickEventHandler(OpenHelpLink);
                item2.Tag = link;
                item = item2;
                item.Caption = name;

                popupMenu.ItemLinks.Add(item);
            }
        }

        void OpenHelpLink(object sender, ItemClickEventArgs e)
        {
            // The link string comes from Tag, set in UpdateSqlHelpLinks; items without a string
            // Tag are ignored.
            string link = e.Item.Tag as string;
            if (link == null)
                return;
            // The link text goes unchanged to Process.Start.
            Process.Start(link);
        }

        #endregion

        private void RefreshActiveEditor(object sender, EventArgs e)
        {
            // Only asks the solution explorer to update its active editor.
            this.solutionExplorer.UpdateActiveEditor();
        }

        private void PickOptionalDate(object sender, ItemClickEventArgs e)
        {
            DateTime? date;
            // The out date stays local to this handler and is not passed on.
            PromptForLicenseKey(out date);
        }
	}
}
