/*
 * Thin static adapters that each take their arguments as plain objects, cast them to one concrete
 * WinForms, DevExpress, XML, stream or frame type, and forward a single property read, property
 * write or method call. Callers pass untyped references and get back untyped results, so the types
 * are checked only at run time: a mismatched argument throws InvalidCastException inside the
 * adapter rather than failing to compile. The methods keep no state and do not call one another,
 * apart from InitializeControlFields and GetPivotSummaryTable, which forward to other members of
 * PivotHost. Order rules come only from the wrapped APIs, such as MoveNext before Current or
 * BeginInit before EndInit.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Resources;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid;
using DevExpress.XtraPivotGrid.Selection;
using DevExpress.XtraNavBar;
using DevExpress.Data.PivotGrid;
using DevExpress.XtraPivotGrid.Data;
using DevExpress.XtraPivotGrid.Customization;
using DevExpress.XtraLayout;
using DevExpress.XtraBars.Ribbon;

using DordaTro.Common;
using DordaTro.Dialogs;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;
using DordaTro.Plugins.Grid;
using DordaTro.Plugins.Grid.Forms;


namespace DordaTro.Plugins.Pivot.Forms
{
	/// <summary>
	/// Сводка
	/// </summary>
	public partial class PivotHost : BaseFrame
	{
		#region Operating

		/// <summary>
		/// Returns the grid's group collection untyped; pass it to GetPivotGroupAt or
		/// GetCollectionCount to work with single groups.
		/// </summary>
		internal static object GetPivotGridGroups(object pivotGrid)
		{
			return ((PivotGridControl)pivotGrid).Groups;
		}

		internal static void SetPropertyGridSelectedObject(object propertyGrid, object selectedObject)
		{
			((PropertyGridEx)propertyGrid).SelectedObject = selectedObject;
		}

		/// <summary>
		/// Returns the constant true, so callers can get a boolean through a method call instead of
		/// a literal.
		/// </summary>
		internal static bool GetTrueValue()
		{
			return true;
		}

		internal static bool GetFalseValue()
		{
			return false;
		}

		internal static object GetSeriesValueDataMembers(object series)
		{
			return ((SeriesBase)series).ValueDataMembers;
		}

		/// <summary>
		/// Index must be within the collection's range, or the indexer throws.
		/// </summary>
		internal static object GetPivotGroupAt(object groups, int index)
		{
			return ((PivotGridGroupCollection)groups)[index];
		}

		internal static object GetPivotGroupCaption(object group)
		{
			return ((PivotGridGroup)group).Caption;
		}

		/// <summary>
		/// Despite the name, case is ignored only when ignoreCase is true: "abc" against "ABC"
		/// gives 0 with true and a nonzero value with false. A null string is allowed by the cast
		/// and sorts before any non-null string.
		/// </summary>
		internal static int CompareStringsIgnoreCase(object first, object second, bool ignoreCase)
		{
			return string.Compare((string)first, (string)second, ignoreCase);
		}

		internal static void SetPivotGroupCaption(object group, object caption)
		{
			((PivotGridGroup)group).Caption = (string)caption;
		}

		/// <summary>
		/// Valid only after MoveEnumeratorNext has returned true; before the first MoveNext or
		/// after it returns false, IEnumerator.Current is undefined.
		/// </summary>
		internal static object GetEnumeratorCurrent(object enumerator)
		{
			return ((IEnumerator)enumerator).Current;
		}

		internal static object GetPivotGridFields(object pivotGrid)
		{
			return ((PivotGridControl)pivotGrid).Fields;
		}

		internal static object GetPivotFieldGroup(object field)
		{
			return ((PivotGridFieldBase)field).Group;
		}

		/// <summary>
		/// Any object that does not implement IDisposable throws here, including null, which throws
		/// NullReferenceException instead.
		/// </summary>
		internal static void DisposeObject(object disposable)
		{
			((IDisposable)disposable).Dispose();
		}

		internal static object GetPersisterFieldName(object persister)
		{
			return ((PivotFieldPersister)persister).FieldName;
		}

		internal static void AddFormatConditions(object conditions, object items)
		{
			((PivotGridFormatConditionCollection)conditions).AddRange((PivotGridStyleFormatCondition[])items);
		}

		/// <summary>
		/// Works for any collection deriving from CollectionBase; other collection types fail the
		/// cast.
		/// </summary>
		internal static int GetCollectionCount(object collection)
		{
			return ((CollectionBase)collection).Count;
		}

		internal static void InitializeControlFields(object pivotGrid)
		{
			InitializePivotFields((PivotGridControl)pivotGrid);
		}

		internal static void RetrievePivotFields(object pivotGrid)
		{
			((PivotGridControl)pivotGrid).RetrieveFields();
		}

		internal static void ClearCollection(object collection)
		{
			((CollectionBase)collection).Clear();
		}

		/// <summary>
		/// Stream.Length throws NotSupportedException for streams that cannot seek.
		/// </summary>
		internal static long GetStreamLength(object stream)
		{
			return ((Stream)stream).Length;
		}

		/// <summary>
		/// True for both null and the empty string; a non-string argument throws instead of
		/// returning false.
		/// </summary>
		internal static bool IsStringNullOrEmpty(object text)
		{
			return string.IsNullOrEmpty((string)text);
		}

		internal static void RefreshGridDataSource(object grid)
		{
			((GridControl)grid).RefreshDataSource();
		}

		/// <summary>
		/// Returns the appended node. XmlNode.AppendChild rejects a child created by a different
		/// XmlDocument, so the child should come from CreateXmlElement on the same document.
		/// </summary>
		internal static object AppendXmlChild(object parent, object child)
		{
			return ((XmlNode)parent).AppendChild((XmlNode)child);
		}

		/// <summary>
		/// Advances first, then reports whether a current item exists, so the usual loop is
		/// MoveEnumeratorNext followed by GetEnumeratorCurrent while it returns true.
		/// </summary>
		internal static bool MoveEnumeratorNext(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		internal static void SaveFrameToStream(object frame, object stream)
		{
			((BaseFrame)frame).SaveToStream((Stream)stream);
		}

		/// <summary>
		/// The new element belongs to the document but stays detached until it is appended with
		/// AppendXmlChild.
		/// </summary>
		internal static object CreateXmlElement(object document, object name)
		{
			return ((XmlDocument)document).CreateElement((string)name);
		}

		/// <summary>
		/// The enumerator becomes invalid if the collection is changed while it is being walked.
		/// </summary>
		internal static object GetCollectionEnumerator(object collection)
		{
			return ((CollectionBase)collection).GetEnumerator();
		}

		internal static void LoadPersistedPivotField(object persister, object field)
		{
			((PivotFieldPersister)persister).LoadPivotField((PivotGridField)field);
		}

		internal static void SaveChartToStream(object chart, object stream)
		{
			((ChartControl)chart).SaveToStream((Stream)stream);
		}

		internal static void SaveGridViewTable(object properties, object view, object table)
		{
			((TableProperties)properties).SaveGridView((GridView)view, (DataTable)table);
		}

		internal static void SaveXmlDocumentToStream(object document, object stream)
		{
			DordaTro.Common.Utils.SaveXmlDocument((XmlDocument)document, (Stream)stream);
		}

		internal static object GetFrameFileName(object frame)
		{
			return ((BaseFrame)frame).FileName;
		}

		internal static void LoadFrameFromFile(object frame, object fileName, bool flag)
		{
			((BaseFrame)frame).LoadFromFile((string)fileName, flag);
		}

		internal static object CreateFrameSaveDialog(object frame)
		{
			return ((BaseFrame)frame).CreateSaveFileDialog();
		}

		internal static DialogResult ShowCommonDialog(object dialog, object owner)
		{
			return ((CommonDialog)dialog).ShowDialog((IWin32Window)owner);
		}

		internal static void SaveFrameToFile(object frame, object fileName, bool flag)
		{
			((BaseFrame)frame).SaveToFile((string)fileName, flag);
		}

		internal static void RunPrintCommand(object printable, PrintingSystemCommand command)
		{
			DordaTro.Dialogs.Printing.ExecutePrintCommand((IPrintable)printable, command);
		}

		internal static int CompareLogicalStrings(object first, object second)
		{
			return StringLogicalComparer.Compare((string)first, (string)second);
		}

		/// <summary>
		/// In a DevExpress custom sort handler, Handled set to true makes the view use the
		/// handler's own Result instead of its default comparison.
		/// </summary>
		internal static void SetCustomSortHandled(object args, bool handled)
		{
			((CustomColumnSortEventArgs)args).Handled = handled;
		}

		internal static object GetPivotDataSource(object pivotGrid)
		{
			return ((PivotGridControl)pivotGrid).DataSource;
		}

		internal static object GetCellsMultiSelection(object cells)
		{
			return ((PivotGridCells)cells).MultiSelection;
		}

		internal static object GetMultipleSelectedCells(object selection)
		{
			return ((IMultipleSelection)selection).SelectedCells;
		}

		internal static object GetPivotCells(object pivotGrid)
		{
			return ((PivotGridControl)pivotGrid).Cells;
		}

		internal static int GetPointListCount(object points)
		{
			return ((List<Point>)points).Count;
		}

		/// <summary>
		/// Column index comes before row index; swapping them reads a different cell or goes out of
		/// range.
		/// </summary>
		internal static object GetCellInfoAt(object cells, int columnIndex, int rowIndex)
		{
			return ((PivotGridCells)cells).GetCellInfo(columnIndex, rowIndex);
		}

		/// <summary>
		/// ListSourceRowIndex is a position in the pivot's bound list, not a position within the
		/// drill-down set.
		/// </summary>
		internal static int GetDrillDownSourceRowIndex(object row)
		{
			return ((PivotDrillDownDataRow)row).ListSourceRowIndex;
		}

		/// <summary>
		/// DataView positions follow the view's current sort and filter, so index 0 is the first
		/// visible row, not necessarily the table's first row.
		/// </summary>
		internal static object GetDataViewRow(object view, int index)
		{
			return ((DataView)view)[index];
		}

		internal static int GetIntListCount(object list)
		{
			return ((List<int>)list).Count;
		}

		internal static int GetPivotDataSourceRowCount(object dataSource)
		{
			return ((PivotDataSource)dataSource).RowCount;
		}

		internal static object GetProgramName()
		{
			return Solution.ProgramName;
		}

		internal static int ShowInfoBox(object owner, object text, object caption, object details, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxIcon icon, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxButtons buttons)
		{
			return InfoBox.Show((IWin32Window)owner, (string)text, (string)caption, (string)details, icon, buttons);
		}

		/// <summary>
		/// Forwards to GetSummaryDataTable, another member of this class, which builds the table
		/// from the summary source under the given name.
		/// </summary>
		internal static object GetPivotSummaryTable(object summary, object name)
		{
			return GetSummaryDataTable((PivotSummaryDataSource)summary, (string)name);
		}

		internal static object GetFrameProject(object frame)
		{
			return ((BaseFrame)frame).Project;
		}

		/// <summary>
		/// Static call on BaseFrame: the project and data set are both passed in, and no frame
		/// instance is used.
		/// </summary>
		internal static void SaveProjectDataSet(object project, object dataSet)
		{
			BaseFrame.SaveDataSet((Project)project, (DataSet)dataSet);
		}

		internal static DialogResult ShowFormDialog(object form, object owner)
		{
			return ((Form)form).ShowDialog((IWin32Window)owner);
		}

		internal static void ShowPrintControl(object owner, object printable)
		{
			DordaTro.Dialogs.Printing.PrintControl((IWin32Window)owner, (IPrintable)printable);
		}

		internal static object GetOptionsChartDataSource(object pivotGrid)
		{
			return ((PivotGridControl)pivotGrid).OptionsChartDataSource;
		}

		internal static object GetClickedItem(object args)
		{
			return ((ItemClickEventArgs)args).Item;
		}

		internal static bool IsBarCheckItemChecked(object item)
		{
			return ((BarCheckItem)item).Checked;
		}

		/// <summary>
		/// Controls whether the pivot hands its row totals to the chart data source;
		/// SetProvideRowGrandTotals sets the separate grand-total flag.
		/// </summary>
		internal static void SetProvideRowTotals(object options, bool value)
		{
			((PivotGridOptionsChartDataSourceBase)options).ProvideRowTotals = value;
		}

		internal static void SetProvideRowGrandTotals(object options, bool value)
		{
			((PivotGridOptionsChartDataSourceBase)options).ProvideRowGrandTotals = value;
		}

		internal static bool IsControlVisible(object control)
		{
			return ((Control)control).Visible;
		}

		internal static object GetDataViewTable(object view)
		{
			return ((DataView)view).Table;
		}

		internal static void SetReportDataSource(object properties, object dataSource)
		{
			((DordaTro.Plugins.Grid.ReportUtils.ReportGeneratorProperties)properties).DataSource = dataSource;
		}

		internal static void SetTablePropertiesName(object properties, object name)
		{
			((TableProperties)properties).Name = (string)name;
		}

		internal static void LoadParametersObject(object parameters)
		{
			((ParametersObject)parameters).Load();
		}

		internal static void SetCaseSensitive(object properties, bool value)
		{
			((PivotGridProperties)properties).CaseSensitive = value;
		}

		internal static void SetChartSelectionOnly(object properties, bool value)
		{
			((PivotGridProperties)properties).ChartSelectionOnly = value;
		}

		internal static void SetRowTotalsLocation(object properties, PivotRowTotalsLocation value)
		{
			((PivotGridProperties)properties).RowTotalsLocation = value;
		}

		/// <summary>
		/// Local time, not UTC.
		/// </summary>
		internal static DateTime GetCurrentDateTime()
		{
			return DateTime.Now;
		}

		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}

		internal static bool IsButtonDown(object item)
		{
			return ((BarBaseButtonItem)item).Down;
		}

		internal static void SetGridDataSource(object grid, object dataSource)
		{
			((GridControl)grid).DataSource = dataSource;
		}

		internal static object GetColumnViewColumns(object view)
		{
			return ((ColumnView)view).Columns;
		}

		internal static void ForceCreateDirectories(object path)
		{
			DordaTro.Common.Utils.ForceDirectories((string)path);
		}

		/// <summary>
		/// Exactly two format arguments are passed, so a format string that uses {2} or higher
		/// throws FormatException.
		/// </summary>
		internal static object FormatString(object format, object first, object second)
		{
			return string.Format((string)format, first, second);
		}

		/// <summary>
		/// Writes the grid's contents in Excel format to the given path; the target folder must
		/// exist, which ForceCreateDirectories can ensure first.
		/// </summary>
		internal static void ExportGridToXls(object grid, object fileName)
		{
			((GridControl)grid).ExportToXls((string)fileName);
		}

		/// <summary>
		/// Process.Start can return null when no new process is started, so callers must not assume
		/// a Process object comes back.
		/// </summary>
		internal static object StartProcess(object fileName)
		{
			return Process.Start((string)fileName);
		}

		internal static object GetSplitChildGrid(object container)
		{
			return ((GridSplitContainer)container).SplitChildGrid;
		}

		/// <summary>
		/// Reaches the frame's protected Dispose(bool), which is accessible here because this
		/// adapter is a member of PivotHost; true means managed resources are released as well.
		/// </summary>
		internal static void DisposeFrame(object frame, bool disposing)
		{
			((PivotHost)frame).Dispose(disposing);
		}

		/// <summary>
		/// ISupportInitialize expects a matching EndInit once the batch of property settings is
		/// finished.
		/// </summary>
		internal static void BeginInitObject(object component)
		{
			((ISupportInitialize)component).BeginInit();
		}

		/// <summary>
		/// Layout stays suspended until ResumeLayout is called on the same control.
		/// </summary>
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		internal static void SuspendFormLayout(object form)
		{
			((XtraForm)form).SuspendLayout();
		}

		internal static object GetRibbonExpandCollapseItem(object ribbon)
		{
			return ((RibbonControl)ribbon).ExpandCollapseItem;
		}

		internal static object GetRibbonItems(object ribbon)
		{
			return ((RibbonControl)ribbon).Items;
		}

		internal static void AddBarItems(object items, object newItems)
		{
			((BarItems)items).AddRange((BarItem[])newItems);
		}

		/// <summary>
		/// Sets the counter the ribbon uses when assigning ids to items it creates.
		/// </summary>
		internal static void SetRibbonMaxItemId(object ribbon, int value)
		{
			((RibbonControl)ribbon).MaxItemId = value;
		}

		internal static void AddRibbonPageCategories(object categories, object newCategories)
		{
			((RibbonPageCategoryCollection)categories).AddRange((RibbonPageCategory[])newCategories);
		}

		internal static object GetDefaultCursor()
		{
			return System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Each field in the array is added to the collection in array order.
		/// </summary>
		internal static void AddPivotFields(object fields, object newFields)
		{
			((PivotGridFieldCollection)fields).AddRange((PivotGridField[])newFields);
		}

		internal static void SetAllowFilterInCustomization(object options, bool value)
		{
			((PivotGridOptionsCustomization)options).AllowFilterInCustomizationForm = value;
		}

		internal static void SetCustomizationFormLayout(object options, CustomizationFormLayout layout)
		{
			((PivotGridOptionsCustomization)options).CustomizationFormLayout = layout;
		}

		internal static object GetOptionsCustomization(object pivotGrid)
		{
			return ((PivotGridControl)pivotGrid).OptionsCustomization;
		}

		internal static void SetControlTabIndex(object control, int index)
		{
			((Control)control).TabIndex = index;
		}

		/// <summary>
		/// AreaIndex is the field's position within its area, counted from 0.
		/// </summary>
		internal static void SetAreaIndex(object field, int index)
		{
			((PivotGridFieldBase)field).AreaIndex = index;
		}

		/// <summary>
		/// ResourceManager.GetObject returns null when no resource has the given name.
		/// </summary>
		internal static object GetResourceObject(object resources, object name)
		{
			return ((ResourceManager)resources).GetObject((string)name);
		}

		/// <summary>
		/// The value, usually from GetResourceObject, must be an ImageCollectionStreamer, or the
		/// cast throws.
		/// </summary>
		internal static void SetImageStream(object images, object stream)
		{
			((ImageCollection)images).ImageStream = (ImageCollectionStreamer)stream;
		}

		internal static void AddRibbonPages(object pages, object newPages)
		{
			((RibbonPageCollection)pages).AddRange((RibbonPage[])newPages);
		}

		internal static void SetRibbonPageName(object page, object name)
		{
			((RibbonPage)page).Name = (string)name;
		}

		internal static object GetPageGroupItemLinks(object group)
		{
			return ((RibbonPageGroup)group).ItemLinks;
		}

		/// <summary>
		/// The glyph argument must be an Image or null; any other type fails the cast.
		/// </summary>
		internal static void SetBarItemLargeGlyph(object item, object glyph)
		{
			((BarItem)item).LargeGlyph = (Image)glyph;
		}

		internal static object GetSuperToolTipItems(object toolTip)
		{
			return ((SuperToolTip)toolTip).Items;
		}

		/// <summary>
		/// Replaces whatever SuperToolTip the item had, so fill its items through
		/// GetSuperToolTipItems either before or after assigning it.
		/// </summary>
		internal static void SetBarItemSuperTip(object item, object toolTip)
		{
			((BarItem)item).SuperTip = (SuperToolTip)toolTip;
		}

		#endregion
	}
}
