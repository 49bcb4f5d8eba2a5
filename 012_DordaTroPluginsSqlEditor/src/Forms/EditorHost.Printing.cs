/*
 * Gives the SQL editor host its editor commands and runs scripts in the background. The public
 * methods drive the syntax editor (goto line, bookmarks) and print either the script as RTF or the
 * result grid, and the bar-item handlers forward to them. A script run passes through
 * ScriptWorker_DoWork, which opens and switches the connection and executes the script while the
 * pythiaScript field holds it. ScriptWorker_RunWorkerCompleted then unlocks the editor, refreshes
 * the grid and command output, starts the save worker and shows an alert. The Connection override
 * attaches every connection it hands out or receives, and CheckConnection reports open failures in
 * a dialog.
 */
using DevExpress.XtraPrinting;
using DordaTro.Plugins.Base.Forms;
using DordaTro.SqlScript;
using System;
using System.Data;
using System.ComponentModel;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DordaTro.Common;
using DordaTro.Dialogs;
using DordaTro.Dialogs.InfoBoxDialogs;
using DordaTro.Dialogs.SyntaxEditorDialogs;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Grid.Forms;
using Alsing.SourceCode;
using Alsing.Windows.Forms;
using Alsing.Windows.Forms.SyntaxBox;

namespace DordaTro.Plugins.SqlEditor.Forms
{
    public partial class EditorHost : BaseFrame
    {
        public void ShowGotoLineDialog()
        {
            // When the active view is not an EditViewControl the call does nothing; otherwise the
            // dialog opens modally with this host as owner and is disposed when it closes.
            var editView = editor.ActiveViewControl as EditViewControl;
            if (editView == null)
                return;
            using (var editorGotoLineForm = new EditorGotoLineForm(editView))
                editorGotoLineForm.ShowDialog(this);
        }

        /// <summary>
        /// The gutter margin follows the host's BackColor, and EditorHost_BackColorChanged
        /// reapplies it each time that color changes.
        /// </summary>
        private void UpdateGutterMarginColor()
        {
            editor.GutterMarginColor = BackColor;
        }

        private void EditorHost_BackColorChanged(object sender, EventArgs e)
        {
            UpdateGutterMarginColor();
        }

        public void ToggleBookmark()
        {
            editor.ToggleBookmark();
        }

        public void GotoPreviousBookmark()
        {
            editor.GotoPreviousBookmark();
        }

        public void GotoNextBookmark()
        {
            editor.GotoNextBookmark();
        }

        public void ClearBookmarks()
        {
            // Each row's bookmark flag is cleared directly on the document, and Invalidate then
            // asks the editor to repaint so the cleared bookmarks are redrawn.
            foreach (Row row in document)
                row.Bookmarked = false;

            editor.Invalidate();
        }

        public void PrintScript()
        {
            // The four script print methods differ in two ways: the flag passed to ExportToRTF
            // (false here and in PrintScriptQuick, true in the two Selection methods) and the
            // printing path. PrintRtfText gets this host as owner, while the Quick variants send
            // the RTF to ExecutePrintCommandForRtf with PrintDirect. Without an active
            // EditViewControl nothing is printed.
            var editView = editor.ActiveViewControl as EditViewControl;                
            if (editView != null)
                Printing.PrintRtfText(this, editView.ExportToRTF(false));                    
        }   

        public void PrintScriptQuick()
        {
            var editView = editor.ActiveViewControl as EditViewControl;                
            if (editView != null)
                Printing.ExecutePrintCommandForRtf(editView.ExportToRTF(false), PrintingSystemCommand.PrintDirect);            
        }

        public void PrintScriptSelection()
        {
            var editView = editor.ActiveViewControl as EditViewControl;                
            if (editView != null)
                Printing.PrintRtfText(this, editView.ExportToRTF(true));                       
        }
        
        public void PrintScriptSelectionQuick()
        {
            var editView = editor.ActiveViewControl as EditViewControl;                
            if (editView != null)
                Printing.ExecutePrintCommandForRtf(editView.ExportToRTF(true), PrintingSystemCommand.PrintDirect);
        }

        public void PrintGrid()
        {            
            // PrintGrid passes this host as owner, and PrintGridQuick issues PrintDirect without
            // one; neither method checks for a running script, which the bar handlers below do.
            GridData.PrintGrid(this);
        }

