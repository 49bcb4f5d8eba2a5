/*
 * Adds the data binding side of the Grid control and writes the shown table to an Excel XML
 * workbook. The constructor wires the tree of tables and the settings property grid, and
 * SetDataSource either binds a new data set or reloads the current one. The export builds one
 * binding per grid column, bound to a table column or to a script-defined unbound column, and
 * sorts the visible ones by their on-screen order. It then routes the table's stored format rules
 * to the columns they paint, or to the whole row, and styles each written cell with the rules it
 * matches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using Yogesh.ExcelXml;

namespace DordaTro.Plugins.Grid.Forms
{
    public partial class Grid : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// One shared font instance is used for every blob cell drawn by OnRowCellCustomDraw, so no
        /// font is created per paint.
        /// </summary>
        private static readonly Font ArialUnicodeFont = new Font("Arial Unicode MS", 8.25f);

        private BarButtonItem btnPrintPreview;
        private PopupMenu popupExport;
        private BarButtonItem btnEditInExcel;

        public Grid()
        {
            highlightedTables = new List<string>();
            // The handler is stored before InitializeComponent runs, so it already exists if
            // designer-created components reach it.
            tablesChangedHandler = HandleTablesChanged;
            InitializeComponent();
            treeTables.ObjectNodeType = typeof(TablePathNode);
            // The settings object wraps the main view, so edits in the property grid change
            // gridViewMain at once.
            gridSettings = new GridProperties(gridViewMain);
            propertyGridProperties.SelectedObject = gridSettings;
            UpdateItemStates();
        }

        /// <summary>
        /// The data set the grid shows; the SQL editor reads it under this name.
        /// </summary>
        public DataSet DataSet
        {
            get { return DataSource; }
        }

        /// <summary>
        /// Binds the data set, or when it is already bound, reloads its tables, which a script
        /// run may have changed.
        /// </summary>
        public void SetDataSource(DataSet dataSet)
        {
            // A different data set goes through the DataSource setter. Passing the already-bound
            // instance skips it, and the tables are reloaded and refreshed in place.
            if (DataSource != dataSet)
            {
                DataSource = dataSet;
                return;
            }
            ReloadTables();
            DataGrid.RefreshDataSource();
        }

        /// <summary>
        /// Runs a print command (such as PrintDirect) without the print preview.
        /// </summary>
        public void QuickPrintGrid(PrintingSystemCommand command)
        {
            ExecutePrintCommand(command);
        }

        /// <summary>
        /// Writes the shown table as an Excel 2003 XML workbook: a header row with the visible
        /// columns, then every row in view order; cells matching the table's format conditions
        /// take their font and colours.
        /// </summary>
        private void ExcelXmlExport(GridControl grid, string fileName)
        {
            GridView view = grid.MainView as GridView;
            DataTable table = CurrentTable;
            TablePathNode node = treeTables.FocusedPathNode as TablePathNode;
            TableProperties properties = node != null ? node.TableProperties : null;

            // columns gets only visible, exportable columns in output order, while formatRow gets
            // every bound column so that expression rules can read hidden columns too.
            List<ColumnBinding> columns = new List<ColumnBinding>();
            FormatRow formatRow = new FormatRow();
            foreach (GridColumn column in view.Columns)
            {
                ColumnBinding binding = new ColumnBinding();
                // Each grid column is bound to a real table column first, then to a script unbound
                // column of the focused table. A column that is neither, such as an unbound column
                // with no script definition, is left out of both lists.
                if (table != null && table.Columns.Contains(column.FieldName))
                    binding.Column = table.Columns[column.FieldName];
                else if (properties != null && properties.UnboundColumns[column.FieldName] != null)
                    binding.BindScriptColumn(table, properties.UnboundColumns[column.FieldName]);
                else
                    continue;
                formatRow.Add(new ColumnPropertyDescriptor(binding));
                if (!column.Visible)
                    continue;
                // Hidden columns stop here, after being registered for expressions but before
                // being exported.
                binding.SetIndex(column.VisibleIndex);
                columns.Add(binding);
            }
            // Puts columns in on-screen order: visible indexes 2, 0 and 1 produce the sheet
            // columns for indexes 0, 1 and 2.
            columns.Sort((a, b) => a.GetIndex() - b.GetIndex());

            Dictionary<PythiaFormatCondition, ExpressionEvaluator> evaluators = new Dictionary<PythiaFormatCondition, ExpressionEvaluator>();
            List<PythiaFormatCondition> rowConditions = new List<PythiaFormatCondition>();
            if (properties != null)
            {
                foreach (PythiaFormatCondition condition in properties.FormatConditions)
                {
                    // Only Expression rules get a compiled evaluator, built over every column in
                    // formatRow.
                    if (condition.Condition == PythiaFormatCondition.PythiaFormatConditionEnum.Expression)
                    {
                        // If an expression fails to compile, the exception is swallowed and the
                        // rule simply has no entry in evaluators.
                        try
                        {
                            evaluators[condition] = new ExpressionEvaluator(formatRow.GetProperties(null), condition.Expression);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // A rule naming an exported column goes to that column, and a rule with no
                    // column goes to every cell of the row. A rule naming a hidden or unknown
                    // column is dropped from the export.
                    ColumnBinding binding = FindColumnByName(columns, condition.FormatColumnName);
                    if (binding != null)
                        binding.GetFormatConditions().Add(condition);
                    else if (string.IsNullOrEmpty(condition.FormatColumnName))
                        rowConditions.Add(condition);
                }
            }

            ExcelXmlWorkbook book = new ExcelXmlWorkbook();
            // The worksheet is named after the data member, or "Grid" when none is set.
            Worksheet sheet = book.Add(string.IsNullOrEmpty(DataMember) ? "Grid" : DataMember);
            for (int c = 0; c < columns.Count; c++)
            {
                Cell header = sheet[c, 0];
                header.Value = columns[c].GetColumnName();
                header.Font.Bold = true;
            }
            // Rows follow the view's current sort, filter and grouping order. Sheet row 0 holds
            // the header, so view row r goes to sheet row r + 1.
            for (int r = 0; r < view.RowCount; r++)
            {
                // Rows that are not DataRowView are skipped but keep their index, so they leave an
                // empty line in the sheet.
                DataRowView row = view.GetRow(r) as DataRowView;
                if (row == null)
                    continue;
                // formatRow is pointed at the current data row before any rule is tested, so
                // expression evaluators read this row's values.
                formatRow.SetRow(row.Row);
                for (int c = 0; c < columns.Count; c++)
                {
                    object value = columns[c].GetRowValue(row);
                    Cell cell = sheet[c, r + 1];
                    // DBNull is written as an empty cell instead of as a value.
                    cell.Value = value == DBNull.Value ? null : value;
                    // Row-wide rules are applied before the column's own rules, and each group in
                    // list order, so a column rule's style is applied last.
                    foreach (PythiaFormatCondition condition in rowConditions)
                        if (MatchesFormatCondition(evaluators, condition, formatRow, value))
                            ApplyConditionStyle(condition, cell);
                    foreach (PythiaFormatCondition condition in columns[c].GetFormatConditions())
                        if (MatchesFormatCondition(evaluators, condition, formatRow, value))
                            ApplyConditionStyle(condition, cell);
                }
            }
            book.Export(fileName);
        }

        private partial class ColumnPropertyDescriptor
        {
            /// <summary>
            /// Each descriptor takes its property name from the binding, which is how expression
            /// text refers to columns by name.
            /// </summary>
            public ColumnPropertyDescriptor(ColumnBinding binding)
                : base(binding.GetColumnName(), null)
            {
                columnBinding = binding;
            }
        }
    }
}
