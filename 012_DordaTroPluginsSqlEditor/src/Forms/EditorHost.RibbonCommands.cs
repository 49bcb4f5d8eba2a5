/*
 * Ribbon, status-bar and dock handlers of the SQL editor frame. Run, stop, navigate, file and
 * report commands go through `IsScriptBusy` first where they touch the script or its results, then
 * open the connection and hand off to `RunScript`, the save or load routines, or a dialog.
 * Connection details shown in the status bar come from `ChangeStatusBarButtons`, which script info
 * messages also refresh. Dock state changes re-run `ConfigResultDock` and `ConfigErrorDock`, so
 * the output and parse-error grids follow their own dock side, or the content panel's side when
 * they float or fill. A timer-driven caller formats the run time from the shared `runStartTick`.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using Alsing.SourceCode;
using Alsing.Windows.Forms.SyntaxBox;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DordaTro.Common;
using DordaTro.Common.Data;
using DordaTro.Dialogs;
using DordaTro.Dialogs.InfoBoxDialogs;
using DordaTro.Plugins.Base.Properties;
using DordaTro.Plugins.Grid.Forms;
using DordaTro.SqlScript;
using DordaTro.Plugins.Base;
using TextRange = Alsing.SourceCode.TextRange;

namespace DordaTro.Plugins.SqlEditor.Forms
{
    //--------------------------------------------------------------------------
    public partial class EditorHost : DordaTro.Plugins.Base.Forms.BaseFrame
    {
        //----------------------------------------------------------------------
        private void ChangeStatusBarButtons(DbConnection connection)
        {
            // Both buttons are blanked first, so a null connection leaves an empty status bar
            // instead of details from the previous connection.
            this.btnStatusProvider.Caption = string.Empty;
            this.btnStatusConnectionString.Caption = string.Empty;
            this.btnStatusProvider.Hint = string.Empty;
            this.btnStatusConnectionString.Hint = string.Empty;

            if (connection == null)
                return;

            // The provider label defaults to the connection type's namespace, for example
            // "System.Data.SqlClient", and is replaced only by a factory registered for that
            // namespace whose name is not blank.
            string s = connection.GetType().Namespace;

            ConnectionFactory factory = ConnectionFactory.GetConnectionFactory(s);
            if (factory != null && !string.IsNullOrWhiteSpace(factory.Name))
                s = factory.Name;

            this.btnStatusProvider.Caption = s;
            // Shows "DataSource: Database", so a server "srv1" with database "Sales" reads "srv1:
            // Sales".
            this.btnStatusConnectionString.Caption = string.Format("{0}: {1}", connection.DataSource, connection.Database);

            // Each hint copies its caption, so text cut off in a narrow status bar can still be
            // read in full on hover.
            this.btnStatusProvider.Hint = this.btnStatusProvider.Caption;
            this.btnStatusConnectionString.Hint = this.btnStatusConnectionString.Caption;
        }
        //----------------------------------------------------------------------
        private void ReExecuteScript(ScriptRunMode mode)
        {
            // Convenience overload that reports problems to the user; the `silent` overload lets
            // callers suppress the dialogs.
            ReExecuteScript(mode, false);
        }
        //----------------------------------------------------------------------
        private void ReExecuteScript(ScriptRunMode mode, bool silent)
        {
            try
            {
                // A true result stops the run, so nothing starts while another run or save is busy.
                if (IsScriptBusy(silent, true))
                    return;

                try
                {
                    // A connection failure is caught here on its own, so it shows a dedicated
                    // message (or nothing when silent) instead of going to the general exception
                    // handler below.
                    OpenConnection(true);
                }
                catch (Exception e)
                {
                    if (!silent)
                        InfoBox.Show(this, Solution.ProgramName, "Cannot obtain connection", e.Message, InfoBoxIcon.Error, InfoBoxButtons.OK);
                    return;
                }

                // Only reached when the editor was idle and the connection opened; the mode
                // decides which part of the text is run.
                RunScript(mode);
            }
            catch (Exception exception)
            {
                // Any other failure, including one thrown by `RunScript`, goes to the shared
                // handler whether or not `silent` is set.
                ExceptionHandler.HandleException(exception);
            }
        }
        //----------------------------------------------------------------------
        private void ExecuteScriptBarItemClick(object sender, ItemClickEventArgs e)
        {
            // The four execute buttons differ only in the `ScriptRunMode` they pass; all take the
            // same busy and connection checks.
            ReExecuteScript(ScriptRunMode.Auto);
        }
        //----------------------------------------------------------------------
        private void ExecuteSelectionBarItemClick(object sender, ItemClickEventArgs e)
        {
            ReExecuteScript(ScriptRunMode.Selection);
        }
        //----------------------------------------------------------------------
        private void ExecuteExpandedSelectionBarItemClick(object sender, ItemClickEventArgs e)
        {
            ReExecuteScript(ScriptRunMode.ExpandedSelection);
        }
        //----------------------------------------------------------------------
        private void ExecuteUnitBarItemClick(object sender, ItemClickEventArgs e)
        {
            ReExecuteScript(ScriptRunMode.Unit);
        }
        //----------------------------------------------------------------------
        private void StopScriptBarItemClick(object sender, ItemClickEventArgs e)
        {
            // The field is read once into a local, so the null check and the `Cancel` call act on
            // the same script object even if the field is reassigned meanwhile.
            SqlPythiaScript script = pythiaScript;

            if (script != null)
                script.Cancel();

            // Cancellation is also requested from the background worker, so a run that has no
            // script object yet is still asked to stop.
            executeWorker.CancelAsync();
        }
        //----------------------------------------------------------------------
        private void FirstNavigateBarItemClick(object sender, ItemClickEventArgs e)
        {
            // Each navigation button only forwards its `NavigationMode` to `Navigate`.
            Navigate(NavigationMode.First);
        }
        //----------------------------------------------------------------------
        private void PreviousNavigateBarItemClick(object sender, ItemClickEventArgs e)
        {
            Navigate(NavigationMode.Previous);
        }
        //----------------------------------------------------------------------
        private void NextNavigateBarItemClick(object sender, ItemClickEventArgs e)
        {
            Navigate(NavigationMode.Next);
        }
        //----------------------------------------------------------------------
        private void LastNavigateBarItemClick(object sender, ItemClickEventArgs e)
        {
            Navigate(NavigationMode.Last);
        }
        //----------------------------------------------------------------------
        private void CurrentNavigateBarItemClick(object sender, ItemClickEventArgs e)
        {
            Navigate(NavigationMode.Current);
        }
        //----------------------------------------------------------------------
        private void DataSetEditorBarItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The editor opens only after the busy check passes, but the finally block
                // below restarts the worker even on this early return and on errors.
                if (IsScriptBusy(false, true))
                    return;

                // Taken once into a local so the null check and the editor use the same data set.
                var dataSet = this.DataSet;
                if (dataSet == null)
                {
                    // A data set exists only after a script has run and filled it, so the user is
                    // told to execute first.
                    InfoBox.Show(this, Solution.ProgramName, "DataSet does not exists.", "Please execute script and populate DataSet.", InfoBoxIcon.Error, InfoBoxButtons.OK);
                    return;
                }
                using (var dlg = new DordaTro.Dialogs.DataSetEditor(dataSet))
                {
                    dlg.ShowDialog(this);
                }
            }
            catch (Exception exception)
            {
                // Errors from the editor dialog are shown as a message box here rather than sent
                // to `ExceptionHandler`.
                InfoBox.Show(this, Solution.ProgramName, "Error", exception.Message, InfoBoxIcon.Error, InfoBoxButtons.OK);
            }
            finally
            {
                // This runs on every exit path, including cancel and failure. RunWorkerAsync
                // throws if the worker is still busy, so a busy worker is left to finish.
                if (!saveWorker.IsBusy)
                    saveWorker.RunWorkerAsync();
            }
        }
        //----------------------------------------------------------------------
        private void SaveFileBarItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Saves under the current `FileName`; apart from where the name comes from, this
                // differs from Save As only in the `true` flag passed to `SaveToFile`.
                SaveToFile(this.FileName, true);
            }
            catch (Exception exception)
            {
                InfoBox.Show(this, Solution.ProgramName, "Can not save file.", exception.Message, InfoBoxIcon.Error, InfoBoxButtons.OK);
            }
        }
        //----------------------------------------------------------------------
        private void OpenFileBarItemClick(object sender, ItemClickEventArgs e)
        {
            string fileName;
            // The dialog is disposed before loading starts; only the chosen path is kept.
            using (var dlg = CreateOpenFileDialog())
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;

                fileName = dlg.FileName;
            }

            // The frame is re-initialised before the new file is read. Unlike the save handlers,
            // this handler has no try/catch of its own.
            InitializeFrame(null);
            LoadFromFile(fileName, false);
        }
        //----------------------------------------------------------------------
        private void SaveFileAsBarItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                string fileName = null;
                using (var dlg = CreateSaveFileDialog())
                {
                    // Cancelling the dialog returns before any save, so no file is written.
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                        return;

                    fileName = dlg.FileName;
                }

                // Passes `false` where plain Save passes `true`, with the name the user picked.
                SaveToFile(fileName, false);
            }
            catch (Exception exception)
            {
                InfoBox.Show(this, Solution.ProgramName, "Can not save file.", exception.Message, InfoBoxIcon.Error, InfoBoxButtons.OK);
            }
        }
        //----------------------------------------------------------------------
        private void ParseErrorDockDoubleClick(object sender, ParseErrorsDock.ParseErrorEventArgs e)
        {
            // The error's column is used as-is; only the line index is range-checked below.
            int column = e.ParseError.Column;

            int i = GetParseErrorAbsoluteLineIndex(e.ParseError);
            if (i >= document.Count)
            {
                i = document.Count - 1;
            }

            // This second check also covers an empty document, where `Count - 1` is -1 and the
            // index becomes 0.
            if (i < 0)
                i = 0;

            TextRange range = this.editor.Selection.Bounds;

            // Start and end are both set to the same point, so the result is an empty selection at
            // the error position rather than a highlighted range.
            range.SetBounds(column, i, column, i);

            this.editor.Selection.MakeSelection();

            TextPoint textPoint = new TextPoint(column, i);

            // The caret is moved to the same point, then the view scrolls to it and focus returns
            // to the editor, so the user can type at the error right away.
            editor.Caret.Position = textPoint;
            editor.ScrollIntoView();
            editor.Focus();
        }
        //----------------------------------------------------------------------
        private void ResultDockDockStateChanged(object sender, EventArgs e)
        {
            ConfigResultDock();
        }
        //----------------------------------------------------------------------
        private void ConfigResultDock()
        {
            // The result dock's own side is checked first; only when it is neither top/bottom nor
            // left/right does the content panel's side decide.
            DockingStyle dockingStyle = this.dockCommandOutput.Dock;

            // When the result dock is at the top or bottom it gets the vertical GridData, and when it
            // is at the left or right it gets the horizontal GridData. Only a floating or filled
            // result dock falls through to follow the content dock's position.
            if (dockingStyle == DockingStyle.Bottom || dockingStyle == DockingStyle.Top)
            {
                this.ctrlCommandOutput.SetViewKind(CommandOutputDock.ViewKind.VerticalGrid);
                return;
            }

            if (dockingStyle == DockingStyle.Left || dockingStyle == DockingStyle.Right)
            {
                this.ctrlCommandOutput.SetViewKind(CommandOutputDock.ViewKind.HorizontalGrid);
                return;
            }

            // Any content-panel style not listed here leaves the current view kind unchanged.
            switch (this.panelContainer.Dock)
            {
                case DockingStyle.Bottom:
                case DockingStyle.Top:
                case DockingStyle.Float:
                case DockingStyle.Fill:
                    this.ctrlCommandOutput.SetViewKind(CommandOutputDock.ViewKind.VerticalGrid);
                    break;
                case DockingStyle.Left:
                case DockingStyle.Right:
                    this.ctrlCommandOutput.SetViewKind(CommandOutputDock.ViewKind.HorizontalGrid);
                    break;
            }
        }
        //----------------------------------------------------------------------
        void ErrorsDock_DockStateChanged(object sender, EventArgs e)
        {
            ConfigErrorDock();
        }
        //----------------------------------------------------------------------
        private void ConfigErrorDock()
        {
            // Uses the same mapping as `ConfigResultDock`, written as a single switch; floating or
            // filled error docks follow the content panel.
            DockingStyle erdockingStyle = this.dockParseErrors.Dock;
            switch (erdockingStyle)
            {
                case DockingStyle.Float:
                case DockingStyle.Fill:
                    switch (this.panelContainer.Dock)
                    {
                        case DockingStyle.Float:
                        case DockingStyle.Bottom:
                        case DockingStyle.Top:
                        case DockingStyle.Fill:
                            this.ctrlParseErrors.SetViewKind(ParseErrorsDock.ViewKind.VerticalGrid);
                            break;
                        case DockingStyle.Left:
                        case DockingStyle.Right:
                            this.ctrlParseErrors.SetViewKind(ParseErrorsDock.ViewKind.HorizontalGrid);
                            break;
                    }
                    break;
                case DockingStyle.Bottom:
                case DockingStyle.Top:
                    this.ctrlParseErrors.SetViewKind(ParseErrorsDock.ViewKind.VerticalGrid);
                    break;
                case DockingStyle.Left:
                case DockingStyle.Right:
                    this.ctrlParseErrors.SetViewKind(ParseErrorsDock.ViewKind.HorizontalGrid);
                    break;
                // Any other dock style leaves the error grid's view kind as it is.
                default:
                    return;
            }
        }
        //----------------------------------------------------------------------
        private void ContentDockDockStateChanged(object sender, EventArgs e)
        {
            // Moving the content panel can change the fallback for both floating or filled docks,
            // so both are recomputed.
            ConfigResultDock();
            ConfigErrorDock();
        }
        //----------------------------------------------------------------------
        private void AnalyzeScriptBarItemClick(object sender, ItemClickEventArgs e)
        {
            // A new script object is built for each analysis, so the include-file handler attached
            // below is never added twice to the same instance.
            SqlPythiaScript ioScript = new SqlPythiaScript();
            ioScript.ProjectName = this.Project != null ? this.Project.Name : null;
            ioScript.FileName = this.ProjectFile != null ? this.ProjectFile.FileName : null;

            ioScript.LoadIncludedFile += Script_LoadIncludedFile;

            // The context carries the current connection and data set, with null for the second
            // argument. This handler does not call `IsScriptBusy`.
            var context = new ScriptExecutionContext(this.Connection, null, this.DataSet);
            string sourceCode;
            // The analysis covers only the selected text when a non-empty valid selection exists;
            // otherwise it covers the whole document.
            if (editor.Selection.IsValid && editor.Selection.SelLength != 0)
                sourceCode = editor.Selection.Text;
            else
                sourceCode = document.Text;

            DbConnection connection = context.Connection;
            // Pools are cleared only for a closed connection whose connection string is not
            // judged, via `IsValid` on the `IndexOf` result, to contain "pooling=false".
            if (connection != null && connection.State == ConnectionState.Closed && !connection.ConnectionString.IndexOf("pooling=false", StringComparison.OrdinalIgnoreCase).IsValid())
            {
                try
                {
                    using (var wait = new WaitCursor())
                    {
                        // Any error while clearing pools is swallowed, so the analyzer dialog
                        // opens either way.
                        connection.ClearAllPoolsByConnectionType();
                    }
                }
                catch (Exception)
                {
                }
            }

            using (var dlg = new ScriptAnalyzerForm(ioScript, context, sourceCode))
            {
                dlg.ShowDialog(this);
            }
        }
        //----------------------------------------------------------------------
        DbConnection ScriptControl_GetConnection()
        {
            // Always passes `false` to `OpenConnection`, where `ReExecuteScript` passes `true`.
            return this.OpenConnection(false);
        }
        //----------------------------------------------------------------------
        void ScriptControl_GetConnection(object sender, ScriptControl.GetConnectionEventArgs e)
        {
            // While the editor is busy, the requester is handed a null connection; the check
            // runs silently.
            e.Connection = IsScriptBusy(true, false) ? null : this.ScriptControl_GetConnection();
        }
        //----------------------------------------------------------------------
        void ScriptControl_InfoMessage(object sender, SqlPythiaScript.InfoMessageEventArgs e)
        {
            // Each info message goes through `OpenConnection(false)` and refreshes the status bar
            // only when that returns a connection.
            DbConnection connection = this.ScriptControl_GetConnection();
            if (connection != null)
                this.ChangeStatusBarButtons(connection);
        }
        //----------------------------------------------------------------------
        private void ShowReportBarItemClick(object sender, ItemClickEventArgs e)
        {
            // The busy check here is not silent, so the user is told why no report opens.
            if (IsScriptBusy(false, true))
                return;

            this.GridData.ShowReport();
        }
        //----------------------------------------------------------------------
        private void UpdateElapsedTime()
        {
            int now = Environment.TickCount;
            // `int` subtraction wraps in unchecked arithmetic, so the difference stays correct
            // even if `TickCount` rolls over between the start and now.
            int diff = now - runStartTick;
            TimeSpan time = TimeSpan.FromMilliseconds(diff);
            // Hours come from `TotalHours` cast to int, so they are not capped at 24; 3,725,000 ms
            // shows as "1:02:05".
            btnStatusExecutionTime.Caption = string.Format("{0}:{1:00}:{2:00}", (int)time.TotalHours, time.Minutes, time.Seconds);
        }
        //----------------------------------------------------------------------
    }
    //--------------------------------------------------------------------------
}
