/*
 * Holds a flat, XML-storable copy of one pivot field's settings, so a layout can be saved and
 * rebuilt without storing the field object itself. LoadPivotField copies the settings out of a
 * live field, including those nested under Options, CellFormat and ValueFormat, and
 * SetupPivotField writes the same set back in the same order. Any setting added here has to be
 * added to both methods and given an XmlStorageProperty attribute, or it will not survive a save
 * and reload.
 */
using System;
using DevExpress.Data.PivotGrid;
using DevExpress.Utils;
using DevExpress.XtraPivotGrid;
using DordaTro.DataStorage;

namespace DordaTro.Plugins.Pivot
{
    /// <summary>
    /// Stored settings of one pivot field, saved under /PivotGrid/Fields/Field: LoadPivotField
    /// takes them from a field, SetupPivotField gives them to one.
    /// </summary>
    [XmlStorageType(RootNodeName = "PivotGrid", ListNodeName = "Fields", ItemNodeName = "Field")]
    public class PivotFieldPersister
    {
        /// <summary>
        /// Marked as the storage key, so each stored field is identified by its Name.
        /// </summary>
        [XmlStorageProperty(Key = true)] public string Name { get; set; }
        [XmlStorageProperty] public string FieldName { get; set; }
        [XmlStorageProperty] public string Caption { get; set; }
        [XmlStorageProperty] public PivotArea Area { get; set; }
        [XmlStorageProperty] public int AreaIndex { get; set; }
        [XmlStorageProperty] public PivotSummaryType SummaryType { get; set; }
        [XmlStorageProperty] public PivotSummaryDisplayType SummaryDisplayType { get; set; }
        [XmlStorageProperty] public PivotGroupInterval GroupInterval { get; set; }
        [XmlStorageProperty] public int GroupIntervalNumericRange { get; set; }
        [XmlStorageProperty] public int TopValueCount { get; set; }
        [XmlStorageProperty] public bool TopValueShowOthers { get; set; }
        [XmlStorageProperty] public PivotTopValueType TopValueType { get; set; }
        [XmlStorageProperty] public PivotTotalsVisibility TotalsVisibility { get; set; }
        [XmlStorageProperty] public bool RunningTotal { get; set; }
        [XmlStorageProperty] public bool ShowTotals { get; set; }
        [XmlStorageProperty] public bool ShowGrandTotal { get; set; }
        [XmlStorageProperty] public bool ShowValues { get; set; }
        [XmlStorageProperty] public bool ShowCustomTotals { get; set; }
        [XmlStorageProperty] public int Width { get; set; }
        [XmlStorageProperty] public int MinWidth { get; set; }
        [XmlStorageProperty] public string EmptyCellText { get; set; }
        [XmlStorageProperty] public string EmptyValueText { get; set; }
        [XmlStorageProperty] public string GrandTotalText { get; set; }
        [XmlStorageProperty] public FormatType CellFormatType { get; set; }
        [XmlStorageProperty] public string CellFormatString { get; set; }
        [XmlStorageProperty] public FormatType ValueFormatType { get; set; }
        [XmlStorageProperty] public string ValueFormatString { get; set; }

        /// <summary>
        /// Produces a name such as "field" followed by the 32 hex digits of a new Guid in the "N"
        /// format, with no hyphens, so new fields get distinct names.
        /// </summary>
        public static string CreateNewPivotFieldName()
        {
            return "field" + Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// Reads every stored setting from the field; the Show flags come from field.Options and
        /// the format type and string from the two format objects.
        /// </summary>
        public void LoadPivotField(PivotGridField field)
        {
            Name = field.Name;
            FieldName = field.FieldName;
            Caption = field.Caption;
            Area = field.Area;
            AreaIndex = field.AreaIndex;
            SummaryType = field.SummaryType;
            SummaryDisplayType = field.SummaryDisplayType;
            GroupInterval = field.GroupInterval;
            GroupIntervalNumericRange = field.GroupIntervalNumericRange;
            TopValueCount = field.TopValueCount;
            TopValueShowOthers = field.TopValueShowOthers;
            TopValueType = field.TopValueType;
            TotalsVisibility = field.TotalsVisibility;
            RunningTotal = field.RunningTotal;
            ShowTotals = field.Options.ShowTotals;
            ShowGrandTotal = field.Options.ShowGrandTotal;
            ShowValues = field.Options.ShowValues;
            ShowCustomTotals = field.Options.ShowCustomTotals;
            Width = field.Width;
            MinWidth = field.MinWidth;
            EmptyCellText = field.EmptyCellText;
            EmptyValueText = field.EmptyValueText;
            GrandTotalText = field.GrandTotalText;
            CellFormatType = field.CellFormat.FormatType;
            CellFormatString = field.CellFormat.FormatString;
            ValueFormatType = field.ValueFormat.FormatType;
            ValueFormatString = field.ValueFormat.FormatString;
        }

        /// <summary>
        /// Settings are applied to an existing field object, so anything this class does not store
        /// keeps the field's current value.
        /// </summary>
        public void SetupPivotField(PivotGridField field)
        {
            // A null or empty stored Name leaves the field's own name in place instead of clearing
            // it.
            if (!string.IsNullOrEmpty(Name))
                field.Name = Name;
            field.FieldName = FieldName;
            field.Caption = Caption;
            field.Area = Area;
            field.AreaIndex = AreaIndex;
            field.SummaryType = SummaryType;
            field.SummaryDisplayType = SummaryDisplayType;
            field.GroupInterval = GroupInterval;
            field.GroupIntervalNumericRange = GroupIntervalNumericRange;
            field.TopValueCount = TopValueCount;
            field.TopValueShowOthers = TopValueShowOthers;
            field.TopValueType = TopValueType;
            field.TotalsVisibility = TotalsVisibility;
            field.RunningTotal = RunningTotal;
            field.Options.ShowTotals = ShowTotals;
            field.Options.ShowGrandTotal = ShowGrandTotal;
            field.Options.ShowValues = ShowValues;
            field.Options.ShowCustomTotals = ShowCustomTotals;
            // A stored width of zero or less is ignored, so the field keeps its current width
            // rather than collapsing; MinWidth, by contrast, is always applied.
            if (Width > 0)
                field.Width = Width;
            field.MinWidth = MinWidth;
            field.EmptyCellText = EmptyCellText;
            field.EmptyValueText = EmptyValueText;
            field.GrandTotalText = GrandTotalText;
            // The format type and format string are set separately on CellFormat and ValueFormat,
            // matching how LoadPivotField read them.
            field.CellFormat.FormatType = CellFormatType;
            field.CellFormat.FormatString = CellFormatString;
            field.ValueFormat.FormatType = ValueFormatType;
            field.ValueFormat.FormatString = ValueFormatString;
        }
    }
}