        public void PrintGridQuick()
        {            
            GridData.ExecutePrintCommand(PrintingSystemCommand.PrintDirect);
        }
                
        private void ScriptWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The script is handed on as the result. When DoWork throws, reading the result throws
            // again, so the completion handler then takes the script that it started.
            e.Result = e.Argument;
            // pythiaScript exposes the running script only while Execute runs. The finally clears
            // it even when opening the connection or executing throws, and that exception still
            // reaches RunWorkerCompleted as e.Error.
            var script = (SqlPythiaScript) e.Argument;
            var connection = ScriptControl_GetConnection();
            pythiaScript = script;
            try
            {                
                // An already open connection is reused. Reading Connection goes through the
                // override below, so AttachConnection runs before its Database is compared. A
                // blank target leaves the current database: target "sales" against current
                // "master" switches, while target "" does not.
                if (connection.State != ConnectionState.Open)
                    connection.Open();
                var database = Connection.Database;                 
                
                if (!string.IsNullOrWhiteSpace(database) && database != connection.Database)
                    connection.ChangeDatabase(database);

                // Execute receives the connection prepared above, this host's DataSet as the
                // target for results, the host's synchronization context and executeWorker.
                var context = new ScriptExecutionContext(connection, null, DataSet);
                context.SynchronizationContext = this.context;
                context.BackgroundWorker = executeWorker;
                script.Execute(context);
            }
            finally
            {
                pythiaScript = null;
            }
        }
        
        private void ScriptWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {            
            WinAPI.KillTimer(this, 1);

            // Result holds the script unless DoWork threw (opening the connection, for example).
            var script = (SqlPythiaScript) (e.Error == null ? e.Result : runScript);
            try
            {                
                // The editor is made editable again and IsRunning is cleared inside the try, so a
                // failure later in the grid or output refresh still reaches the finally that
                // starts the save worker.
                editor.ReadOnly = false;
                GridData.IsModified = false; 
               
                ctrlCommandOutput.StopListenScript(script);
                ctrlParseErrors.StopListenScript(script);

                IsRunning = false;

                // The GridData is rebound only when it already shows this editor's DataSet and the run
                // produced at least one table; otherwise the GridData keeps its current source.
                if (GridData.DataSource != null && 
                    GridData.DataSource == DataSet &&
                    DataSet.Tables.Count > 0)
                {
                    GridData.DataSource = DataSet;
                    // A grid with no member yet shows the first table; one that already has a
                    // member keeps it and only reloads its view.
                    if (string.IsNullOrWhiteSpace(GridData.DataMember))
                        GridData.DataMember = DataSet.Tables[0].TableName;
                    else
                        GridData.ReloadGridView();
                }

                // The output pane is rebuilt from script.Commands inside one update batch, and the
                // finally pairs EndUpdate with BeginUpdate even when AddScriptCommand throws.
                ctrlCommandOutput.Clear();
                ctrlCommandOutput.BeginUpdate();
                try
                {
                    foreach (var command in script.Commands)
                    {                        
                        ctrlCommandOutput.AddScriptCommand(command);
                    }
                }
                finally
                {
                    ctrlCommandOutput.EndUpdate();
                }                
            }
            finally
            {
                // The save worker starts after a successful run, after a failed run and after a
                // refresh that throws. The IsBusy guard avoids calling RunWorkerAsync on a worker
                // that is still saving, which would throw InvalidOperationException.
                if (!saveWorker.IsBusy)
                    saveWorker.RunWorkerAsync();
            }       
        
            // Builds the name shown in the alert: a project file "scripts\q.sql" appears as "q.sql
            // (scripts\q.sql)". Without a project file the name is empty and the message reads
            // "Script  finished ...".
            var fileName = base.ProjectFile != null ? ProjectFile.FileName : string.Empty;
            if (!string.IsNullOrWhiteSpace(fileName))
                fileName = string.Format("{0} ({1})", Path.GetFileName(fileName), fileName);

            // On failure the parse error panel is shown when it holds errors, otherwise the
            // command output, and the message prefers the worker exception over the script's
            // LastErrorMessage. On success the grid panel is shown only when the DataSet has
            // tables.
            if (script.Result != SqlPythiaScript.ScriptResult.Success)
            {
                dockManager.ActivePanel = ctrlParseErrors.ErrorCount > 0 ? dockParseErrors : dockCommandOutput;
                alertControl.Show(this, "SQL Pythia script",
                                    string.Format("Script {0} finished with error(s):\r\n{1}",
                                                  fileName, e.Error != null ? e.Error.Message : script.LastErrorMessage),
                                EditorHostResources.text_bubble_close_32);
            }
            else
            {
                dockManager.ActivePanel = DataSet != null && DataSet.Tables.Count > 0 ? dockGrid : dockCommandOutput;
                alertControl.Show(this, "SQL Pythia script",
                                string.Format("Script {0} finished successfully.", fileName),
                                EditorHostResources.script_info_32);
            }
            if (editor.CanFocus)
                editor.Focus();
        }
        
