// Stand-in for DevExpress.XtraPivotGrid (DevExpress WinForms suite): the lists a pivot grid hands
// out (its summary, a cell's drill-down rows), its format conditions, and the header drag and
// selection types of its .Data, .ViewInfo, .Selection and .Customization namespaces.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraPivotGrid.Data;
using DevExpress.XtraPivotGrid.ViewInfo;

namespace DevExpress.XtraPivotGrid
{
    /// <summary>Rows of typed, named columns; GetItemProperties gives the columns in index order.</summary>
    public abstract partial class PivotDataSource : ITypedList
    {
        sealed class Column : PropertyDescriptor
        {
            readonly Type type;
            public Column(string name, Type type) : base(name, null) { this.type = type; }
            public override Type ComponentType { get { return typeof(PivotDataSource); } }
            public override bool IsReadOnly { get { return true; } }
            public override Type PropertyType { get { return type; } }
            public override bool CanResetValue(object component) { return false; }
            /// <summary>
            /// This stub's columns read null for every row, unlike DevExpress, whose pivot data
            /// sources show their row values through these columns when bound to a grid. Here the
            /// values can be read only through PivotDataSource.GetValue(rowIndex, columnIndex).
            /// SetValue and ResetValue below do nothing.
            /// </summary>
            public override object GetValue(object component) { return null; }
            public override void ResetValue(object component) { }
            public override void SetValue(object component, object value) { }
            public override bool ShouldSerializeValue(object component) { return false; }
        }

        readonly PropertyDescriptorCollection columns = new PropertyDescriptorCollection(null);
        protected void AddColumn(string name, Type type)
        {
            string unique = name;
            for (int i = 2; columns.Find(unique, false) != null; i++) unique = name + "_" + i;
            columns.Add(new Column(unique, type));
        }

