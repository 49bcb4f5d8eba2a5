/*
 * Exposes a set of pivot grid options as one object whose properties carry storage and editor
 * attributes. Nearly every property reads and writes straight through to the wrapped control's
 * option objects (OptionsBehavior, OptionsData, OptionsChartDataSource, OptionsView), so the
 * values live in the control and not in this class. ShowRowTotals, ShowTotalsForSingleValues and
 * RowTotalsLocation depend on each other. A Tree row-totals location is kept only while both flags
 * are on, so assigning any one of the three can change the others. Because of this, the order in
 * which they are assigned decides the final state.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Data;
using DordaTro.DataStorage;

namespace DordaTro.Plugins.Pivot
{
	[XmlStorageType]
	public class PivotGridProperties
	{
		/// <summary>
		/// The control every property except PopulateDetails reads and writes. Two instances built
		/// over the same control see each other's changes immediately.
		/// </summary>
		private PivotGridControl _PivotGrid;
	   
		/// <summary>
		/// The parameterless constructor always throws, so an instance can only be created through
		/// the constructor that takes the control.
		/// </summary>
		public PivotGridProperties()
		{
			throw new Exception("Cannot create PivotGridProperties class that is not referenced to PivotGrid.");
		}

		/// <summary>
		/// There is no null check here. A null control fails with NullReferenceException on the
		/// first property access, not at construction.
		/// </summary>
		public PivotGridProperties(PivotGridControl pivotGrid)
		{
			_PivotGrid = pivotGrid;
		}

		/// <summary>
		/// This is the only control-backed property with a DefaultValue attribute. A property
		/// editor can therefore show false as its default and offer a reset only for this option.
		/// </summary>
		[XmlStorageProperty]
		[Category("Behaviour")]
		[DefaultValue(false)]
		[Description("Whether corresponding field values are copied to the clipboard when data cells are copied to the clipboard.")]
		[DisplayName("Copy to clipboard with field values")]
		public bool CopyToClipboardWithFieldValues
		{
			get { return _PivotGrid.OptionsBehavior.CopyToClipboardWithFieldValues; }
			set { _PivotGrid.OptionsBehavior.CopyToClipboardWithFieldValues = value; }
		}

		[XmlStorageProperty]
		[Category("Behaviour")]
		[Description("Value which specifies the pivot grid's behavior when it is scrolled horizontally.")]
		[DisplayName("Horizontal scrolling")]
		public PivotGridScrolling HorizontalScrolling
		{
			get { return _PivotGrid.OptionsBehavior.HorizontalScrolling; }
			set { _PivotGrid.OptionsBehavior.HorizontalScrolling = value; }
		}

		[XmlStorageProperty]
		[Category("Behaviour")]
		[Description("Whether data is grouped case-sensitive.")]
		[DisplayName("Case sensitive")]
		public bool CaseSensitive
		{
			get { return _PivotGrid.OptionsData.CaseSensitive; }
			set { _PivotGrid.OptionsData.CaseSensitive = value; }
		}

		/// <summary>
		/// Properties in the "Chart data" and "Chart data display" categories set
		/// OptionsChartDataSource. They shape the data the grid hands out as a chart source, not
		/// what the grid itself shows.
		/// </summary>
		[XmlStorageProperty]
		[Category("Chart data")]
		[Description("Whether rows or columns are source for chart.")]
		[DisplayName("Data by columns")]
		public bool ProvideDataByColumns
		{
			get { return _PivotGrid.OptionsChartDataSource.ProvideDataByColumns; }
			set { _PivotGrid.OptionsChartDataSource.ProvideDataByColumns = value; }
		}

		/// <summary>
		/// This is the only property backed by its own field instead of the control.
		/// Browsable(false) hides it from a property editor. It starts as true, and nothing in this
		/// class reads it.
		/// </summary>
		[Browsable(false)]
		[XmlStorageProperty(DefaultValue=true)]
		public bool PopulateDetails
		{
			get; set;
		} = true;

		[XmlStorageProperty]
		[Category("Chart data")]
		[Description("Whether display selection only or all data.")]
		[DisplayName("Selection only")]
		public bool ChartSelectionOnly
		{
			get { return _PivotGrid.OptionsChartDataSource.SelectionOnly; }
			set { _PivotGrid.OptionsChartDataSource.SelectionOnly = value; }
		}

		[XmlStorageProperty]
		[Category("Behaviour")]
		[Description("Whether summary variations are calculated independently within individual groups or throughout the pivot grid.")]
		[DisplayName("Cross group variantion")]
		public bool AllowCrossGroupVariation
		{
			get { return _PivotGrid.OptionsData.AllowCrossGroupVariation; }
			set { _PivotGrid.OptionsData.AllowCrossGroupVariation = value; }
		}

		[XmlStorageProperty]
		[Category("Chart data display")]
		[Description("Whether column custom totals are displayed.")]
		[DisplayName("Column custom totals")]
		public bool ProvideColumnCustomTotals
		{
			get { return _PivotGrid.OptionsChartDataSource.ProvideColumnCustomTotals; }
			set { _PivotGrid.OptionsChartDataSource.ProvideColumnCustomTotals = value; }
		}

		/// <summary>
		/// This shares the display name "Column grand totals" with ShowColumnGrandTotals. Only the
		/// category tells them apart in an editor: this one feeds chart data, the other the grid
		/// view.
		/// </summary>
		[XmlStorageProperty]
		[Category("Chart data display")]
		[Description("Whether column grand totals are displayed.")]
		[DisplayName("Column grand totals")]
		public bool ProvideColumnGrandTotals
		{
			get { return _PivotGrid.OptionsChartDataSource.ProvideColumnGrandTotals; }
			set { _PivotGrid.OptionsChartDataSource.ProvideColumnGrandTotals = value; }
		}

		[XmlStorageProperty]
		[Category("Chart data display")]
		[Description("Whether column totals are displayed.")]
		[DisplayName("Column totals")]
		public bool ProvideColumnTotals
		{
			get { return _PivotGrid.OptionsChartDataSource.ProvideColumnTotals; }
			set { _PivotGrid.OptionsChartDataSource.ProvideColumnTotals = value; }
		}
		
		[XmlStorageProperty]
		[Category("Chart data display")]
		[Description("Whether row custom totals are displayed.")]
		[DisplayName("Row custom totals")]
		public bool ProvideRowCustomTotals
		{
			get { return _PivotGrid.OptionsChartDataSource.ProvideRowCustomTotals; }
			set { _PivotGrid.OptionsChartDataSource.ProvideRowCustomTotals = value; }
		}

		[XmlStorageProperty]
		[Category("Chart data display")]
		[Description("Whether row grand totals are displayed.")]
		[DisplayName("Row grand totals")]
		public bool ProvideRowGrandTotals
		{
			get { return _PivotGrid.OptionsChartDataSource.ProvideRowGrandTotals; }
			set { _PivotGrid.OptionsChartDataSource.ProvideRowGrandTotals = value; }
		}

		[XmlStorageProperty]
		[Category("Chart data display")]
		[Description("Whether row totals are displayed.")]
		[DisplayName("Row totals")]
		public bool ProvideRowTotals
		{
			get { return _PivotGrid.OptionsChartDataSource.ProvideRowTotals; }
			set { _PivotGrid.OptionsChartDataSource.ProvideRowTotals = value; }
		}

		/// <summary>
		/// The "Display" properties from here down go to OptionsView and change what the grid
		/// itself renders.
		/// </summary>
		[XmlStorageProperty]
		[Category("Display")]
		[Description("Whether column grand totals are displayed.")]
		[DisplayName("Column grand totals")]
		public bool ShowColumnGrandTotals
		{
			get { return _PivotGrid.OptionsView.ShowColumnGrandTotals; }
			set { _PivotGrid.OptionsView.ShowColumnGrandTotals = value; }
		}
		
		[XmlStorageProperty]
		[Category("Display")]
		[Description("Whether column automatic totals are displayed.")]
		[DisplayName("Column totals")]
		public bool ShowColumnTotals
		{
			get { return _PivotGrid.OptionsView.ShowColumnTotals; }
			set { _PivotGrid.OptionsView.ShowColumnTotals = value; }
		}

		[XmlStorageProperty]
		[Category("Display")]
		[Description("Whether custom totals are displayed for the field values which contain a single nesting field value.")]
		[DisplayName("Custom totals for single values")]
		public bool ShowCustomTotalsForSingleValues
		{
			get { return _PivotGrid.OptionsView.ShowCustomTotalsForSingleValues; }
			set { _PivotGrid.OptionsView.ShowCustomTotalsForSingleValues = value; }
		}

		[XmlStorageProperty]
		[Category("Display")]
		[Description("Whether row grand totals are displayed.")]
		[DisplayName("Row grand totals")]
		public bool ShowRowGrandTotals
		{
			get { return _PivotGrid.OptionsView.ShowRowGrandTotals; }
			set { _PivotGrid.OptionsView.ShowRowGrandTotals = value; }
		}

		[XmlStorageProperty]
		[Category("Display")]
		[Description("Whether row automatic totals are displayed.")]
		[DisplayName("Row totals")]
		public bool ShowRowTotals
		{
			get { return _PivotGrid.OptionsView.ShowRowTotals; }
			// Turning row totals off while the location is Tree first moves the location to Far,
			// because Tree requires row totals. Example: with location Tree, assigning false calls
			// RowTotalsLocation = Far (the Tree branch of that setter is skipped), then writes
			// ShowRowTotals = false. Assigning true never restores Tree.
			set
			{
				if (!value && RowTotalsLocation == PivotRowTotalsLocation.Tree)
					RowTotalsLocation = PivotRowTotalsLocation.Far;

				_PivotGrid.OptionsView.ShowRowTotals = value;
			}
		}
		
		[XmlStorageProperty]
		[Category("Display")]
		[Description("Whether automatic totals are displayed for the field values which contain a single nesting field value.")]
		[DisplayName("Row totals for single values")]
		public bool ShowTotalsForSingleValues
		{
			get { return _PivotGrid.OptionsView.ShowTotalsForSingleValues; }
			// This follows the same rule as ShowRowTotals: switching single-value totals off moves
			// a Tree location to Far before writing the flag. Switching it on leaves the location
			// as it is.
			set
			{
				if (!value)
				{
					if (RowTotalsLocation == PivotRowTotalsLocation.Tree)
						RowTotalsLocation = PivotRowTotalsLocation.Far;
				}

				_PivotGrid.OptionsView.ShowTotalsForSingleValues = value;
			}
		}

		[XmlStorageProperty]
		[Category("Display")]
		[Description("Location of the column totals.")]
		[DisplayName("Column totals location")]
		public PivotTotalsLocation ColumnTotalsLocation
		{
			get { return _PivotGrid.OptionsView.ColumnTotalsLocation; }
			set { _PivotGrid.OptionsView.ColumnTotalsLocation = value; }
		}

		[XmlStorageProperty]
		[Category("Display")]
		[Description("Location of the row totals.")]
		[DisplayName("Row totals location")]
		public PivotRowTotalsLocation RowTotalsLocation
		{
			get { return _PivotGrid.OptionsView.RowTotalsLocation; }
			// Choosing Tree forces ShowRowTotals and ShowTotalsForSingleValues on before the
			// location is written. It writes them to OptionsView directly rather than through this
			// class's setters, so their Far-switch logic is not re-entered. Any other location
			// leaves both flags untouched. Whichever of the three properties is assigned last
			// wins. For example, assigning Tree and then ShowRowTotals = false ends at Far with
			// totals off, while the reverse order ends at Tree with both flags on.
			set
			{
				if (value == PivotRowTotalsLocation.Tree)
				{
					_PivotGrid.OptionsView.ShowRowTotals = true;
					_PivotGrid.OptionsView.ShowTotalsForSingleValues = true;
				}

				_PivotGrid.OptionsView.RowTotalsLocation = value;
			}
		}
	}
}
