/*
 * Shows the define descriptor in a property grid next to a grid bound to the DataView that
 * SqlPythiaScript.GetDataView returns for the script text and connection. On Load the descriptor
 * goes into the property grid and OpenData runs: it creates a connection, fills the script's
 * Defines from the project and solution configuration, gets the view, adds a boolean selection
 * column and binds the result through DataSource. The toolbar buttons bulk-edit that selection
 * column, reopen the script in ScriptEditor and rerun OpenData, or print the grid. The connection
 * and script text fields are shared between OpenData and the script editor.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;

using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using DordaTro.Common;
using DordaTro.Dialogs;
using DordaTro.Plugins.Base;
using DordaTro.SqlScript;
using DordaTro.Plugins.Grid;
using DordaTro.Plugins.SqlEditor.Forms;

namespace DordaTro.SqlPythia.Editors.Shared.Forms {
    public partial class ScriptParametersEditor : BaseForm {
        /// <summary>
        /// The three bulk edits SetSelection can apply to the selection column of every row in the
        /// view.
        /// </summary>
        private enum SelectionAction {
            SelectAll,
            SelectNone,
            Toggle
        }

        private DefineDescriptorClass defineDescriptor;
        private string providerName;
        private string connectionString;
        private string scriptText;
        /// <summary>
        /// Null until OpenData succeeds; replaced on each OpenData call and passed to ScriptEditor
        /// when editing the command.
        /// </summary>
        private DbConnection connection;
        /// <summary>
        /// Only ProjectConfiguration and SolutionConfiguration are read by FillDefines; any other
        /// value adds no defines.
        /// </summary>
        private object configuration;

        public ScriptParametersEditor(DefineDescriptorClass defineDescriptor, string providerName, string connectionString, string scriptText, object configuration) {
            InitializeComponent();
            this.defineDescriptor = defineDescriptor;
            this.providerName = providerName;
            this.connectionString = connectionString;
            this.scriptText = scriptText;
            this.configuration = configuration;
        }

        #region Properties/DataSource
        /// <summary>
        /// The setter unbinds the old source and clears leftover format conditions and expanded
        /// details before binding, so nothing carries over from the previous view. With a null
        /// value the grid is left empty and no column setup is done. Otherwise columns are rebuilt
        /// from the new table, the selection column is moved to the first position, stored table
        /// layout is applied, and every column is switched to custom sorting.
        /// </summary>
        public DataView DataSource {
            get { return (gridRunner.DataSource as DataView); }
            set {
                this.gridRunner.DataMember = null;
                this.gridRunner.DataSource = null;
                ClearView();
                this.gridRunner.DataSource = value;
                this.gridRunner.RefreshDataSource();
                if (value == null)
                    return;
                if (this.gridRunner.MainView != null)
                    this.gridRunner.MainView.PopulateColumns();
                // This field name must match the one used in AddSelectedColumn and SetSelection,
                // or the column stays wherever PopulateColumns put it.
                GridColumn column = this.viewRunner.Columns.ColumnByFieldName("SqlPythia\\Runner\\Selected");
                if (column != null) {
                    column.Visible = true;
                    column.VisibleIndex = 0;
                }
                TableProperties properties = new TableProperties();
                properties.Compact = true;
                properties.LoadGridView(this.viewRunner, value.Table);
                properties.Unpack(this.viewRunner);
                // Custom sort mode on every column makes the grid raise
                // viewRunner_CustomColumnSort for each comparison.
                SetGridOptions(this.viewRunner);
            }
        }

        /// <summary>
        /// Does nothing when the grid has no main view; detail rows are collapsed only when that
        /// view is a GridView.
        /// </summary>
        public void ClearView() {
            BaseView obj = this.gridRunner.MainView;
            if (obj == null)
                return;
            obj.FormatConditions.Clear();
            if (obj is GridView)
                ((GridView)obj).CollapseAllDetails();
        }

        private static void SetGridOptions(GridView grid) {
            foreach (GridColumn col in grid.Columns)
                col.SortMode = ColumnSortMode.Custom;
        }
        #endregion

        #region CheckMember
        /// <summary>
        /// Case-insensitive linear scan over the keys, so "Env" matches "ENV".
        /// </summary>
        private bool CheckMember(Defines defines, string member) {
            foreach (string key in defines.Keys) {
                if (string.Compare(key, member, true) == 0)
                    return true;
            }
            return false;
        }
        #endregion
        #region Open
        /// <summary>
        /// Project defines are written first, and a later project define with the same name
        /// overwrites an earlier one. Solution defines are added only when no key matches
        /// case-insensitively, so a project define always wins over a solution define. For a
        /// project configuration the solution defines come from the solution's active
        /// configuration; defines with an empty name are skipped.
        /// </summary>
        private void FillDefines(Defines defines) { 
            ProjectDefineCollection proDef = null;
            SolutionDefineCollection solDef = null;
            if (this.configuration is ProjectConfiguration) {
                proDef = ((ProjectConfiguration)this.configuration).Defines;
                Project project = ((ProjectConfiguration)this.configuration).Project;
                if (project != null) {
                    if (project.Solution != null && project.Solution.ActiveConfiguration != null)
                        solDef = project.Solution.ActiveConfiguration.Defines;
                }
            }
            else if (this.configuration is SolutionConfiguration) {
                solDef = ((SolutionConfiguration)this.configuration).Defines;
            }
            if (proDef != null) {
                foreach (ProjectDefine define in proDef) {
                    if (string.IsNullOrEmpty(define.Name))
                        continue;
                    defines[define.Name] = define.Value;
                }
            }
            if (solDef != null) {
                foreach (SolutionDefine define in solDef) {
                    if (CheckMember(defines, define.Name) || string.IsNullOrEmpty(define.Name))
                        continue;
                    defines[define.Name] = (string)define.Value;
                }
            }
        }

        /// <summary>
        /// An empty script text returns at once and leaves the current grid contents unchanged, as
        /// does a null connection from CreateDbConnection.
        /// </summary>
        private void OpenData() {
            if (string.IsNullOrEmpty(this.scriptText))
                return;
            using (new WaitCursor()) {
                this.connection = DordaTro.Common.Utils.CreateDbConnection(this.providerName, this.connectionString);
                if (this.connection != null) {
                    SqlPythiaScript script = new SqlPythiaScript();
                    FillDefines(script.Defines);
                    DataView view = script.GetDataView(this.connection, this.scriptText);
                    // The column must exist before binding so the DataSource setter can find it
                    // and place it first.
                    AddSelectedColumn(view);
                    this.DataSource = view;
                }
            }
        }
        #endregion
        #region Events
        #region private void ScriptParametersEditor_Load(object sender, EventArgs e)

        private void ScriptParametersEditor_Load(object sender, EventArgs e) {
            this.propDefines.SelectedObject = this.defineDescriptor;
            OpenData();
        }
        #endregion
        #region private void viewRunner_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        /// <summary>
        /// Only pairs of strings are handled here and compared with StringLogicalComparer; any
        /// other value types are left unhandled so the grid sorts them itself, and an event already
        /// handled elsewhere is not touched.
        /// </summary>
        private void viewRunner_CustomColumnSort(object sender, CustomColumnSortEventArgs e) {
            if (e.Handled)
                return;
            if (e.Value1 is string && e.Value2 is string) {
                e.Handled = true;
                e.Result = DordaTro.Common.StringLogicalComparer.Compare(
                    (string)e.Value1, (string)e.Value2);
            }
        }

        #endregion
        #region AddSelectedColumn(DataView view)

        /// <summary>
        /// The column is non-nullable with a default of true, so every row starts selected and
        /// SetSelection's bool cast never sees DBNull. DataColumnCollection.Add throws
        /// DuplicateNameException if the table already has a column with this name.
        /// </summary>
        private DataColumn AddSelectedColumn(DataView view) {
            if (view == null)
                return null;
            DataTable dataTable = view.Table;
            if (dataTable == null)
                return null;
            DataColumn col = new DataColumn("SqlPythia\\Runner\\Selected", typeof(bool));
            col.AllowDBNull = false;
            col.DefaultValue = true;
            dataTable.Columns.Add(col);
            return col;
        }
        #endregion
        #region private void SetSelection(SelectionAction action)

        /// <summary>
        /// Enumerating the DataView yields only the rows its own RowFilter lets through, so rows
        /// outside that filter keep their value. Does nothing when there is no bound view or the
        /// selection column is missing. Example: with rows true, false, true, Toggle gives false,
        /// true, false.
        /// </summary>
        private void SetSelection(SelectionAction action) {
            int index = -1;
            DataView dataView = this.DataSource;
            if (dataView == null || dataView.Table == null)
                return;

            index = dataView.Table.Columns.IndexOf("SqlPythia\\Runner\\Selected");
            if (index < 0)
                return;
            foreach (DataRowView row in dataView) {
                switch (action) {
                    case SelectionAction.SelectAll:
                        row[index] = true;
                        break;
                    case SelectionAction.SelectNone:
                        row[index] = false;
                        break;
                    case SelectionAction.Toggle:
                        row[index] = !(bool)row[index];
                        break;
                }
            }
        }
        #endregion

        #region btnRunnerSelectAll_ItemClick(object sender, ItemClickEventArgs e)

        private void btnRunnerSelectAll_ItemClick(object sender, ItemClickEventArgs e) {
            this.SetSelection(SelectionAction.SelectAll);
        }
        #endregion
        #region btnRunnerSelectNone_ItemClick(object sender, ItemClickEventArgs e)

        private void btnRunnerSelectNone_ItemClick(object sender, ItemClickEventArgs e) {
            this.SetSelection(SelectionAction.SelectNone);
        }
        #endregion
        #region btnRunnerToggleSelection_ItemClick(object sender, ItemClickEventArgs e)

        private void btnRunnerToggleSelection_ItemClick(object sender, ItemClickEventArgs e) {
            this.SetSelection(SelectionAction.Toggle);
        }
        #endregion
        #region btnRunnerEditCommand_ItemClick(object sender, ItemClickEventArgs e)

        /// <summary>
        /// On OK the edited text replaces the stored script and OpenData creates a new connection
        /// and rebinds the grid; Cancel leaves both text and grid as they were.
        /// </summary>
        private void btnRunnerEditCommand_ItemClick(object sender, ItemClickEventArgs e) {
            using (ScriptEditor editor = new ScriptEditor()) {
                editor.Connection = this.connection;
                editor.ScriptText = this.scriptText;
                if (editor.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;
                this.scriptText = editor.ScriptText;
                this.OpenData();
            }
        }
        #endregion
        #region btnRunnerPreview_ItemClick(object sender, ItemClickEventArgs e)
        /// <summary>
        /// Prints or previews the grid with this form as the owner.
        /// </summary>
        private void btnRunnerPreview_ItemClick(object sender, ItemClickEventArgs e) {
            Printing.PrintControl(this, this.gridRunner);
        }
        #endregion
        #endregion
        #region Dispose
        /// <summary>
        /// The components container holds the bar manager created in InitializeComponent, so
        /// disposing it disposes that manager too.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }
        #endregion
    }
}
