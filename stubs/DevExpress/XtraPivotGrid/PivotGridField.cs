// Stand-in for DevExpress.XtraPivotGrid and DevExpress.Data.PivotGrid (DevExpress WinForms suite):
// pivot fields, their groups and collections. A field names a column of the pivot's data source and
// the area it sits in; every change to a field makes its pivot grid compute its cells again.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DevExpress.Data.PivotGrid;
using DevExpress.Utils;

namespace DevExpress.Data.PivotGrid
{
    public enum PivotSummaryType { Count, Sum, Min, Max, Average, StdDev, StdDevp, Var, Varp, Custom }
    public enum PivotSummaryDisplayType { Default, AbsoluteVariation, PercentVariation, PercentOfColumn, PercentOfRow, PercentOfColumnGrandTotal, PercentOfRowGrandTotal, PercentOfGrandTotal }
}

namespace DevExpress.XtraPivotGrid
{
    public enum PivotArea { RowArea, ColumnArea, FilterArea, DataArea }
    public enum PivotSortMode { Default, Value, DisplayText, Custom, None }
    public enum PivotGroupInterval { Default, Date, DateDay, DateDayOfWeek, DateDayOfYear, DateWeekOfYear, DateMonth, DateQuarter, DateYear, Hour, Alphabetical, Numeric }
    public enum PivotTopValueType { Absolute, Percent }
    public enum PivotTotalsVisibility { AutomaticTotals, CustomTotals, None }
    public enum PivotKPIGraphic { None, ServerDefined }
    public enum PivotGridValueType { Value, Total, GrandTotal, CustomTotal }

    /// <summary>Which of a field's totals and values are shown.</summary>
    public partial class PivotGridFieldOptions
    {
        readonly PivotGridFieldBase owner;
        bool showCustomTotals = true, showGrandTotal = true, showTotals = true, showValues = true;
        internal PivotGridFieldOptions(PivotGridFieldBase owner) { this.owner = owner; }
        public bool ShowCustomTotals { get { return showCustomTotals; } set { showCustomTotals = value; owner.Changed(); } }
        public bool ShowGrandTotal { get { return showGrandTotal; } set { showGrandTotal = value; owner.Changed(); } }
        public bool ShowTotals { get { return showTotals; } set { showTotals = value; owner.Changed(); } }
        public bool ShowValues { get { return showValues; } set { showValues = value; owner.Changed(); } }
    }

