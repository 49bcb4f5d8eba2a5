/*
 * Partial EditorHost frame for the SQL editor that applies stored editor settings, finishes the
 * background execute and check runs into the GridData result grid, and handles folding, the
 * cursor-position status caption, a delayed action after a typed dot, connection changes and the
 * schema viewer. Dock layout is read from and written to an entry inside the archive that holds
 * the project file. Settings loads, closed panels and floating-window docking or resizing all
 * clear IsSaved, so these changes count as unsaved like text edits do.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Alsing.SourceCode;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DordaTro.Common;
using DordaTro.Dialogs;
using DordaTro.Dialogs.DockControls;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;
using DordaTro.SqlScript;
using TextRange = Alsing.SourceCode.TextRange;
using InfoBoxDialogs = DordaTro.Dialogs.InfoBoxDialogs;

namespace DordaTro.Plugins.SqlEditor.Forms
{
    public partial class EditorHost : BaseFrame
    {
        #region Implementation

        #region Overrides

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void UpdateParameters()
        {
            // Settings are read fresh from storage on each call, and then every editor and
            // document option is replaced.
            try
            {
                base.UpdateParameters();
                var parameters = new SqlScriptParametersObject();
                parameters.Load();
                editor.ShowEOLMarker = parameters.ShowEOLMarker;
                editor.ShowGutterMargin = parameters.ShowGutterMargin;
                editor.ShowLineNumbers = parameters.ShowLineNumbers;
                editor.ShowScopeIndicator = parameters.ShowScopeIndicator;
                editor.ShowTabGuides = parameters.ShowTabGuides;
                editor.ShowWhitespace = parameters.ShowWhitespace;
                editor.GutterWidth = parameters.GutterWidth;
                editor.SplitView = parameters.SplitView;
                // Tab size is clamped to the range 1 to 100, so a stored 0 becomes 1 and a stored
                // 250 becomes 100.
                editor.TabSize = Math.Min(Math.Max(parameters.TabSize, 1), 100);
                editor.TabsToSpaces = parameters.TabsToSpaces;
                editor.HighLightActiveLine = parameters.HighLightActiveLine;
                editor.HighLightedLineColor = parameters.HighLightedLineColor;
                editor.IndentStyle = parameters.IdentStyle;
                document.Folding = parameters.Folding;
                // Only remembered here; OnDocumentReady reads it when a loaded document becomes
                // ready.
                unfoldAllOnLoad = parameters.UnfoldRegionsOnLoad;
                SetupSyntax();
                GridData.UpdateParameters();
            }
            finally
            {
                // The finally block clears IsSaved even when loading or applying the settings
                // throws.
                IsSaved = false;
            }
        }

        public override string OpenSaveDefaultExtension
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "pythiasql"; }
        }

        public override string OpenSaveFilter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Pythia SQL files (*.pythiasql)|*.pythiasql|" +
                       "SQL files (*.sql)|*.sql|" + 
                       "All files (*.*)|*.*";
            }
        }

        #endregion

        #region Event handlers

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDocumentChanged(object sender, EventArgs e)
        {
            // Only a change that leaves the document flagged as modified marks the frame unsaved.
            if (document.Modified)
            {
                IsSaved = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExecuteWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // DoWork runs on the BackgroundWorker's thread, so the stored data set is saved away
            // from the UI thread.
            SaveStoredDataSet();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExecuteWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // After a run the result GridData is left read-only and unmodified, so the output is not
            // taken as an edit.
            GridData.ReadOnly = true;
            GridData.IsModified = false;
            // Script commands come back only once the run has completed.
            EnableScriptCommands(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Builds DataSet on the worker thread; the grid is bound to it only in the completed
            // handler.
            CheckDataSet();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Binding happens in the completed handler, after CheckDataSet has finished, and the
            // wait cursor is reset.
            GridData.DataSource = DataSet;
            GridData.Cursor = System.Windows.Forms.Cursors.Default;
            GridData.ReadOnly = true;
            GridData.IsModified = false;
            EnableScriptCommands(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FoldAllItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            document.FoldAll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UnfoldAllItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            document.UnFoldAll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDocumentReady(object sender, EventArgs e)
        {
            // The "Loaded" tag marks a freshly loaded document; clearing it means the unfold
            // happens once per load, not on every ready event. Convert.ToString turns a null Tag
            // into an empty string, so no unfold happens then.
            if (unfoldAllOnLoad && Convert.ToString(document.Tag) == "Loaded")
            {
                document.Tag = null;
                document.UnFoldAll();
            }
        }

        #endregion

        #region Help

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool ShowHelp()
        {
            HelpUtils.ShowHelp(this, "SqlEditor.htm");
            return true;
        }

        #endregion

        #region Statusbar

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSelectionChange(object sender, EventArgs e)
        {
            // Bounds may be null, in which case the caption is emptied instead of showing a
            // position.
            TextRange bounds = editor.Selection.Bounds;
            if (bounds == null)
            {
                btnStatusCursorPosition.Caption = string.Empty;
                return;
            }
            // Editor rows and columns are zero-based, so row 0, column 4 is shown as "1:5".
            btnStatusCursorPosition.Caption = string.Format("{0}:{1}", bounds.FirstRow + 1, bounds.FirstColumn + 1);
        }

        #endregion

        #region Dot hack

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnEditorKeyDown(object sender, KeyEventArgs e)
        {
            // Any key down after a dot cancels the pending timer 2, so the delayed action only
            // fires if nothing else is typed.
            if (dotPressed)
            {
                WinAPI.KillTimer(this, 2U);
            }
            dotPressed = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnEditorKeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the first dot arms the timer; further dots while it is armed change nothing.
            if (dotPressed || e.KeyChar != '.')
            {
                return;
            }
            dotPressed = true;
            // Starts timer 2 with an interval argument of 1000 on this form's handle.
            WinAPI.SetTimer(this, 2U, 1000U);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChangeConnectionItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A running script blocks connection changes, and the user is told why.
            if (IsScriptBusy(false, true))
            {
                InfoBox.Show(this, Solution.ProgramName, "Script is running", "Connection cannot be changed while script is running.\r\nPlease wait until script will end up or cancel it.", InfoBoxDialogs.InfoBoxIcon.Warning, InfoBoxDialogs.InfoBoxButtons.Ok);
                return;
            }

            var connectionEditor = new ConnectionEditor();
            connectionEditor.Text = Solution.ProgramName;
            using (connectionEditor)
            {
                // Cancelling the dialog leaves the current connection untouched.
                if (connectionEditor.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                using (new WaitCursor())
                {
                    new ConnectionFactory(connectionEditor.SelectedFactory, connectionEditor.SelectedFactoryName, connectionEditor.SelectedFactoryInvariantName, connectionEditor.SelectedFactoryDescription);
                    var connection = new Connection(connectionEditor.SelectedFactoryInvariantName, connectionEditor.SelectedFactory, connectionEditor.SelectedConnection);
                    // If creating or opening the new connection throws, the error is shown and the
                    // previous Connection stays in place.
                    try
                    {
                        connection.EnsureDbConnectionCreated();
                        connection.Connect();
                    }
                    catch (Exception ex)
                    {
                        InfoBox.Show(this, Solution.ProgramName, "Connection failed.", ex.Message, InfoBoxDialogs.InfoBoxIcon.Error, InfoBoxDialogs.InfoBoxButtons.Ok);
                        return;
                    }
                    // Connection is replaced only after the new one has connected.
                    Connection = connection.DbConnection;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SchemaViewerItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // While a script runs, the click is ignored with no message.
            if (IsScriptBusy(false, true))
            {
                return;
            }

            DbConnection connection = Connection;
            // The schema viewer needs a connection that is already open.
            if (connection == null || connection.State != ConnectionState.Open)
            {
                InfoBox.Show(this, Solution.ProgramName, "Connection is not open", "Please connect to database to view its schemas.", InfoBoxDialogs.InfoBoxIcon.Warning, InfoBoxDialogs.InfoBoxButtons.Ok);
                return;
            }

            ContainerControl parent = BaseForm.MainDockManager.Form;
            var schemaViewer = new SchemaViewer(connection, connection.Database);
            DockPanel panel = BaseForm.MainDockManager.AddPanel(DockingStyle.Float);
            panel.Text = "Schema viewer";
            panel.FloatSize = schemaViewer.Size;
            schemaViewer.Dock = DockStyle.Fill;
            schemaViewer.Parent = panel;

            // Without a parent form the panel still floats, only at its default location.
            if (parent == null)
            {
                return;
            }

            // Centers the panel over the parent, for example Left 100, Width 800 and panel width
            // 400 give X = 100 + 200 = 300. Negative results are clamped to 0.
            var location = new Point(parent.Left + (parent.Width - panel.Width) / 2, parent.Top + (parent.Height - panel.Height) / 2);
            location.X = Math.Max(location.X, 0);
            location.Y = Math.Max(location.Y, 0);
            panel.FloatLocation = location;
        }

        #endregion

        #region Docking

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadDocksLayout()
        {
            try
            {
                Project project = DetailsProject;
                // Projects without a file name have no archive to read a layout from.
                if (project == null || string.IsNullOrWhiteSpace(project.FileName))
                {
                    return;
                }

                string path;
                string fileName;
                // The project file name is split into the archive path, which must exist, and the
                // name inside it. The layout is kept as the LayoutResourceName entry of that
                // archive.
                ZipUtils.SplitFileName(project.FileName, out path, out fileName);
                if (string.IsNullOrWhiteSpace(path) || !File.Exists(path))
                {
                    return;
                }

                using (var input = new MemoryStream())
                {
                    if (ZipUtils.ReadEntry(path, LayoutResourceName, input))
                    {
                        // Rewinds the stream after ReadEntry has written to it, so the dock
                        // manager reads from the start.
                        input.Seek(0L, SeekOrigin.Begin);
                        dockManager.RestoreLayoutFromStream(input);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveDocksLayout(string fileName)
        {
            try
            {
                Project details = DetailsProject;
                // Saves only when the file being saved matches the current FileName, compared
                // case-insensitively, and the project has a file name.
                if (string.Compare(fileName, FileName, true) != 0 || details == null || string.IsNullOrWhiteSpace(details.FileName))
                {
                    return;
                }

                string path;
                string entryName;
                ZipUtils.SplitFileName(details.FileName, out path, out entryName);
                if (string.IsNullOrWhiteSpace(path) || !File.Exists(path))
                {
                    return;
                }

                using (var memoryStream = new MemoryStream())
                {
                    dockManager.SaveLayoutToStream(memoryStream);
                    // Rewinds before the stream is handed to AddToZip, so the whole layout is
                    // written.
                    memoryStream.Seek(0L, SeekOrigin.Begin);
                    ZipUtils.AddToZip(path, LayoutResourceName, memoryStream);
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Losing changes

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dockManager_DockPanelClosed(object sender, DockPanelEventArgs e)
        {
            // Closing a panel changes the layout, so the frame counts as unsaved.
            IsSaved = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dockManager_FloatWindowDockEnding(object sender, EndDockingEventArgs e)
        {
            IsSaved = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dockManager_FloatWindowSizingEnded(object sender, EndSizingEventArgs e)
        {
            IsSaved = false;
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProjectFileChanged()
        {
            // The layout is read again for the new project before the GridData is given the new
            // project file.
            LoadDocksLayout();
            // GridData receives the new project file.
            GridData.ProjectFile = ProjectFile;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The designer components container is disposed only on an explicit Dispose, not from
            // a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
