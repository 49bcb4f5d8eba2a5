/*
 * Static helpers cast loosely typed objects to WinForms and DevExpress types so that
 * initialization steps such as ending a batch init, resuming layout and naming a popup menu can be
 * applied through object parameters. Nested classes model a data set as a tree: a TablePathNode
 * holds one ColumnPathNode per DataColumn and keeps those children, and its list of expanded rows,
 * in step with table events. TablePathNode also hands loading and saving of grid view layout to
 * its TableProperties. ColumnBinding gets a cell value either from a bound DataColumn or from a
 * script column whose expression is compiled against the table's columns. ColumnPropertyDescriptor
 * exposes such a binding, reading from a DataRow or from the row held by its FormatRow adapter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using System.Data;
using System.ComponentModel;

using DordaTro.Common;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraVerticalGrid.Rows;
using DordaTro.SqlScript.Parsers.PythiaScript;
using System.Drawing.Design;
using System.Data.Common;
using DevExpress.Data;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Controls;
using DordaTro.DataStorage;

namespace DordaTro.Plugins.Grid.Forms
{
    public partial class Grid : XtraUserControl
    {
        /// <summary>
        /// Both casts throw InvalidCastException when an argument has another type; a null name
        /// passes the string cast and is assigned as is.
        /// </summary>
        internal static void SetPopupMenuName(object menu, object name)
        {
            ((PopupMenu)menu).Name = (string)name;
        }

        /// <summary>
        /// Returns the child control collection typed as object, so callers must cast it back
        /// before adding controls.
        /// </summary>
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Ends a batch initialization started with BeginInit; the component must implement
        /// ISupportInitialize.
        /// </summary>
        internal static void EndComponentInit(object component)
        {
            ((ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// Resumes layout logic suspended earlier; passing true also carries out any layout
        /// requests that are pending.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Forces the control to lay out its children right away.
        /// </summary>
        internal static void ApplyControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// Tree node for a single DataColumn; renaming the node renames the column itself.
        /// </summary>
        private class ColumnPathNode : Dialogs.ChildPathNode
        {
            public ColumnPathNode(DataColumn col) : base(col) { }

            public override string Name
            {
                get
                {
                    return ((DataColumn)Object).ColumnName;
                }
                set
                {
                    ((DataColumn)Object).ColumnName = value;
                }
            }

            /// <summary>
            /// Always returns -1 and ignores assignment, so this property gives column nodes no
            /// image.
            /// </summary>
            public override int ImageIndex
            {
                get
                {
                    return -1;
                }
                set
                {
                }
            }
        }

        /// <summary>
        /// Tree node wrapping a DataTable, with one ColumnPathNode child per column.
        /// </summary>
        private class TablePathNode : Dialogs.ObjectPathNode
        {
            public DataTable Table
            {
                get
                {
                    return (DataTable)Object;
                }
            }

            /// <summary>
            /// Created in InitChildNodes or assigned from inside the assembly; LoadGridView and
            /// SaveGridView dereference it, so one of these must happen first.
            /// </summary>
            private TableProperties _TableProperties = null;
            public TableProperties TableProperties
            {
                get
                {
                    return _TableProperties;
                }
                internal set
                {
                    _TableProperties = value;
                }
            }

            public override void InitChildNodes()
            {
                // Handlers are attached only while no properties object exists. The Refresh path
                // calls this method again and is not subscribed a second time, but a node whose
                // TableProperties was assigned beforehand gets no handlers here.
                if (_TableProperties == null)
                {
                    _TableProperties = new TableProperties();
                    _TableProperties.Name = Table.TableName;
                    Table.RowDeleted += Table_RowDeleted;
                    Table.Columns.CollectionChanged += Columns_CollectionChanged;
                }
                base.InitChildNodes();
                // Rebuilds the column children after the base initialization and replaces any
                // children the base added.
                RefreshColumns();
            }

            private void RefreshColumns()
            {
                // Clearing first keeps exactly one node per column when this runs again.
                base.ChildNodes.Clear();
                foreach (DataColumn c in Table.Columns)
                    base.ChildNodes.Add(new ColumnPathNode(c));
            }

            private void Table_RowDeleted(object sender, DataRowChangeEventArgs e)
            {
                // Removes every remembered expanded row view whose DataRow is the deleted row. The
                // loop runs backwards so RemoveAt does not shift entries not yet checked: with
                // three entries where index 2 matches, indexes 0 and 1 stay in place.
                List<DataRowView> expandedRows = _TableProperties.ExpandedRows;
                DataRow row = e.Row;
                for (int i = expandedRows.Count - 1; i >= 0; i--)
                    if (expandedRows[i].Row == row)
                        expandedRows.RemoveAt(i);
            }

            private void Columns_CollectionChanged(object sender, CollectionChangeEventArgs e)
            {
                switch (e.Action)
                {
                    case CollectionChangeAction.Add:
                        // An Add notice with no element adds no node.
                        if (e.Element == null)
                            break;
                        base.ChildNodes.Add(new ColumnPathNode((DataColumn)e.Element));
                        break;
                    case CollectionChangeAction.Remove:
                        // Scans from the end and removes only the first node found for the removed
                        // column, then stops.
                        for (int i = ChildNodes.Count - 1; i >= 0; i--)
                            if (((ColumnPathNode)ChildNodes[i]).Object == e.Element)
                            {
                                ChildNodes.RemoveAt(i);
                                break;
                            }
                        break;
                    case CollectionChangeAction.Refresh:
                        // A Refresh rebuilds every child from the current columns; the
                        // subscription guard keeps the handlers from being attached twice.
                        InitChildNodes();
                        break;
                }
            }

            /// <summary>
            /// Applies the stored layout for this table to the view, then unpacks it.
            /// </summary>
            public void LoadGridView(GridView gridViewMain)
            {
                _TableProperties.LoadGridView(gridViewMain, this.Table);
                _TableProperties.Unpack(gridViewMain);
            }

            /// <summary>
            /// A null view saves nothing; with pack set, Pack runs after the save.
            /// </summary>
            public void SaveGridView(GridView gridViewMain, bool pack)
            {
                if (gridViewMain != null)
                {
                    _TableProperties.SaveGridView(gridViewMain, this.Table);
                    if (pack)
                        _TableProperties.Pack(gridViewMain);
                }
            }
        }

        /// <summary>
        /// Describes where a grid column's values come from: a real DataColumn or a script column
        /// with an expression. Setting either source clears the other.
        /// </summary>
        private class ColumnBinding
        {
            private int columnIndex;
            private DataColumn boundColumn = null;
            private DordaTro.SqlScript.Parsers.PythiaScript.Column scriptColumn = null;

            public int GetIndex()
            {
                return columnIndex;
            }

            public void SetIndex(int value)
            {
                columnIndex = value;
            }

            public DataColumn Column
            {
                get
                {
                    return boundColumn;
                }
                set
                {
                    // Takes the column's DataType as the value type, or null when the column is
                    // null, and drops any script column and compiled expression.
                    boundColumn = value;
                    this.valueType = boundColumn != null ? boundColumn.DataType : null;
                    expressionEvaluator = null;
                    scriptColumn = null;
                }
            }

            public DordaTro.SqlScript.Parsers.PythiaScript.Column GetScriptColumn()
            {
                return scriptColumn;
            }

            public void BindScriptColumn(DataTable table, DordaTro.SqlScript.Parsers.PythiaScript.Column value)
            {
                PropertyDescriptorCollection c = null;
                // Assigning the same script column again does nothing; a new one clears the bound
                // DataColumn.
                if (scriptColumn != value)
                {
                    scriptColumn = value;
                    this.boundColumn = null;
                    if (value != null)
                    {
                        this.valueType = value.GetColumnTypeAsNetType();
                        // Builds one descriptor per table column, each with its own binding, so
                        // the expression can resolve references against the table's columns.
                        c = new PropertyDescriptorCollection(null);
                        foreach (DataColumn dataColumn in table.Columns)
                            c.Add(new ColumnPropertyDescriptor(new ColumnBinding { Column = dataColumn }));
                        // If building the evaluator throws, it stays null, and GetRowValue then
                        // returns null for every row of this binding.
                        try
                        {
                            expressionEvaluator = new ExpressionEvaluator(c, (string)scriptColumn.Expression);
                        }
                        catch (Exception)
                        {
                            expressionEvaluator = null;
                        }
                    }
                    else
                    {
                        this.valueType = null;
                        expressionEvaluator = null;
                    }
                }
            }

            private ColumnProperties columnProperties = null;
            public ColumnProperties Properties
            {
                get
                {
                    return columnProperties;
                }
                set
                {
                    columnProperties = value;
                }
            }

            private Type valueType = null;
            public Type GetValueType()
            {
                return valueType;
            }

            public void SetValueType(Type value)
            {
                valueType = value;
            }

            /// <summary>
            /// A bound column's name wins over the script column's name; with neither set the
            /// result is null.
            /// </summary>
            public string GetColumnName()
            {
                if (boundColumn != null)
                    return boundColumn.ColumnName;
                if (scriptColumn != null)
                    return (string)scriptColumn.Name;
                return null;
            }

            private List<PythiaFormatCondition> formatConditions = new List<PythiaFormatCondition>();
            public bool HasFormatConditions()
            {
                return formatConditions.Count > 0;
            }

            public List<PythiaFormatCondition> GetFormatConditions()
            {
                return formatConditions;
            }

            private ExpressionEvaluator expressionEvaluator = null;
            public ExpressionEvaluator GetExpressionEvaluator()
            {
                return expressionEvaluator;
            }

            /// <summary>
            /// Unwraps a DataRowView or FormatRow to its DataRow. A bound column is then read
            /// directly, otherwise the compiled expression is evaluated on the row. Any exception
            /// gives null, so read or evaluation errors show up as empty values.
            /// </summary>
            public object GetRowValue(object row)
            {
                object value;
                try
                {
                    if (boundColumn != null)
                    {
                        if (row is DataRowView)
                            value = ((DataRowView)row).Row[boundColumn];
                        else if (row is FormatRow && ((FormatRow)row).GetRow() != null)
                            value = ((FormatRow)row).GetRow()[boundColumn];
                        else if (row is DataRow)
                            value = ((DataRow)row)[boundColumn];
                        else
                            value = null;
                    }
                    else if (expressionEvaluator != null)
                        value = expressionEvaluator.Evaluate(row is DataRowView ? ((DataRowView)row).Row : row is FormatRow ? ((FormatRow)row).GetRow() : row);
                    else
                        value = null;
                    return value;
                }
                catch (Exception) { }
                return null;
            }

        }


        private partial class ColumnPropertyDescriptor : PropertyDescriptor
        {
            private ColumnBinding columnBinding;
            /// <summary>
            /// Supplies the row when GetValue is handed something other than a DataRow.
            /// </summary>
            private FormatRow rowAdapter;

            public FormatRow GetRowAdapter()
            {
                return rowAdapter;
            }

            public void SetRowAdapter(FormatRow value)
            {
                rowAdapter = value;
            }

            public override bool CanResetValue(object component)
            {
                return false;
            }

            /// <summary>
            /// Reports the binding's value type, which is null while nothing is bound.
            /// </summary>
            public override Type ComponentType
            {
                get
                {
                    return columnBinding.GetValueType();
                }
            }

            /// <summary>
            /// A DataRow component is read directly. Any other component is ignored and the value
            /// comes from the adapter's current row, which is null when there is no adapter or it
            /// holds no row.
            /// </summary>
            public override object GetValue(object component)
            {
                if (component is DataRow)
                {
                    return columnBinding.GetRowValue((DataRow)component);
                }
                else
                {
                    if (rowAdapter == null)
                        return null;
                    if (rowAdapter.GetRow() == null)
                        return null;
                    return columnBinding.GetRowValue(rowAdapter.GetRow());
                }
            }
            /// <summary>
            /// Groups these properties under "Data" in property browsers.
            /// </summary>
            public override string Category
            {
                get
                {
                    return "Data";
                }
            }
        }
    }
}