    /// <summary>The summaries shown as a field's totals when its TotalsVisibility is CustomTotals.</summary>
    public partial class PivotGridCustomTotalCollection : Collection<PivotSummaryType>
    {
        readonly PivotGridFieldBase owner;
        internal PivotGridCustomTotalCollection(PivotGridFieldBase owner) { this.owner = owner; }
        protected override void InsertItem(int index, PivotSummaryType item) { base.InsertItem(index, item); owner.Changed(); }
        protected override void SetItem(int index, PivotSummaryType item) { base.SetItem(index, item); owner.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); owner.Changed(); }
        protected override void ClearItems() { base.ClearItems(); owner.Changed(); }
    }

    public partial class PivotGridFieldBase
    {
        internal PivotGridControl grid;
        internal PivotGridGroup group;
        string fieldName, caption, emptyCellText = "", emptyValueText = "", grandTotalText = "";
        PivotArea area;
        internal int areaIndex = -1;
        PivotSortMode sortMode;
        PivotGroupInterval groupInterval;
        int groupIntervalNumericRange = 10, topValueCount, minWidth = 20, columnValueLineCount = 1;
        PivotSummaryType summaryType = PivotSummaryType.Sum;
        PivotSummaryDisplayType summaryDisplayType;
        PivotTopValueType topValueType;
        PivotTotalsVisibility totalsVisibility;
        bool topValueShowOthers, runningTotal;

        public PivotGridFieldBase()
        {
            Options = new PivotGridFieldOptions(this);
            CustomTotals = new PivotGridCustomTotalCollection(this);
        }

        internal void Changed() { if (grid != null) grid.FieldsChanged(); }
        void Set<T>(ref T field, T value) { field = value; Changed(); }

        public string Name { get; set; }
        public string FieldName { get { return fieldName; } set { Set(ref fieldName, value); } }
        /// <summary>The header text; the field name when no caption is set.</summary>
        public string Caption { get { return string.IsNullOrEmpty(caption) ? fieldName : caption; } set { Set(ref caption, value); } }
        public PivotGridControl PivotGrid { get { return grid; } }
        public PivotGridGroup Group { get { return group; } }
        public int Index { get { return grid == null ? -1 : grid.Fields.IndexOf(this); } }
        /// <summary>
        /// IsLoading is always false in this stub, while in DevExpress it reports true while the
        /// field is being initialized or loaded.
        /// </summary>
        public bool IsLoading { get { return false; } }

        /// <summary>Moving a grouped field moves the whole group with it.</summary>
        public PivotArea Area
        {
            get { return area; }
            set
            {
                if (area == value) return;
                PivotArea old = area;
                area = value;
                if (grid != null) { grid.Arrange(this, int.MaxValue); grid.Renumber(old); }
                if (group != null) foreach (PivotGridFieldBase f in group.fields) f.Area = value;
                Changed();
            }
        }

        /// <summary>Position among the fields of the same area; the others move up or down to make room.</summary>
        public int AreaIndex
        {
            get { return areaIndex; }
            set { if (grid != null) grid.Arrange(this, value); else areaIndex = value; Changed(); }
        }

        public PivotSortMode SortMode { get { return sortMode; } set { Set(ref sortMode, value); } }
        public PivotGroupInterval GroupInterval { get { return groupInterval; } set { Set(ref groupInterval, value); } }
        public int GroupIntervalNumericRange { get { return groupIntervalNumericRange; } set { Set(ref groupIntervalNumericRange, value); } }
        public PivotSummaryType SummaryType { get { return summaryType; } set { Set(ref summaryType, value); } }
        public PivotSummaryDisplayType SummaryDisplayType { get { return summaryDisplayType; } set { Set(ref summaryDisplayType, value); } }
        public int TopValueCount { get { return topValueCount; } set { Set(ref topValueCount, value); } }
        public bool TopValueShowOthers { get { return topValueShowOthers; } set { Set(ref topValueShowOthers, value); } }
        public PivotTopValueType TopValueType { get { return topValueType; } set { Set(ref topValueType, value); } }
        public PivotTotalsVisibility TotalsVisibility { get { return totalsVisibility; } set { Set(ref totalsVisibility, value); } }
        public bool RunningTotal { get { return runningTotal; } set { Set(ref runningTotal, value); } }
        public PivotGridCustomTotalCollection CustomTotals { get; }
        public PivotGridFieldOptions Options { get; }

        public FormatInfo CellFormat { get; } = new FormatInfo();
        public FormatInfo ValueFormat { get; } = new FormatInfo();
        public FormatInfo TotalCellFormat { get; } = new FormatInfo();
        public FormatInfo TotalValueFormat { get; } = new FormatInfo();
        public FormatInfo GrandTotalCellFormat { get; } = new FormatInfo();
        public string EmptyCellText { get { return emptyCellText; } set { Set(ref emptyCellText, value); } }
        public string EmptyValueText { get { return emptyValueText; } set { Set(ref emptyValueText, value); } }
        public string GrandTotalText { get { return grandTotalText; } set { Set(ref grandTotalText, value); } }

        public int MinWidth { get { return minWidth; } set { Set(ref minWidth, value); } }
        public int ColumnValueLineCount { get { return columnValueLineCount; } set { columnValueLineCount = value; } }
        public PivotKPIGraphic KPIGraphic { get; set; } = PivotKPIGraphic.ServerDefined;

        public override string ToString() { return Caption ?? ""; }
    }

    public partial class PivotGridField : PivotGridFieldBase
    {
        public PivotGridField() { }
        public PivotGridField(string fieldName, PivotArea area) { FieldName = fieldName; Area = area; }
    }

    /// <summary>The pivot's fields in their overall order.</summary>
    public partial class PivotGridFieldCollection : CollectionBase
    {
        readonly PivotGridControl grid;
        internal PivotGridFieldCollection(PivotGridControl grid) { this.grid = grid; }

        public PivotGridField this[int index] { get { return (PivotGridField)List[index]; } }
        /// <summary>The field bound to the given column (or, failing that, of that name); null when none.</summary>
        public PivotGridField this[string fieldName]
        {
            get
            {
                foreach (PivotGridField f in List) if (f.FieldName == fieldName) return f;
                return GetFieldByName(fieldName);
            }
        }
        public PivotGridField GetFieldByName(string name)
        {
            foreach (PivotGridField f in List) if (f.Name == name) return f;
            return null;
        }

        public PivotGridField Add(string fieldName, PivotArea area)
        {
            PivotGridField f = new PivotGridField(fieldName, area);
            Add(f);
            return f;
        }
        public void Add(PivotGridField field) { List.Add(field); }
        public void AddRange(PivotGridField[] fields) { foreach (PivotGridField f in fields) Add(f); }
        public bool Contains(PivotGridField field) { return List.Contains(field); }
        public int IndexOf(PivotGridFieldBase field) { return InnerList.IndexOf(field); }

        public void SetFieldIndex(PivotGridField field, int index)
        {
            InnerList.Remove(field);
            InnerList.Insert(Math.Max(0, Math.Min(index, InnerList.Count)), field);
            grid.FieldsChanged();
        }

        protected override void OnInsertComplete(int index, object value)
        {
            PivotGridField f = (PivotGridField)value;
            f.grid = grid;
            grid.Arrange(f, f.areaIndex < 0 ? int.MaxValue : f.areaIndex);
            grid.FieldsChanged();
        }
        protected override void OnRemoveComplete(int index, object value)
        {
            PivotGridField f = (PivotGridField)value;
            f.grid = null;
            if (f.group != null) f.group.Remove(f);
            grid.Renumber(f.Area);
            grid.FieldsChanged();
        }
        protected override void OnClear() { foreach (PivotGridField f in InnerList) f.grid = null; }
        protected override void OnClearComplete() { grid.FieldsChanged(); }
    }

    /// <summary>Fields that stay together, in this order, in one area.</summary>
    public partial class PivotGridGroup
    {
        internal readonly List<PivotGridFieldBase> fields = new List<PivotGridFieldBase>();
        internal PivotGridControl grid;

        public string Caption { get; set; }
        public string Hierarchy { get; set; }
        public int Count { get { return fields.Count; } }
        public PivotGridFieldBase this[int index] { get { return fields[index]; } }
        public bool Contains(PivotGridFieldBase field) { return fields.Contains(field); }
        public int IndexOf(PivotGridFieldBase field) { return fields.IndexOf(field); }
        public bool CanAdd(PivotGridFieldBase field) { return field != null && field.group == null && (grid == null || field.grid == null || field.grid == grid); }

        /// <summary>Appends the field; it moves to the area of the group's first field.</summary>
        public void Add(PivotGridFieldBase field)
        {
            if (!CanAdd(field)) throw new ArgumentException("The field cannot be added to this group.");
            fields.Add(field);
            field.group = this;
            field.Area = fields[0].Area;
            Changed();
        }

        public void Remove(PivotGridFieldBase field)
        {
            if (!fields.Remove(field)) return;
            field.group = null;
            Changed();
        }

        public void ChangeFieldIndex(PivotGridFieldBase field, int index)
        {
            if (!fields.Remove(field)) return;
            fields.Insert(Math.Max(0, Math.Min(index, fields.Count)), field);
            Changed();
        }

        void Changed() { if (grid != null) grid.FieldsChanged(); }
        public override string ToString() { return Caption ?? ""; }
    }

    public partial class PivotGridGroupCollection : CollectionBase
    {
        readonly PivotGridControl grid;
        internal PivotGridGroupCollection(PivotGridControl grid) { this.grid = grid; }

        public PivotGridGroup this[int index] { get { return (PivotGridGroup)List[index]; } }
        public PivotGridGroup Add()
        {
            PivotGridGroup g = new PivotGridGroup();
            List.Add(g);
            return g;
        }
        public PivotGridGroup Add(PivotGridFieldBase[] fields, string caption)
        {
            PivotGridGroup g = Add();
            g.Caption = caption;
            foreach (PivotGridFieldBase f in fields) g.Add(f);
            return g;
        }
        public void AddRange(PivotGridGroup[] groups) { foreach (PivotGridGroup g in groups) List.Add(g); }
        public void Remove(PivotGridGroup group) { List.Remove(group); }

        protected override void OnInsertComplete(int index, object value) { ((PivotGridGroup)value).grid = grid; grid.FieldsChanged(); }
        protected override void OnRemoveComplete(int index, object value) { Detach((PivotGridGroup)value); grid.FieldsChanged(); }
        protected override void OnClear() { foreach (PivotGridGroup g in InnerList) Detach(g); }
        protected override void OnClearComplete() { grid.FieldsChanged(); }
        static void Detach(PivotGridGroup g)
        {
            foreach (PivotGridFieldBase f in g.fields) f.group = null;
            g.fields.Clear();
            g.grid = null;
        }
    }
}