        /// <summary>
        /// The edit, find, print-script and bookmark handlers forward to the matching method with
        /// no checks; only the two grid print handlers test IsScriptBusy first.
        /// </summary>
        private void UndoItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            Undo();
        }

        private void RedoItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            Redo();
        }

        private void PasteItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            Paste();
        }

        private void CutItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            Cut();
        }

        private void CopyItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            Copy();
        }

        private void CopyAsRtfItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            CopyAsRtf();
        }

        private void FindItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowFindDialog(false);
        }

        private void ReplaceItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowFindDialog(true);
        }

        private void GotoLineItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowGotoLineDialog();
        }

        private void PrintScriptItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            PrintScript();
        }

        private void PrintScriptQuickItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            PrintScriptQuick();
        }

        private void PrintScriptSelectionItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            PrintScriptSelection();
        }

        private void PrintScriptSelectionQuickItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            PrintScriptSelectionQuick();
        }

        /// <summary>
        /// The GridData is not printed while a script is running, because the worker may still be
        /// filling the DataSet.
        /// </summary>
        private void PrintGridItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (IsScriptBusy(false, true))
                return;
            PrintGrid();
        }

        private void PrintGridQuickItem_ItemClick(object sender, ItemClickEventArgs e)
        {            
            if (IsScriptBusy(false, true))
                return;

            PrintGridQuick();
        }

        private void ToggleBookmarkItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            ToggleBookmark();
        }

        private void PreviousBookmarkItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            GotoPreviousBookmark();
        }

        private void NextBookmarkItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            GotoNextBookmark();
        }

        private void ClearBookmarksItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            ClearBookmarks();
        }
                
        private void SaveStoredDataSet()
        {
            // A project file that belongs to a project is saved through the ProjectFile overload
            // of SaveDataSet. Otherwise the DataSet is stored next to the loose script, so "q.sql"
            // becomes "q" with Project.StoredDataSetExtension. A missing DataSet, or no project
            // together with a blank FileName, saves nothing.
            if (DataSet == null)
                return;
            if (base.ProjectFile != null && base.ProjectFile.Project != null)
            {
                SaveDataSet(ProjectFile, DataSet);
                return;
            }
            if (FileName == null)
                return;
            if (string.IsNullOrWhiteSpace(FileName))
                return;
            var dataSetFileName = Path.ChangeExtension(base.FileName,
                                                       Project.StoredDataSetExtension);
            SaveDataSet(DataSet, dataSetFileName);
        }

        /// <summary>
        /// The parameterless overload may create the connection and reports errors in a dialog.
        /// </summary>
        public bool CheckConnection()
        {
            return CheckConnection(true, false);
        }

        /// <summary>
        /// OpenConnection(canCreate) either succeeds, and focus moves to the editor, or its
        /// exception, of any type, becomes false, with an error InfoBox unless silent is true.
        /// </summary>
        public bool CheckConnection(bool canCreate, bool silent)
        {
            try
            {
                OpenConnection(canCreate);
                ActiveControl = editor;
                return true;
            }
            catch (Exception ex)
            {
                if (!silent)
                    InfoBox.Show(this,
                                 Solution.ProgramName,
                                 "Error",
                                 ex.Message,
                                 InfoBoxIcon.Error);
                return false;
            }
        }

        #region public overrides

        /// <summary>
        /// Both accessors pass the connection to AttachConnection: the getter on every read,
        /// including the read in ScriptWorker_DoWork, and the setter with the value base.Connection
        /// returns after the assignment.
        /// </summary>
        public override DbConnection Connection
        {
            get
            {
                var connection = base.Connection;
                AttachConnection(connection);
                return connection;
            }
            set
            {
                base.Connection = value;
                AttachConnection(base.Connection);
            }
        }        


        #endregion
    }
}
