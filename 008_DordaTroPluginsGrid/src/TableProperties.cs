/*
 * Keeps one table's grid layout and moves it between three places: a DataTable's extended
 * properties (Load, Save), a GridView (LoadGridView, SaveGridView, Pack, Unpack), and XML grid
 * files through IXmlCustomStorage. Columns holds per-column settings for both real data columns
 * and calculated columns. Calculated columns live in _UnboundColumns, keyed by name, and are
 * stored as script text that ParseColumn turns back into Column objects in both Load and
 * AfterLoad. LoadGridView adds the calculated columns to the view before applying column settings,
 * because the settings only reach columns the view can find by field name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Xml;

using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using DordaTro.Common;
using DordaTro.DataStorage;
using DordaTro.SqlScript.Parsers.PythiaScript;

namespace DordaTro.Plugins.Grid
{
    /// <summary>
    /// Saved layout of one table in a grid: columns, calculated (unbound) columns, format
    /// conditions, preview field and expanded master rows. Kept in a grid file under
    /// Grid/Tables/Table, or in the DataTable's extended properties.
    /// </summary>
    [XmlStorageType(RootNodeName = "Grid", ListNodeName = "Tables", ItemNodeName = "Table")]
    public class TableProperties : IXmlCustomStorage
    {
        /// <summary>
        /// Key prefixes in the table's extended properties, matched case-insensitively. For
        /// example, a calculated column Total is stored under "SqlPythia\ComputedColumns\Total".
        /// </summary>
        public const string ComputedColumnPrefix = "SqlPythia\\ComputedColumns\\";
        public const string FormatConditionPrefix = "SqlPythia\\FormatConditions\\";
        public const string TablePropertyPrefix = "SqlPythia\\Properties\\";

        /// <summary>
        /// Calculated columns, assigned and looked up by name through the indexer; Save checks the
        /// lookup against null for names that are not calculated columns.
        /// </summary>
        private readonly UnboundColumnList _UnboundColumns = new UnboundColumnList();
        private readonly PythiaFormatConditionList _FormatConditions = new PythiaFormatConditionList();
        private readonly List<ColumnProperties> _Columns = new List<ColumnProperties>();
        /// <summary>
        /// Filled by Pack and read by Unpack; it has no storage attribute, so it is not written to
        /// XML.
        /// </summary>
        private readonly List<DataRowView> _ExpandedRows = new List<DataRowView>();

        [XmlStorageProperty(Key = true)]
        public string Name { get; set; }

        [XmlStorageProperty]
        public bool Compact { get; set; }

        [XmlStorageProperty]
        public string PreviewFieldName { get; set; }

        [XmlStorageProperty(ListItemName = "Column")]
        public List<ColumnProperties> Columns
        {
            get { return _Columns; }
        }

        [XmlStorageProperty(ListItemName = "FormatCondition")]
        public PythiaFormatConditionList FormatConditions
        {
            get { return _FormatConditions; }
        }

        /// <summary>
        /// Has no storage attribute of its own; it reaches XML as text through
        /// UnboundColumnScripts.
        /// </summary>
        public UnboundColumnList UnboundColumns
        {
            get { return _UnboundColumns; }
        }

        /// <summary>
        /// Calculated columns as their script text ("COLUMN Total DECIMAL AS '[A] * [B]'"), the form
        /// they are stored in; AfterLoad parses them back.
        /// </summary>
        [XmlStorageProperty(ListItemName = "Script")]
        public List<string> UnboundColumnScripts
        {
            // Built on each read from the calculated columns; reading them back in goes through
            // AfterLoad.
            get { return _UnboundColumns.ConvertAll(c => c.ToString()); }
        }

        public List<DataRowView> ExpandedRows
        {
            get { return _ExpandedRows; }
        }

        public ColumnProperties FindColumn(string name)
        {
            // Compares names ignoring case and returns the first match, or null when no column
            // matches.
            foreach (ColumnProperties column in _Columns)
                if (string.Compare(column.Name, name, true) == 0)
                    return column;
            return null;
        }

        /// <summary>
        /// Parses one column script as CreateTableCommand writes it; null when it does not parse.
        /// </summary>
        public static Column ParseColumn(string script)
        {
            var parser = new DordaTro.SqlScript.Parsers.ColumnScript.Parser(new DordaTro.SqlScript.Parsers.ColumnScript.Scanner());
            var tree = parser.Parse(script);
            // The tree is evaluated with an empty argument array; a result that is not a Column
            // also gives null.
            return tree.Errors.Count > 0 ? null : tree.Eval(new object[0]) as Column;
        }

        #region Data table (extended properties)

        /// <summary>
        /// Reads the layout the script and earlier saves left in the table: column settings,
        /// calculated columns (SqlPythia\ComputedColumns\) and format conditions
        /// (SqlPythia\FormatConditions\).
        /// </summary>
        public void Load(DataTable table)
        {
            // All three lists are cleared first, so loading twice does not leave duplicate
            // entries.
            Name = table.TableName;
            _Columns.Clear();
            _UnboundColumns.Clear();
            _FormatConditions.Clear();
            foreach (DataColumn dataColumn in table.Columns)
            {
                ColumnProperties column = new ColumnProperties();
                column.Load(dataColumn);
                _Columns.Add(column);
            }
            // Entries with a non-string key, or with a value that is not a non-empty string, are
            // skipped.
            foreach (DictionaryEntry entry in table.ExtendedProperties)
            {
                string key = entry.Key as string;
                string value = entry.Value as string;
                if (key == null || string.IsNullOrEmpty(value))
                    continue;
                if (key.StartsWith(ComputedColumnPrefix, StringComparison.InvariantCultureIgnoreCase))
                {
                    Column column = ParseColumn(value);
                    // Columns bound to the data table are skipped because the loop over
                    // table.Columns has already added them.
                    if (column == null || column.IsBoundToDataTable)
                        continue;
                    _UnboundColumns[column.Name] = column;
                    ColumnProperties properties = new ColumnProperties();
                    properties.Load(column);
                    _Columns.Add(properties);
                }
                else if (key.StartsWith(FormatConditionPrefix, StringComparison.InvariantCultureIgnoreCase))
                {
                    // A condition that does not parse is dropped without an error.
                    PythiaFormatCondition condition = PythiaFormatCondition.Parse(value);
                    if (condition != null)
                        _FormatConditions[condition.Name] = condition;
                }
            }
            PreviewFieldName = table.ExtendedProperties[TablePropertyPrefix + "PreviewFieldName"] as string;
            // Compact is true only when the stored value is "true" in any case; a missing value
            // compares as unequal and gives false.
            Compact = string.Compare(table.ExtendedProperties[TablePropertyPrefix + "Compact"] as string, "true", true) == 0;
        }

        /// <summary>
        /// Writes the layout back into the table's extended properties, in the form Load reads.
        /// </summary>
        public void Save(DataTable table)
        {
            // Each column's settings are written to the table's data column of that name, or
            // failing that to the calculated column; a column found in neither is skipped.
            foreach (ColumnProperties column in _Columns)
            {
                DataColumn dataColumn = table.Columns[column.Name];
                if (dataColumn != null)
                    column.Save(dataColumn);
                else if (_UnboundColumns[column.Name] != null)
                    column.Save(_UnboundColumns[column.Name]);
            }
            // Keys are collected first because removing entries from the property table while
            // enumerating its keys would throw.
            List<object> keys = new List<object>();
            foreach (object key in table.ExtendedProperties.Keys)
                if (key is string && (((string)key).StartsWith(ComputedColumnPrefix, StringComparison.InvariantCultureIgnoreCase)
                    || ((string)key).StartsWith(FormatConditionPrefix, StringComparison.InvariantCultureIgnoreCase)))
                    keys.Add(key);
            // Removing every old entry drops calculated columns and conditions that have been
            // deleted since the last save.
            foreach (object key in keys)
                table.ExtendedProperties.Remove(key);
            foreach (Column column in _UnboundColumns)
                table.ExtendedProperties[ComputedColumnPrefix + column.Name] = column.ToString();
            foreach (PythiaFormatCondition condition in _FormatConditions)
            {
                string script = condition.ToScript();
                // A condition whose script is null is not written, so Load will not see it.
                if (script != null)
                    table.ExtendedProperties[FormatConditionPrefix + condition.Name] = script;
            }
            table.ExtendedProperties[TablePropertyPrefix + "PreviewFieldName"] = Utils.NullString(PreviewFieldName);
            // When Compact is false, the stored value is null, which Load reads as false.
            table.ExtendedProperties[TablePropertyPrefix + "Compact"] = Compact ? "true" : null;
        }

        #endregion

        #region Grid view

        /// <summary>
        /// Applies the layout to the view: adds the calculated columns, then column order, width,
        /// visibility and summaries, the preview field and the format conditions. A layout with no
        /// columns yet is first read from the table, when one is given.
        /// </summary>
        public void LoadGridView(GridView view, DataTable table)
        {
            // A null view makes this a no-op, even when a table is given.
            if (view == null)
                return;
            // A freshly created instance has no columns, so its settings come from the table's
            // extended properties.
            if (_Columns.Count == 0 && table != null)
                Load(table);

            foreach (Column unbound in _UnboundColumns)
            {
                // A calculated column already in the view is skipped, so repeated calls do not add
                // it twice.
                if (view.Columns.ColumnByFieldName(unbound.Name) != null)
                    continue;
                ColumnProperties properties = new ColumnProperties();
                properties.Load(unbound);
                GridColumn column = new GridColumn();
                column.FieldName = unbound.Name;
                column.Caption = unbound.Name;
                column.UnboundType = properties.DevExpressUnboundType;
                column.UnboundExpression = unbound.Expression;
                column.Visible = true;
                view.Columns.Add(column);
            }

            // Columns are sorted on a copy, so _Columns keeps its own order.
            List<ColumnProperties> ordered = new List<ColumnProperties>(_Columns);
            ordered.Sort(new ColumnPropertiesIndexComparer());
            bool footer = false;
            foreach (ColumnProperties properties in ordered)
            {
                GridColumn column = view.Columns.ColumnByFieldName(properties.Name);
                if (column == null)
                    continue;
                // A width of zero or less keeps the width the view already has.
                if (properties.Width > 0)
                    column.Width = properties.Width;
                column.Visible = properties.Visible;
                // An Index of -1, which SaveGridView writes for hidden columns, leaves
                // VisibleIndex unchanged.
                if (properties.Visible && properties.Index >= 0)
                    column.VisibleIndex = properties.Index;
                column.SummaryItem.SummaryType = properties.SummaryType;
                // The footer is switched on when any column has a summary; this method never
                // switches it off.
                footer |= properties.SummaryType != SummaryItemType.None;
            }
            if (footer)
                view.OptionsView.ShowFooter = true;

            view.PreviewFieldName = Utils.NonNullString(PreviewFieldName);
            view.OptionsView.ShowPreview = !string.IsNullOrEmpty(PreviewFieldName);

            // The view's conditions are cleared first so the same conditions are not added twice;
            // each one is set up against this view before it is added.
            view.FormatConditions.Clear();
            foreach (PythiaFormatCondition condition in _FormatConditions)
            {
                condition.Setup(view);
                view.FormatConditions.Add(condition);
            }
        }

        /// <summary>
        /// Captures the view's current layout; with a table the properties take its name.
        /// </summary>
        public void SaveGridView(GridView view, DataTable table)
        {
            // The name is taken from the table even when the view is null.
            if (table != null)
                Name = table.TableName;
            if (view == null)
                return;

            // The list is rebuilt from the view alone, so settings for columns missing from the
            // view are dropped.
            _Columns.Clear();
            foreach (GridColumn column in view.Columns)
            {
                ColumnProperties properties = new ColumnProperties();
                // A calculated column found under this field name gives the properties its
                // script-derived settings; any other column starts from cleared properties.
                Column unbound = _UnboundColumns[column.FieldName];
                if (unbound != null)
                    properties.Load(unbound);
                else
                    properties.Clear();
                properties.Name = column.FieldName;
                // A hidden column gets -1, which LoadGridView treats as having no position.
                properties.Index = column.Visible ? column.VisibleIndex : -1;
                properties.Width = column.Width;
                properties.Visible = column.Visible;
                properties.SummaryType = column.SummaryItem.SummaryType;
                _Columns.Add(properties);
            }
            PreviewFieldName = Utils.NullString(view.PreviewFieldName);

            _FormatConditions.Clear();
            // Only PythiaFormatCondition instances are kept; any other conditions on the view are
            // not saved.
            foreach (object condition in view.FormatConditions)
                if (condition is PythiaFormatCondition)
                    _FormatConditions.Add((PythiaFormatCondition)condition);
        }

        /// <summary>
        /// Remembers which master rows are expanded, so Unpack can expand them again.
        /// </summary>
        public void Pack(GridView view)
        {
            // Walks every row handle from 0 to RowCount - 1 and keeps the DataRowView rows whose
            // master row is expanded.
            _ExpandedRows.Clear();
            for (int handle = 0; handle < view.RowCount; handle++)
            {
                DataRowView row = view.GetRow(handle) as DataRowView;
                if (row != null && view.GetMasterRowExpanded(handle))
                    _ExpandedRows.Add(row);
            }
            foreach (ColumnProperties column in _Columns)
                column.Pack(view);
        }

        public void Unpack(GridView view)
        {
            // Column state is restored before any master rows are expanded.
            foreach (ColumnProperties column in _Columns)
                column.Unpack(view);
            if (_ExpandedRows.Count == 0)
                return;
            for (int handle = 0; handle < view.RowCount; handle++)
            {
                DataRowView row = view.GetRow(handle) as DataRowView;
                // Rows are matched by their underlying DataRow rather than by handle or
                // DataRowView, so a row still matches when it sits at a different handle or behind
                // a different view object.
                if (row != null && _ExpandedRows.Exists(r => r.Row == row.Row))
                    view.SetMasterRowExpanded(handle, true);
            }
        }

        #endregion

        #region IXmlCustomStorage

        public void BeforeLoad(XmlElement element)
        {
        }

        public void AfterLoad(XmlElement element)
        {
            // The calculated columns are rebuilt from the Script elements under
            // UnboundColumnScripts; a script that does not parse is dropped, and a later script
            // with the same name replaces an earlier one.
            _UnboundColumns.Clear();
            foreach (XmlElement script in element.SelectNodes("UnboundColumnScripts/Script"))
            {
                Column column = ParseColumn(script.InnerText);
                if (column != null)
                    _UnboundColumns[column.Name] = column;
            }
        }

        #endregion
    }
}
