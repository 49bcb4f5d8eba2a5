/*
 * Hosts a SQL script editor with a result grid, parse-error and command-output docks and ribbon
 * commands. The constructor builds the controls, rebinds several editor key actions and loads
 * PL/SQL highlighting into the document parser. The line members read and write document rows. A
 * nesting update counter decides the flag that AddLine and InsertLine pass to the document.
 * RecreateDataSet and DestroyDataSet replace or drop the frame's data set, keep DataCache in step
 * and raise DataSetRecreated. Closing is refused while a script runs; otherwise it waits for
 * loading, saves the grid, waits for saving and then drops the data set.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Text;
using System.Threading;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Alerter;

using Alsing.SourceCode;
using Alsing.Windows.Forms;
using Alsing.Windows.Forms.SyntaxBox;

using DordaTro.Common;
using DordaTro.SqlScript;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;
using DordaTro.Dialogs;
using DordaTro.Dialogs.InfoBoxDialogs;

namespace DordaTro.Plugins.SqlEditor.Forms
{
    public partial class EditorHost : BaseFrame
    {
        // WM_APP + 1: Mono uses WM_USER + 1 (1025) for its own mouse-enter message.
        internal const int UserMessage = 0x8001;
        /// <summary>
        /// Distinct single-bit values 1 and 2, so both can be combined in one uint mask.
        /// </summary>
        internal const uint FirstFlag = 1u;
        internal const uint SecondFlag = 2u;
        internal const string LayoutResourceName = "Layout.pythialayout";

        /// <summary>
        /// Nesting depth of BeginUpdate/EndUpdate pairs; zero means no update is open.
        /// </summary>
        private int updateCount = 0;

        /// <summary>
        /// Captured when the instance is constructed, so it is the creating thread's context, or
        /// null if that thread has none installed.
        /// </summary>
        private readonly SynchronizationContext context = SynchronizationContext.Current;
        private SqlPythiaScript pythiaScript = null;
        // The script of the last run, for the completion handler when the run threw.
        private SqlPythiaScript runScript = null;

        private static readonly Encoding PlainTextCodePage = Encoding.UTF8;
        private static readonly Color SeparatorColor = Color.Gainsboro;

        private bool unfoldAllOnLoad;
        private bool dotPressed;
        private int runStartTick;

        private int state;
        private bool isLoading;
        private bool isClosing;

        private IContainer components;
        private DockManager dockManager;
        private EditorControl editor;
        private SyntaxDocument document;
        private DockPanel dockGrid;
        private ControlContainer dockGrid_Container;
        private DordaTro.Plugins.Grid.Forms.Grid GridData;
        private DockPanel panelContainer;
        private DockPanel dockParseErrors;
        private ControlContainer dockParseErrors_Container;
        private ParseErrorsDock ctrlParseErrors;
        private DockPanel dockCommandOutput;
        private ControlContainer dockCommandOutput_Container;
        private CommandOutputDock ctrlCommandOutput;
        private BackgroundWorker executeWorker;
        private RibbonPageCategory ribbonPageCategoryScript;
        private RibbonPage ribbonPageEdit;
        private RibbonPageGroup ribbonPageGroupUndoRedo;
        private RibbonPageGroup ribbonPageGroup2;
        private RibbonPageGroup ribbonPageGroupFind;
        private BarButtonItem btnUndo;
        private BarButtonItem btnRedo;
        private BarButtonItem btnFind;
        private BarButtonItem btnReplace;
        private BarButtonItem btnGotoLine;
        private BarButtonItem btnPrintPreview;
        private BarButtonItem btnPrintQuickPrint;
        private BarButtonItem btnPrintSelection;
        private RibbonPageGroup ribbonPageGroupPrint;
        private RibbonPageGroup ribbonPageGroupPrintGrid;
        private RibbonPageGroup ribbonPageGroupBookmarks;
        private BarButtonItem btnPrintSelectionQuick;
        private BarButtonItem btnPrintGrid;
        private BarButtonItem btnPrintGridQuick;
        private BarButtonItem btnBookmarksToggle;
        private BarButtonItem btnBookmarksPrevious;
        private BarButtonItem btnBookmarksNext;
        private BarButtonItem btnBookmarksClear;
        private RibbonPageGroup ribbonPageGroupQuery;
        private BarButtonItem btnQueryExecute;
        private RibbonPage ribbonPageRun;
        private RibbonPageGroup ribbonPageGroupDataSet;
        private BarButtonGroup barGroupQueryExecute;
        private BarButtonItem btnQueryExecuteSelection;
        private BarButtonItem btnQueryExecuteCommandUnderCursor;
        private BarButtonItem btnQueryExecuteScript;
        private BarButtonItem btnQueryStopScript;
        private BarButtonGroup btnGroupQueryNavigate;
        private BarButtonItem btnQueryNavigateFirst;
        private BarButtonItem btnQueryNavigatePrevious;
        private BarButtonItem btnQueryNavigateNext;
        private BarButtonItem btnQueryNavigateLast;
        private BarButtonItem btnDataSetEdit;
        private RibbonPageGroup ribbonPageGroupEdit;
        private BarButtonItem btnEditPaste;
        private BarButtonItem btnEditCut;
        private BarButtonItem btnEditCopy;
        private BarButtonItem btnEditCopyRtf;
        private RibbonPageGroup ribbonPageGroupFile;
        private BarButtonItem btnFileImport;
        private BarButtonItem btnFileExport;
        private BarButtonItem btnQueryNavigateCurrent;
        private BarButtonItem btnQueryScriptInfo;
        private DockPanel dockScriptStick;
        private ControlContainer dockPanel1_Container;
        private ScriptControl scriptStick;
        private AutoHideContainer hideContainerRight;
        private RibbonPageGroup ribbonGroupFile;
        private BarButtonItem btnPrintReport;
        private AlertControl alertControl;
        private BarButtonItem btnFileSave;
        private PopupMenu popupEditor;
        private BarStaticItem btnStatusProvider;
        private BarStaticItem btnStatusConnectionString;
        private BarStaticItem btnStatusExecutionTime;
        private BackgroundWorker saveWorker;
        private BackgroundWorker loadWorker;
        private BarButtonItem btnEditFoldAll;
        private BarButtonItem btnEditUnfoldAll;
        private BarStaticItem btnStatusCursorPosition;
        private BarButtonItem btnConnectionChangeConnection;
        private RibbonPageGroup ribbonPageGroupConnection;
        private BarButtonItem btnConnectionShowSchemas;

        /// <summary>
        /// SetupIcons and SetupSyntax use the editor and document fields, so they must run after
        /// InitializeComponent.
        /// </summary>
        public EditorHost()
        {
            InitializeComponent();
            SetupIcons();
            SetupSyntax();
        }

        #region Inherited

        /// <summary>
        /// Raised by both RecreateDataSet and DestroyDataSet, so handlers must cope with DataSet
        /// being null.
        /// </summary>
        public event EventHandler DataSetRecreated;

        public override ItemTemplate DefaultTemplate
        {
            get { return SqlScriptTemplate.DefaultTemplate; }
        }

        /// <summary>
        /// Refuses to close while either worker or the script control is busy. Otherwise it waits
        /// for loading, saves the GridData, waits for saving and drops the data set before the base
        /// close runs.
        /// </summary>
        public override void ProcessFrameClosing(FormClosingEventArgs e)
        {
            if (executeWorker.IsBusy || scriptStick.IsBusy)
            {
                InfoBox.Show(this, Solution.ProgramName, "Script is running", "Please cancel script or wait until it will finish.", InfoBoxIcon.Information, InfoBoxButtons.OK);

                // Cancelling keeps the frame open, and the early return skips all the waiting and
                // the data set drop below.
                e.Cancel = true;
                return;
            }

            // The wait cursor is restored when the using block ends, even if the save or the base
            // close throws.
            using (new WaitCursor())
            {
                // Saving must not start while the load is still filling the GridData. DoEvents keeps
                // the UI thread pumping so completion callbacks posted to it can run while this
                // loop polls.
                while (loadWorker.IsBusy)
                {
                    Application.DoEvents();

                    Thread.Sleep(100);
                }

                // Table properties are pushed into the GridData only when a data set exists, so that
                // SaveChanges sees the current state.
                if (DataSet != null)
                    GridData.UpdateTableProperties();

                GridData.SaveToDataSet();

                if (GridData.IsModified)
                {
                    // If a save is already running, no second one is started; the loop below waits
                    // for whichever save is active.
                    if (!saveWorker.IsBusy)
                    {
                        saveWorker.RunWorkerAsync();

                        Thread.Sleep(100);
                    }
                }

                // With a WinForms context, a BackgroundWorker stays busy until its completion is
                // delivered through the UI message queue, so without DoEvents this loop could spin
                // forever.
                while (saveWorker.IsBusy)
                {
                    Application.DoEvents();

                    Thread.Sleep(100);
                }

                // The data set is dropped only after the save worker is idle.
                DataSet = null;

                // The base close runs last, after the grid has been saved and the data set
                // dropped.
                base.ProcessFrameClosing(e);
            }
        }

        #endregion

        #region Editor

        private void SetupIcons()
        {
            // The editor's built-in G, F and H bindings are removed first, so the actions added
            // below with the same key and flags are the ones that handle those keys.
            editor.RemoveKeyboardAction(Keys.G, false, true, false);
            editor.RemoveKeyboardAction(Keys.F, false, true, false);
            editor.RemoveKeyboardAction(Keys.H, false, true, false);

            KeyboardAction k;

            // Space is bound to its own handler; unlike the G, F and H actions, its final flag is
            // false.
            k = new KeyboardAction(Keys.Space, false, true, false, false, new ActionDelegate(HandleEditorKeyPressOver));

            editor.KeyboardActions.Add(k);

            k = new KeyboardAction(Keys.G, false, true, false, true, new ActionDelegate(HandleEditorKeypressGo));

            editor.KeyboardActions.Add(k);

            k = new KeyboardAction(Keys.F, false, true, false, true, new ActionDelegate(HandleEditorKeypressFind));
            
            editor.KeyboardActions.Add(k);

            k = new KeyboardAction(Keys.H, false, true, false, true, new ActionDelegate(HandleEditorKeypressReplace));

            editor.KeyboardActions.Add(k);

            UpdateParameters();

            // Assign special icons:

            editor.GutterIcons.Images[1] = Utils.GetEmbeddedResourceImage(Assembly.GetExecutingAssembly(), "Images.bookmark_17.png");
        }

        private void SetupSyntax()
        {
            SyntaxDefinition d = SyntaxHighlighters.GetSyntaxDefinition(SyntaxHighlighters.SyntaxFile.Plsql);

            // The parser is given the PL/SQL definition once, at construction.
            document.Parser.Init(d);
        }

        #endregion

        #region Properties

        public string[] Lines
        {
            get
            {
                return document.Lines;
            }
            set
            {
                document.Lines = value;
            }
        }

        public int LineCount
        {
            get { return document.Count; }
        }

        /// <summary>
        /// X and Y are copied straight across in both directions, so callers use the editor's own
        /// coordinate meaning.
        /// </summary>
        public Point CaretPosition
        {
            get
            {
                TextPoint p = editor.Caret.Position;

                return new Point(p.X, p.Y);
            }
            set
            {
                editor.Caret.Position = new TextPoint(value.X, value.Y);
            }
        }

        /// <summary>
        /// Out-of-range indexes return an empty string instead of throwing; with 3 lines,
        /// GetLine(-1) and GetLine(3) both give "".
        /// </summary>
        public string GetLine(int index)
        {
            // Returns line at row index:
            
            if (index >= 0 && index < document.Count)
            {
                Row row = document[index];

                return row.Text;
            }
            else
                return string.Empty;
        }

        public void SetLine(int index, string value)
        {
            // Unlike GetLine, an index outside 0 to Count-1 throws; with 3 lines, index 3 throws.
            if (index < 0 || index >= document.Count)
                throw new ArgumentException("Index can not be less than 0 or greater than number of lines in document.", "index");

            // Set row text:

            document[index].Text = value;
        }

        public int AddLine(string value)
        {
            // Passes true only while no BeginUpdate is open and returns the new row's index as the
            // document reports it.
            Row r = document.Add(value, UpdateCount <= 0);

            return r.Index;
        }
        
        public void InsertLine(int index, string value)
        {
            // Uses the same update flag as AddLine, but does no range check of its own on index.
            document.Insert(value, index, UpdateCount <= 0);
        }

        /// <summary>
        /// Returns the depth after the increment; two nested calls return 1 and then 2.
        /// </summary>
        public int BeginUpdate()
        {
            // Increment update count:
            
            updateCount = updateCount + 1;

            return updateCount;
        }

        public int EndUpdate()
        {
            // Decrement updateCount if it's greater than 0:
            
            if (updateCount > 0)
                updateCount = updateCount - 1;
            else
                throw new InvalidOperationException("Document is not updating.");

            return updateCount;
        }

        public string SelectedText
        {
            get { return editor.Selection.Text; }
        }

        /// <summary>
        /// Copies the selection's logical bounds field by field into the common TextRange type, so
        /// callers do not depend on the editor library's range type.
        /// </summary>
        public DordaTro.Common.TextRange SelectedRange
        {
            get
            {
                Alsing.SourceCode.TextRange r = editor.Selection.LogicalBounds;

                DordaTro.Common.TextRange rr = new DordaTro.Common.TextRange();

                rr.FirstRow = r.FirstRow;
            
                rr.FirstColumn = r.FirstColumn;
                rr.LastRow = r.LastRow;
                rr.LastColumn = r.LastColumn;

                return rr;
            }
        }

        #endregion

        #region StrongReferencingDataSet

        public int UpdateCount
        {
            get { return updateCount; }
        }

        /// <summary>
        /// The null check lets the event fire safely when nothing has subscribed.
        /// </summary>
        protected virtual void FireDataSetRecreated()
        {
            if (DataSetRecreated != null)
                DataSetRecreated(this, EventArgs.Empty);
        }

        public void RecreateDataSet()
        {
            if (DataSet != null)
            {
                // The old data set is cleared before it is replaced, so anything still holding it
                // sees it empty.
                DataSet.Clear();
            }

            _DataSet = new DataSet(Solution.ProgramName);

            // Registered under the project file's ID when that file has a project, otherwise under
            // the details project's ID, and not cached at all when neither exists. CheckEntry runs
            // before the indexer so the entry is there to receive the data set.
            if (ProjectFile != null && ProjectFile.Project != null)
            {
                DataCache.MainCache.CheckEntry(ProjectFile.ID);

                DataCache.MainCache[ProjectFile.ID].AssignDataSet(_DataSet);
            }
            else
            {
                if (DetailsProject != null)
                {
                    DataCache.MainCache.CheckEntry(DetailsProject.ID);

                    DataCache.MainCache[DetailsProject.ID].AssignDataSet(_DataSet);
                }
            }

            // Change handlers are attached to the new data set before the event fires, so
            // subscribers see a fully wired set.
            _DataSet.Tables.CollectionChanging += new CollectionChangeEventHandler(Tables_CollectionChanging);

            _DataSet.Tables.CollectionChanged += new CollectionChangeEventHandler(Tables_CollectionChanged);
            _DataSet.Relations.CollectionChanged += new CollectionChangeEventHandler(Relations_CollectionChanged);

            FireDataSetRecreated();
        }

        /// <summary>
        /// Removes cache entries under both the project file ID and the details project ID, whereas
        /// RecreateDataSet registers under only one of them.
        /// </summary>
        public void DestroyDataSet()
        {
            if (DataSet != null)
                DataSet.Clear();

            _DataSet = null;

            if (ProjectFile != null)
                DataCache.MainCache.RemoveDataSet(ProjectFile.ID);

            if (DetailsProject != null)
                DataCache.MainCache.RemoveDataSet(DetailsProject.ID);

            // Fired with DataSet now null, so subscribers can clear their views.
            FireDataSetRecreated();
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Hands the editor's connection to the script stick and shows it in the status bar, once
        /// per connection.
        /// </summary>
        private void AttachConnection(DbConnection connection)
        {
            // Reassigning the same connection is skipped, so the status bar is refreshed only when
            // the connection actually changes.
            if (scriptStick.Connection == connection)
                return;

            scriptStick.Connection = connection;
            ChangeStatusBarButtons(connection);
        }

        /// <summary>
        /// The editor line of a parse error: errors count lines from the start of the run text,
        /// which starts ScriptOffset.Y lines down the editor.
        /// </summary>
        private int GetParseErrorAbsoluteLineIndex(SqlPythiaScript.ParseError error)
        {
            return error.Line + ctrlParseErrors.ScriptOffset.Y;
        }

        /// <summary>
        /// A name needs brackets when it starts with a digit or holds anything but letters,
        /// digits and underscores.
        /// </summary>
        private static bool RequiresBrackets(string name)
        {
            // Null and empty names need no brackets.
            if (string.IsNullOrEmpty(name))
                return false;

            // A leading digit forces brackets, e.g. "1abc".
            if (char.IsDigit(name[0]))
                return true;

            foreach (char c in name)
            {
                // Any other character forces brackets: "order date" needs them because of the
                // space, "Order_Date" does not. char.IsLetterOrDigit also accepts non-ASCII
                // letters, so such names pass without brackets.
                if (!char.IsLetterOrDigit(c) && c != '_')
                    return true;
            }

            return false;
        }

        #endregion
    }
}