        public abstract int RowCount { get; }
        public abstract object GetValue(int rowIndex, int columnIndex);
        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors) { return columns; }
        string ITypedList.GetListName(PropertyDescriptor[] listAccessors) { return ""; }
    }

    /// <summary>One row per shown pair of innermost row and column values: those values, then each data field's summary.</summary>
    public partial class PivotSummaryDataSource : PivotDataSource
    {
        readonly List<object[]> rows;
        internal PivotSummaryDataSource(List<KeyValuePair<string, Type>> columns, List<object[]> rows)
        {
            foreach (KeyValuePair<string, Type> c in columns) AddColumn(c.Key, c.Value);
            this.rows = rows;
        }
        public override int RowCount { get { return rows.Count; } }
        public override object GetValue(int rowIndex, int columnIndex) { return rows[rowIndex][columnIndex]; }
    }

    /// <summary>The source rows behind a cell, with all the source's columns.</summary>
    public partial class PivotDrillDownDataSource : PivotDataSource
    {
        readonly DataView view;
        readonly int[] rows;
        internal PivotDrillDownDataSource(DataView view, int[] rows)
        {
            this.view = view;
            this.rows = rows;
            if (view != null) foreach (DataColumn c in view.Table.Columns) AddColumn(c.ColumnName, c.DataType);
        }
        public override int RowCount { get { return rows.Length; } }
        public override object GetValue(int rowIndex, int columnIndex) { return view[rows[rowIndex]][columnIndex]; }
        public PivotDrillDownDataRow this[int index] { get { return new PivotDrillDownDataRow(rows[index]); } }
    }

    public partial class PivotDrillDownDataRow
    {
        internal PivotDrillDownDataRow(int listSourceRowIndex) { ListSourceRowIndex = listSourceRowIndex; }
        /// <summary>The row's index in the pivot's data source (the DataView's order).</summary>
        public int ListSourceRowIndex { get; }
    }

    /// <summary>A data cell: its place, its value and the source rows behind it.</summary>
    public partial class PivotCellEventArgs : EventArgs
    {
        readonly PivotResult result;
        internal PivotCellEventArgs(PivotResult result, int column, int row)
        {
            this.result = result;
            ColumnIndex = column;
            RowIndex = row;
        }
        public int ColumnIndex { get; }
        public int RowIndex { get; }
        public object Value { get { return result.Values[RowIndex, ColumnIndex]; } }
        public PivotDrillDownDataSource CreateDrillDownDataSource()
        {
            return new PivotDrillDownDataSource(result.View, result.CellRows(RowIndex, ColumnIndex));
        }
    }

    /// <summary>A formatting rule for the data cells of one data field.</summary>
    public partial class PivotGridStyleFormatCondition
    {
        public AppearanceObjectEx Appearance { get; } = new AppearanceObjectEx();
        public FormatConditionEnum Condition { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public PivotGridFieldBase Field { get; set; }
        public string FieldName { get { return Field == null ? null : Field.FieldName; } }
        /// <summary>The field whose cells the rule tests.</summary>
        public object Column { get { return Field; } }
        public bool ApplyToCell { get; set; }
        public bool ApplyToTotalCell { get; set; }
        public bool ApplyToGrandTotalCell { get; set; }
        public bool ApplyToCustomTotalCell { get; set; }
        public virtual object Tag { get; set; }
        public PivotGridFormatConditionCollection Collection { get; internal set; }
        /// <summary>The grid's data once the rule is in a grid's collection, else null.</summary>
        public PivotGridViewInfoData Data { get { return Collection == null ? null : Collection.Data; } }

        public virtual bool IsValid { get { return Condition != FormatConditionEnum.None; } }

        protected object CheckNullValue(object value) { return value is DBNull ? null : value; }

        public virtual bool CheckValue(object column, object val, object row)
        {
            if (!IsValid || (Column != null && column != Column)) return false;
            val = CheckNullValue(val);
            try
            {
                int c1 = PivotGridFormatConditionCollection.Compare(val, Value1 == null || val == null ? Value1 : Convert.ChangeType(Value1, val.GetType()));
                int c2 = Condition == FormatConditionEnum.Between || Condition == FormatConditionEnum.NotBetween
                    ? PivotGridFormatConditionCollection.Compare(val, Value2 == null || val == null ? Value2 : Convert.ChangeType(Value2, val.GetType())) : 0;
                switch (Condition)
                {
                    case FormatConditionEnum.Equal: return c1 == 0;
                    case FormatConditionEnum.NotEqual: return c1 != 0;
                    case FormatConditionEnum.Less: return c1 < 0;
                    case FormatConditionEnum.LessOrEqual: return c1 <= 0;
                    case FormatConditionEnum.Greater: return c1 > 0;
                    case FormatConditionEnum.GreaterOrEqual: return c1 >= 0;
                    case FormatConditionEnum.Between: return c1 > 0 && c2 < 0;
                    case FormatConditionEnum.NotBetween: return c1 <= 0 || c2 >= 0;
                }
            }
            catch (Exception) { }
            return false;
        }
    }

    public partial class PivotGridFormatConditionCollection : CollectionBase
    {
        readonly PivotGridControl grid;
        internal PivotGridFormatConditionCollection(PivotGridControl grid) { this.grid = grid; }
        internal PivotGridViewInfoData Data { get { return grid.ViewInfoData; } }

        public PivotGridStyleFormatCondition this[int index] { get { return (PivotGridStyleFormatCondition)List[index]; } }
        public void Add(PivotGridStyleFormatCondition condition) { List.Add(condition); }
        public void AddRange(PivotGridStyleFormatCondition[] conditions) { foreach (PivotGridStyleFormatCondition c in conditions) Add(c); }

        /// <summary>Null sorts first; values that cannot be compared directly compare as text.</summary>
        public int CompareValues(object a, object b) { return Compare(a, b); }
        internal static int Compare(object a, object b)
        {
            if (a == null || a is DBNull) return b == null || b is DBNull ? 0 : -1;
            if (b == null || b is DBNull) return 1;
            try { return Comparer.Default.Compare(a, b); }
            catch (ArgumentException) { return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture); }
        }

        protected override void OnInsertComplete(int index, object value) { ((PivotGridStyleFormatCondition)value).Collection = this; grid.FieldsChanged(); }
        protected override void OnRemoveComplete(int index, object value) { ((PivotGridStyleFormatCondition)value).Collection = null; grid.FieldsChanged(); }
        protected override void OnClear() { foreach (PivotGridStyleFormatCondition c in InnerList) c.Collection = null; }
        protected override void OnClearComplete() { grid.FieldsChanged(); }
    }

    public delegate void PivotGridCustomFieldSortEventHandler(object sender, PivotGridCustomFieldSortEventArgs e);

    /// <summary>Asks the handler to order two values of a field whose SortMode is Custom.</summary>
    public partial class PivotGridCustomFieldSortEventArgs : EventArgs
    {
        internal PivotGridCustomFieldSortEventArgs(PivotGridField field, object value1, object value2)
        {
            Field = field;
            Value1 = value1;
            Value2 = value2;
        }
        public PivotGridField Field { get; }
        public object Value1 { get; }
        public object Value2 { get; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void EditValueChangedEventHandler(object sender, EditValueChangedEventArgs e);
    /// <summary>Raised for a cell edited in place; the stand-in's cells are read-only, so it never is.</summary>
    public partial class EditValueChangedEventArgs : EventArgs { }
}

namespace DevExpress.XtraPivotGrid.Data
{
    public interface IPivotGridViewInfoDataOwner
    {
        PivotGridViewInfoData DataViewInfo { get; }
    }

    /// <summary>The grid's fields and view as its header drag sees them.</summary>
    public partial class PivotGridViewInfoData
    {
        readonly PivotGridControl grid;
        internal PivotGridViewInfoData(PivotGridControl grid)
        {
            this.grid = grid;
            ViewInfo = new PivotGridViewInfo(grid);
        }
        public PivotGridFieldCollection Fields { get { return grid.Fields; } }
        public PivotGridViewInfo ViewInfo { get; }
        public PivotFieldItem GetFieldItem(PivotGridFieldBase field) { return new PivotFieldItem(field); }
    }

    public partial class PivotFieldItem
    {
        internal PivotFieldItem(PivotGridFieldBase field) { Field = field; }
        public PivotGridFieldBase Field { get; }
    }
}

namespace DevExpress.XtraPivotGrid.ViewInfo
{
    public delegate void DragCompletedCallback();

    public partial class PivotGridViewInfo
    {
        readonly PivotGridControl grid;
        internal PivotGridViewInfo(PivotGridControl grid) { this.grid = grid; }

        /// <summary>Drags the field's header: dropped on the grid, the field goes to the area under the
        /// pointer (row or column values, data cells, else the filter area). The callback runs when the drag ends.</summary>
        public void BeginDrag(PivotFieldItem item, DragCompletedCallback completed)
        {
            grid.IsDragging = true;
            try { grid.DoDragDrop(item.Field, DragDropEffects.Move); }
            finally { if (completed != null) completed(); }
        }
        internal void EndDrag() { grid.IsDragging = false; }
    }

    public partial class PivotHeaderViewInfo
    {
        readonly PivotGridViewInfo viewInfo;
        public PivotHeaderViewInfo(PivotGridViewInfo viewInfo, PivotFieldItem item)
        {
            this.viewInfo = viewInfo;
            Item = item;
        }
        public PivotFieldItem Item { get; }
        /// <summary>Releasing the header ends its drag.</summary>
        public void MouseUp(MouseEventArgs e) { viewInfo.EndDrag(); }
    }
}

namespace DevExpress.XtraPivotGrid.Selection
{
    public interface IMultipleSelection
    {
        /// <summary>The selected data cells, as (column, row) points.</summary>
        List<Point> SelectedCells { get; }
        void SetSelection(Point[] cells);
    }
}

namespace DevExpress.XtraPivotGrid.Customization
{
    public enum CustomizationFormLayout { StackedDefault, StackedSideBySide, TopPanelOnly, BottomPanelOnly2by2, BottomPanelOnly1by4 }
    public enum CustomizationFormStyle { Simple, Excel2007 }
}
