/*
 * Presents a DevExpress pivot grid field as a set of plain properties that a property grid can
 * show and edit, each tagged with a display name, category, description and often a default value.
 * Getters read from the wrapped PivotGridField, and most setters assign straight back to it, so
 * edits take effect on the live field at once. The group name setter does more: it takes the field
 * out of its current group, then joins an existing group with the given caption or creates one,
 * and asks the owning editor to refresh. A private handler copies add, delete, reset and move
 * notifications from a binding list of summary types into the field's own custom totals
 * collection. The wrapped field and the editor, both given at construction, are the only state the
 * members share.
 */
namespace DordaTro.Plugins.Pivot
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Linq;
    using DevExpress.XtraPivotGrid;
    using DordaTro.Plugins.Pivot.Forms;

    /// <summary>
    /// Holds no copy of the field's settings; each property is a thin pass-through, so two wrappers
    /// around the same PivotGridField always show the same values.
    /// </summary>
    public class PivotFieldWrapper
    {
        /// <summary>
        /// Wrapped field; every property accessor dereferences it without a null check, so a
        /// wrapper built around null throws NullReferenceException on first access, and only the
        /// custom totals handler guards against null.
        /// </summary>
        private PivotGridField _Field;
        /// <summary>
        /// Editor that is told to refresh after a group change; it may be null, and GroupName
        /// checks before calling it.
        /// </summary>
        private PivotFieldsEditor _Editor;
        /// <summary>
        /// Binding list whose change notifications are copied into the field's custom totals; the
        /// handler assumes positions in this list and in the field's collection line up one to one.
        /// </summary>
        private BindingList<DevExpress.Data.PivotGrid.PivotSummaryType> _CustomTotals;

        /// <summary>
        /// Stores both references as given, without validation; the wrapper never replaces them
        /// afterwards.
        /// </summary>
        public PivotFieldWrapper(PivotGridField field, PivotFieldsEditor editor)
        {
            _Field = field;
            _Editor = editor;
        }

        #region private event handlers

        /// <summary>
        /// Keeps _Field.CustomTotals in step with _CustomTotals by applying each change
        /// notification, so the two lists hold the same summary types in the same order as long as
        /// every change passes through here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void CustomTotals_ListChanged(object sender, ListChangedEventArgs e)
        {
            // With no field there is nothing to mirror into, so every notification is dropped.
            if (_Field == null)
                return ;
            switch (e.ListChangedType)
            { 
                // NewIndex is checked against the binding list, which already holds the new item.
                // The value is appended to the end of the field's collection rather than inserted
                // at NewIndex, so for example adding at index 3 of a list that now holds 4 items
                // puts it at position 3 in both.
                case ListChangedType.ItemAdded:
                    {
                        if (e.NewIndex >= 0 && e.NewIndex < _CustomTotals.Count)
                        {
                            _Field.CustomTotals.Add(_CustomTotals[e.NewIndex]);
                        }
                        break;
                    }
                // The binding list has already dropped the item, so the index is checked against
                // the field's collection, which still holds it; deleting index 1 when the field
                // holds 3 totals removes that entry and leaves 2. An out-of-range index returns
                // without changing anything.
                case ListChangedType.ItemDeleted:
                    {
                        if (e.NewIndex < 0 || e.NewIndex >= _Field.CustomTotals.Count) 
                            return ;
                        _Field.CustomTotals.RemoveAt(e.NewIndex);
                        break;
                    }
                // Reset falls through to the ItemMoved block, and both rebuild the whole
                // collection from the binding list in its current order, so a reorder needs no old
                // and new indexes. Other change types such as ItemChanged match no case and are
                // ignored.
                case ListChangedType.Reset:

                case ListChangedType.ItemMoved:
                    {
                        _Field.CustomTotals.Clear();
                        foreach (DevExpress.Data.PivotGrid.PivotSummaryType cl in this._CustomTotals)
                            _Field.CustomTotals.Add(cl);
                        break;
                    }
            }
        }
        #endregion

        /// <summary>
        /// Hidden from the property grid by Browsable(false); gives code the wrapped PivotGridField
        /// itself for anything the wrapper does not expose.
        /// </summary>
        [Browsable(false)]
        public PivotGridField PivotField
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._Field;
            }
        }

        /// <summary>
        /// The editor's FieldNameConverter supplies the choices offered in the grid; the chosen
        /// string is assigned to the field without any check.
        /// </summary>
        [Description("Name of the database field that is assigned to the current field.")]
        [Category("Data")]
        [DefaultValue("")]
        [DisplayName("Field name")]
        [Localizable(true)]
        [TypeConverter(typeof(PivotFieldsEditor.FieldNameConverter))]
        public string FieldName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Field.FieldName;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                   this._Field.FieldName = value; 
            }
        }

        /// <summary>
        /// The group caption stands in for the group object, so fields are placed by caption, and
        /// the editor's GroupNameConverter supplies the captions offered.
        /// </summary>
        [DefaultValue("")]
        [Description("Group which owns the current field.")]
        [DisplayName("Group name")]
        [Category("Data")]
        [Localizable(true)]
        [TypeConverter(typeof(PivotFieldsEditor.GroupNameConverter))]
        public string GroupName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns null for an ungrouped field, not the empty string named in DefaultValue.
                return _Field.Group == null ? null : _Field.Group.Caption;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                    // Choosing the caption the field already has does nothing, so the field is not
                    // removed and added again, and the editor is not refreshed.
                    if (_Field.Group != null && _Field.Group.Caption == value)
                        return ;
                    // Leaving the old group comes before the empty check, so assigning null or an
                    // empty string simply ungroups the field.
                    if (_Field.Group != null)
                        this._Field.Group.Remove(_Field);
                    // On an empty value the setter returns here, before the editor refresh further
                    // down, so the editor is not refreshed after ungrouping this way.
                    if (string.IsNullOrEmpty(value))
                        return ;
                    // Scans the owning grid's groups for a caption equal to value; the double
                    // negation is an equality test, and the break stops at the first match, so if
                    // two groups share a caption the field joins the earlier one.
                    foreach (PivotGridGroup pivotGridGroup in _Field.PivotGrid.Groups)
                            if (!(pivotGridGroup.Caption != value))
                            {
                                pivotGridGroup.Add(_Field);
                                break;
                            }
                    // No group with that caption exists, so a new group is created holding just
                    // this field and captioned with value; this path needs _Field.PivotGrid to be
                    // set.
                    if (_Field.Group == null)
                            this._Field.PivotGrid.Groups.Add(new PivotGridFieldBase[] { _Field }, value);

                    // The group list and field order shown by the editor depend on grouping, so it
                    // is refreshed once the move is done.
                    if (_Editor != null)
                            this._Editor.RefreshFields();
            }
        }

        /// <summary>
        /// Carries no DefaultValue attribute, so a property grid has nothing to reset this property
        /// to.
        /// </summary>
        [Description("Area in which the field is displayed.")]
        [DisplayName("Area")]
        [Category("Data")]
        public PivotArea Area
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Field.Area;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                   this._Field.Area = value; 
            }
        }

        /// <summary>
        /// Passed straight to the field; the default of -1 is what the attribute reports to the
        /// property grid.
        /// </summary>
        [DefaultValue(-1)]
        [Description("Field's index from among the other fields displayed within the same area.")]
        [Category("Data")]
        [DisplayName("Area index")]
        public int AreaIndex
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Field.AreaIndex;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                   this._Field.AreaIndex = value; 
            }
        }

        /// <summary>
        /// Returns the field's live collection, so changes made through it act on the field
        /// directly; the setter ignores its value, so assigning a replacement collection changes
        /// nothing.
        /// </summary>
        [Description("The collection of custom totals for the current field. ")]
        [DisplayName("Custom totals")]
        [Category("Behaviour")]
        public PivotGridCustomTotalCollection CustomTotals
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Field.CustomTotals;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Works together with GroupIntervalNumericRange below, which supplies the interval length.
        /// </summary>
        [DefaultValue(PivotGroupInterval.Default)]
        [Description("Gets or sets how the values of the current column or row field are combined into groups.")]
        [DisplayName("Group interval")]
        [Category("Behaviour")]
        public PivotGroupInterval GroupInterval
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Field.GroupInterval;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                   this._Field.GroupInterval = value; 
            }
        }

        /// <summary>
        /// Assigned to the field without a range check; 10 is the default the attribute reports to
        /// the property grid.
        /// </summary>
        [Description("The length of the intervals when values are grouped together.")]
        [DefaultValue(10)]
        [DisplayName("Group numeric range")]
        [Category("Behaviour")]
        public int GroupIntervalNumericRange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Field.GroupIntervalNumericRange;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                   this._Field.GroupIntervalNumericRange = value; 
            }
        }

        /// <summary>
        /// Sits next to SummaryType, which picks the function; this property only picks how the
        /// result appears in a cell.
        /// </summary>
        [DefaultValue(DevExpress.Data.PivotGrid.PivotSummaryDisplayType.Default)]
        [DisplayName("Summary display type")]
        [Category("Data")]
        [Description("How a summary value calculated against the current data field is represented in a cell.")]
        public DevExpress.Data.PivotGrid.PivotSummaryDisplayType SummaryDisplayType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Field.SummaryDisplayType;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                   this._Field.SummaryDisplayType = value; 
            }
        }

        /// <summary>
        /// Sum is the default reported to the property grid; any other value is written straight to
        /// the field.
        /// </summary>
        [DefaultValue(DevExpress.Data.PivotGrid.PivotSummaryType.Sum)]
        [Description("Type of the summary function which is calculated against the current data field.")]
        [DisplayName("Summary type")]
        [Category("Data")]
        public DevExpress.Data.PivotGrid.PivotSummaryType SummaryType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Field.SummaryType;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                   this._Field.SummaryType = value; 
            }
        }

        /// <summary>
        /// Read together with TopValueType, which decides whether this count is absolute or
        /// relative; 0 is the default the attribute reports.
        /// </summary>
        [Category("Data")]
        [DisplayName("Top value count")]
        [DefaultValue(0)]
        [Description("The absolute or relative number of field values that are to be displayed for the current column field or row field.")]
        public int TopValueCount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Field.TopValueCount;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                   this._Field.TopValueCount = value; 
            }
        }

        /// <summary>
        /// Assigned straight to the field; it matters alongside TopValueCount, as its description
        /// says.
        /// </summary>
        [DisplayName("Top value - show others")]
        [Category("Data")]
        [Description("Whether the \"Others\" item is displayed within the Pivot Grid when the Top X Value feature is enabled.")]
        [DefaultValue(false)]
        public bool TopValueShowOthers
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Field.TopValueShowOthers;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                   this._Field.TopValueShowOthers = value; 
            }
        }

        /// <summary>
        /// Decides how TopValueCount is read; Absolute is the default the attribute reports.
        /// </summary>
        [DefaultValue(PivotTopValueType.Absolute)]
        [Description("How the number of Top Values is determined.")]
        [DisplayName("Top value type")]
        [Category("Data")]
        public PivotTopValueType TopValueType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Field.TopValueType;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                   this._Field.TopValueType = value; 
            }
        }

        /// <summary>
        /// Read-only: the field's own FormatInfo object is returned, so the property grid edits its
        /// sub-properties in place on the field and never needs a setter. The four format
        /// properties below work the same way.
        /// </summary>
        [Localizable(true)]
        [Description("Formatting settings applied to cells.")]
        [DisplayName("Cell format")]
        [Category("Appearance")]
        public DevExpress.Utils.FormatInfo CellFormat
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._Field.CellFormat;
            }
        }

        /// <summary>
        /// Same in-place editing as CellFormat, but for the field values rather than the data
        /// cells.
        /// </summary>
        [Localizable(true)]
        [Description("Formatting settings applied to field values.")]
        [DisplayName("Value format")]
        [Category("Appearance")]
        public DevExpress.Utils.FormatInfo ValueFormat
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Field.ValueFormat;
            }
        }

        /// <summary>
        /// Same in-place editing as CellFormat, for total cells.
        /// </summary>
        [Localizable(true)]
        [Description("Formatting settings applied to total cells.")]
        [DisplayName("Total cell format")]
        [Category("Appearance")]
        public DevExpress.Utils.FormatInfo TotalCellFormat
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Field.TotalCellFormat;
            }
        }

        /// <summary>
        /// Same in-place editing as CellFormat, for the total header.
        /// </summary>
        [Localizable(true)]
        [Description("Formatting settings applied to the total header.")]
        [DisplayName("Total value format")]
        [Category("Appearance")]
        public DevExpress.Utils.FormatInfo TotalValueFormat
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Field.TotalValueFormat;
            }
        }

        /// <summary>
        /// Same in-place editing as CellFormat, for grand total cells.
        /// </summary>
        [Localizable(true)]
        [Description("Formatting settings applied to grand total values.")]
        [DisplayName("Grand total cell format")]
        [Category("Appearance")]
        public DevExpress.Utils.FormatInfo GrandTotalCellFormat
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Field.GrandTotalCellFormat;
            }
        }

        /// <summary>
        /// The only property here that carries XmlStoragePropertyAttribute as well as the property
        /// grid attributes.
        /// </summary>
        [DordaTro.DataStorage.XmlStoragePropertyAttribute()]
        [DefaultValue("")]
        [Description("Text displayed by an empty cell.")]
        [DisplayName("Empty cell text")]
        [Category("Appearance")]
        [Localizable(true)]
        public string EmptyCellText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Field.EmptyCellText;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                   this._Field.EmptyCellText = value; 
            }
        }

        /// <summary>
        /// Assigned straight to the field like EmptyCellText, but without the storage attribute.
        /// </summary>
        [Description("Text used for an empty field value header.")]
        [DefaultValue("")]
        [Category("Appearance")]
        [Localizable(true)]
        [DisplayName("Empty value text")]
        public string EmptyValueText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Field.EmptyValueText;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                   this._Field.EmptyValueText = value; 
            }
        }

        /// <summary>
        /// Assigned straight to the field; an empty string is the default the attribute reports.
        /// </summary>
        [DefaultValue("")]
        [Description("Gets or sets the text displayed within the Grand Total's header that corresponds to the current field.")]
        [DisplayName("Grand total text")]
        [Category("Appearance")]
        [Localizable(true)]
        public string GrandTotalText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Field.GrandTotalText;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                   this._Field.GrandTotalText = value; 
            }
        }

        /// <summary>
        /// This and the three properties that follow read and write _Field.Options rather than the
        /// field itself, and all four default to true.
        /// </summary>
        [Description("Whether Custom Totals that correspond to the current Column Field or Row Field are visible.")]
        [DefaultValue(true)]
        [DisplayName("Show custom totals")]
        [Category("Behaviour")]
        public bool ShowCustomTotals
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Field.Options.ShowCustomTotals;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                   this._Field.Options.ShowCustomTotals = value; 
            }
        }

        /// <summary>
        /// Goes through _Field.Options like ShowCustomTotals.
        /// </summary>
        [Category("Behaviour")]
        [DefaultValue(true)]
        [Description("Whether grand totals that correspond to the current data field are visible.")]
        [DisplayName("Show grand total")]
        public bool ShowGrandTotal
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Field.Options.ShowGrandTotal;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                   this._Field.Options.ShowGrandTotal = value; 
            }
        }

        /// <summary>
        /// Goes through _Field.Options like ShowCustomTotals.
        /// </summary>
        [DefaultValue(true)]
        [Category("Behaviour")]
        [Description("Whether Totals that correspond to the current data field are visible.")]
        [DisplayName("Show totals")]
        public bool ShowTotals
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Field.Options.ShowTotals;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                   this._Field.Options.ShowTotals = value; 
            }
        }

        /// <summary>
        /// Goes through _Field.Options like ShowCustomTotals.
        /// </summary>
        [Description("Whether data cells that correspond to the current data field are visible.")]
        [DefaultValue(true)]
        [DisplayName("Show values")]
        [Category("Behaviour")]
        public bool ShowValues
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Field.Options.ShowValues;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                   this._Field.Options.ShowValues = value; 
            }
        }

        /// <summary>
        /// Assigned straight to the field; false is the default the attribute reports.
        /// </summary>
        [DefaultValue(false)]
        [Description("Whether Running totals are calculated for the current data field.")]
        [DisplayName("Running total")]
        [Category("Data")]
        public bool RunningTotal
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Field.RunningTotal;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                   this._Field.RunningTotal = value; 
            }
        }

        /// <summary>
        /// Assigned straight to the field without a lower bound; 20 is the default the attribute
        /// reports.
        /// </summary>
        [Description("Minimum width of each column which corresponds to the current field.")]
        [Category("Appearance")]
        [DefaultValue(20)]
        [DisplayName("Min. width")]
        public int MinWidth
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Field.MinWidth;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                   this._Field.MinWidth = value; 
            }
        }

        /// <summary>
        /// Assigned straight to the field without a range check; 1 is the default the attribute
        /// reports.
        /// </summary>
        [DefaultValue(1)]
        [Description("Column field value height in lines.")]
        [DisplayName("Column value line count")]
        [Category("Appearance")]
        [Localizable(true)]
        public int ColumnValueLineCount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Field.ColumnValueLineCount;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                   this._Field.ColumnValueLineCount = value; 
            }
        }

        /// <summary>
        /// Decides whether automatic or custom totals appear, so it sits alongside CustomTotals and
        /// ShowCustomTotals; AutomaticTotals is the default the attribute reports.
        /// </summary>
        [DefaultValue(PivotTotalsVisibility.AutomaticTotals)]
        [Description("Whether totals are displayed for the current field when it is positioned within the Column Header Area or Row Header Area and if so, whether they are automatic or custom.")]
        [DisplayName("Totals visibility")]
        [Category("Behaviour")]
        [Localizable(true)]
        public PivotTotalsVisibility TotalsVisibility
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Field.TotalsVisibility;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                   this._Field.TotalsVisibility = value; 
            }
        }

        /// <summary>
        /// Passed straight to the field; ServerDefined is the default the attribute reports.
        /// </summary>
        [DisplayName("KPI graphic")]
        [Description("Graphic set used to indicate KPI values.")]
        [DefaultValue(PivotKPIGraphic.ServerDefined)]
        [Category("KPI")]
        public PivotKPIGraphic KPIGraphic
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _Field.KPIGraphic;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                   this._Field.KPIGraphic = value; 
            }
        }

}

}
