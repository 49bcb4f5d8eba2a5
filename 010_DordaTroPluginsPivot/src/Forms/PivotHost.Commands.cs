/*
 * Copies the pivot grid's current summary into a new named DataTable in the shared DataSet, and
 * saves that DataSet when a project is open. Ribbon handlers export or print the details grid and
 * the chart, chosen by the gallery item's tag string. Chart data source options are copied from
 * check items. Clicks on the grid, chart and dock panels close the two property popups. A report
 * is built from the details view. The pivot grid is rebound when the data source changes, and
 * stored pivot and grid parameters are applied.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting;
using DordaTro.Common;
using DordaTro.Dialogs;
using InfoBoxDialogs = DordaTro.Dialogs.InfoBoxDialogs;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;
using DordaTro.Plugins.Grid;
using DordaTro.Plugins.Grid.Forms;

namespace DordaTro.Plugins.Pivot.Forms
{
    public partial class PivotHost : BaseFrame
    {
        /// <summary>
        ///   Metoda vytvorí kópiu zdrojových dát na základe zadaného rozhrania.
        /// </summary>
        /// <param name="dataSource">
        ///   Tabuľka zdrojových dát.
        /// </param>
        /// <param name="tableName">
        ///   Názov výslednej tabuľky.
        /// </param>
        /// <returns>
        ///   Tabuľka získaná zo zdrojových dát.
        /// </returns>
        public static DataTable GetSummaryDataTable(PivotSummaryDataSource dataSource, string tableName)
        {
            // Passing null asks for the top-level properties, one per summary column; their order
            // is the column index that GetValue uses below.
            var properties = ((ITypedList)dataSource).GetItemProperties(null);
            DataTable result = new DataTable(tableName);

            // Vytvorenie stĺpcov
            for (int i = 0; i < properties.Count; i++)
            {
                // The column order is the property order, so result column c holds the value read
                // with column index c.
                result.Columns.Add(properties[i].Name, properties[i].PropertyType);
            }

            // Import dát
            object[] itemRow;
            // When RowCount is zero the result still has every column but no rows.
            for (int r = 0; r < dataSource.RowCount; r++)
            {
                // The array has one slot per column, so Rows.Add fills the new row by position.
                itemRow = new object[properties.Count];
                for (int c = 0; c < itemRow.Length; c++)
                {
                    itemRow[c] = dataSource.GetValue(r, c);
                }
                result.Rows.Add(itemRow);
            }

            // Výsledok
            return result;
        }

        #region Command handlers
        
        private void SaveDataAsTable(object hSender, ItemClickEventArgs eA)
        {
            // The DataSet property is read once, so every later step works on the same instance.
            DataSet dataSet = DataSet;
            if (dataSet != null)
            {
                // Passed by ref to the input dialog, which writes the entered text back here.
                string name = string.Empty;
                
                // Load set of existing table names
                List<string> setOfNames = new List<string>();
                foreach (DataTable table in dataSet.Tables)
                {
                    setOfNames.Add(table.TableName);
                }
                // The sorted names are offered in the combo as a list of names that are already
                // taken.
                setOfNames.Sort(StringLogicalComparer.DefaultComparer);

                // Input query for name
                if (InfoBox.InputQueryCombo(this, Solution.ProgramName, "Enter table name:", "Listed items already exist and cannot be used.", InfoBoxDialogs.InfoBoxIcon.EditRTF, InfoBoxDialogs.InfoBoxButtons.OK_Cancel, null, 1, 2, ref name, setOfNames.ToArray()) == 1)
                {
                    // Check entered name
                    foreach (string existingName in setOfNames)
                    {
                        // The match ignores case, so an existing "Sales" also blocks "sales"; the
                        // method returns before anything is created.
                        if (string.Compare(existingName, name, true) == 0)
                        {
                            InfoBox.Show(this, Solution.ProgramName, "Table with selected name already exists.", "New table must have unique name. Existing name cannot be reused.", InfoBoxDialogs.InfoBoxIcon.Error, InfoBoxDialogs.InfoBoxButtons.OK);
                            return;
                        }
                    }
                    
                    // Vytvorenie kópie tabuľky zvolenej v danom čase.
                    using (WaitCursor wait = new WaitCursor())
                    {
                        // The summary reflects the pivot layout and filters as they are at this
                        // click, so later pivot changes do not alter the saved table.
                        PivotSummaryDataSource dataSource = pivotGrid.CreateSummaryDataSource();

                        DataTable result = (DataTable)GetSummaryDataTable(dataSource, name);

                        // Add table
                        dataSet.Tables.Add(result);

                        // The table stays in the in-memory DataSet even without a project; it is
                        // written to storage only when a project is open.
                        if (Project != null)
                        {
                            SaveProjectDataSet(Project, dataSet);
                        }
                    }
                    
                    // Notify user
                    InfoBox.Show(this, Solution.ProgramName, "Main table is persisted.", string.Format("Main table is persisted into current data store as \"{0}\"", name));

                    // Actualizácia projektu
                    CheckDataSet();
                }
            }
            else
            {
                // Shown when the DataSet property is null; nothing is created.
                InfoBox.Show(this, Solution.ProgramName, "Data store is not available.", "Cannot load data store.", InfoBoxDialogs.InfoBoxIcon.Error, InfoBoxDialogs.InfoBoxButtons.OK);
            }
        }
        private void EditFormatConditions(object hSender, ItemClickEventArgs eA)
        {
            // The editor works on viewDetails directly; the using block disposes it after the
            // modal dialog closes.
            using (FormatConditionsEditor formatEd = new FormatConditionsEditor(viewDetails))
            {
                formatEd.ShowDialog(this);
            }
        }
        private void ShowDetailsGridPreview(object hSender, ItemClickEventArgs eA)
        {
            // Preview and print the details grid, not the pivot grid.
            Printing.PrintControl(this, gridDetails);
        }
        private void ExecuteGridPrintCommand(object hSender, GalleryItemClickEventArgs eA)
        {
            // The gallery item's Tag must be a string, or the cast throws; a null or unknown tag
            // falls to default and does nothing.
            switch ((string)eA.Item.Tag)
            {
                case "Excel":
                    // "Excel" exports XLSX and "Excel (old)" exports XLS.
                    Printing.ExecutePrintCommand(gridDetails, PrintingSystemCommand.ExportXlsx);
                    break;
                case "Excel (old)":
                    Printing.ExecutePrintCommand(gridDetails, PrintingSystemCommand.ExportXls);
                    break;
                case "PDF":
                    Printing.ExecutePrintCommand(gridDetails, PrintingSystemCommand.ExportPdf);
                    break;
                case "Text":
                    Printing.ExecutePrintCommand(gridDetails, PrintingSystemCommand.ExportTxt);
                    break;
                case "CSV":
                    Printing.ExecutePrintCommand(gridDetails, PrintingSystemCommand.ExportCsv);
                    break;
                case "RTF":
                    Printing.ExecutePrintCommand(gridDetails, PrintingSystemCommand.ExportRtf);
                    break;
                case "HTML":
                    Printing.ExecutePrintCommand(gridDetails, PrintingSystemCommand.ExportHtm);
                    break;
                case "MHT":
                    Printing.ExecutePrintCommand(gridDetails, PrintingSystemCommand.ExportMht);
                    break;
                case "Image":
                    Printing.ExecutePrintCommand(gridDetails, PrintingSystemCommand.ExportGraphic);
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region Toolbar click handlers
        private void RunChartWizard(object hSender, ItemClickEventArgs eA)
        {
            // The wizard edits the chart control in place, so its changes show in the chart
            // directly.
            DevExpress.XtraCharts.Wizard.ChartWizard formWizard = new DevExpress.XtraCharts.Wizard.ChartWizard(chart);
            formWizard.ShowDialog();
        }
        private void ChartsPreview(object hSender, ItemClickEventArgs eA)
        {
            Printing.PrintControl(this, chart);
        }
        /// <summary>
        /// Same tag-to-format mapping as ExecuteGridPrintCommand, but applied to the chart control.
        /// </summary>
        private void ExecuteChartPrintCommand(object hSender, GalleryItemClickEventArgs eA)
        {
            switch ((string)eA.Item.Tag)
            {
                case "Excel":
                    Printing.ExecutePrintCommand(chart, PrintingSystemCommand.ExportXlsx);
                    break;
                case "Excel (old)":
                    Printing.ExecutePrintCommand(chart, PrintingSystemCommand.ExportXls);
                    break;
                case "PDF":
                    Printing.ExecutePrintCommand(chart, PrintingSystemCommand.ExportPdf);
                    break;
                case "Text":
                    Printing.ExecutePrintCommand(chart, PrintingSystemCommand.ExportTxt);
                    break;
                case "CSV":
                    Printing.ExecutePrintCommand(chart, PrintingSystemCommand.ExportCsv);
                    break;
                case "RTF":
                    Printing.ExecutePrintCommand(chart, PrintingSystemCommand.ExportRtf);
                    break;
                case "HTML":
                    Printing.ExecutePrintCommand(chart, PrintingSystemCommand.ExportHtm);
                    break;
                case "MHT":
                    Printing.ExecutePrintCommand(chart, PrintingSystemCommand.ExportMht);
                    break;
                case "Image":
                    Printing.ExecutePrintCommand(chart, PrintingSystemCommand.ExportGraphic);
                    break;
                default:
                    break;
            }
        }
        private void SetProvideDataByColumns(object hSender, ItemClickEventArgs eA)
        {
            // Each setter copies the BarCheckItem's Checked state into the matching pivot chart
            // data source option; the cast throws if the item is not a BarCheckItem.
            pivotGrid.OptionsChartDataSource.ProvideDataByColumns = ((BarCheckItem)eA.Item).Checked;
        }
        private void SetChartSelectionOnly(object hSender, ItemClickEventArgs eA)
        {
            pivotGrid.OptionsChartDataSource.SelectionOnly = ((BarCheckItem)eA.Item).Checked;
        }
        private void SetProvideColumnTotals(object hSender, ItemClickEventArgs eA)
        {
            // Column totals, custom totals and grand totals are set separately, so the chart can
            // get any mix of them.
            pivotGrid.OptionsChartDataSource.ProvideColumnTotals = ((BarCheckItem)eA.Item).Checked;
        }
        private void SetProvideColumnCustomTotals(object hSender, ItemClickEventArgs eA)
        {
            pivotGrid.OptionsChartDataSource.ProvideColumnCustomTotals = ((BarCheckItem)eA.Item).Checked;
        }
        private void SetProvideColumnGrandTotals(object hSender, ItemClickEventArgs eA)
        {
            pivotGrid.OptionsChartDataSource.ProvideColumnGrandTotals = ((BarCheckItem)eA.Item).Checked;
        }
        
        private void SetProvideRowTotals(object hSender, ItemClickEventArgs eA)
        {
            // The row total options mirror the three column total setters above.
            pivotGrid.OptionsChartDataSource.ProvideRowTotals = ((BarCheckItem)eA.Item).Checked;
        }
        private void SetProvideRowCustomTotals(object hSender, ItemClickEventArgs eA)
        {
            pivotGrid.OptionsChartDataSource.ProvideRowCustomTotals = ((BarCheckItem)eA.Item).Checked;
        }
        private void SetProvideRowGrandTotals(object hSender, ItemClickEventArgs eA)
        {
            pivotGrid.OptionsChartDataSource.ProvideRowGrandTotals = ((BarCheckItem)eA.Item).Checked;
        }
        #endregion
        #region Toolbar popup hiding methods
        private void HidePopups()
        {
            // Each popup is hidden only if it is visible, so calling this when both are closed
            // does nothing.
            if (popupMainGridProperties.Visible) popupMainGridProperties.HidePopup();
            if (popupDetailsGridProperties.Visible) popupDetailsGridProperties.HidePopup();
        }
        private void OnGridMouseDownHidePopups(object hSender, MouseEventArgs eA)
        {
            // All five mouse-down handlers just call HidePopups, so a click on any of these
            // controls closes both popups.
            HidePopups();
        }

        private void OnDetailsGridMouseDownHidePopups(object hSender, MouseEventArgs eA)
        {
            HidePopups();
        }

        private void OnChartControlMouseDownHidePopups(object hSender, MouseEventArgs eA)
        {
            HidePopups();
        }

        private void OnDetailsDockMouseDownHidePopups(object hSender, MouseEventArgs eA)
        {
            HidePopups();
        }

        private void OnChartDockMouseDownHidePopups(object hSender, MouseEventArgs eA)
        {
            HidePopups();
        }
        #endregion

        #region Report viewer handlers
        private void ShowPivotReport(object hSender, ItemClickEventArgs eA)
        {
            DordaTro.Plugins.Grid.ReportUtils.ReportGeneratorProperties baseData;

            // The popups are closed before the report window opens.
            HidePopups();

            // Scan cross tab data grid
            if (DataView != null)
            {
                // The report's root table is the table under DataView, and its data source is what
                // the details view shows.
                baseData = new DordaTro.Plugins.Grid.ReportUtils.ReportGeneratorProperties();
                baseData.RootTable = DataView.Table;
                SetReportDataSource(baseData, viewDetails.DataSource);
            }
            else
            {
                // Returning here matters: without it baseData would be used unassigned.
                InfoBox.Show(this, Solution.ProgramName, "Data are not available.", "Please open pivot grid with data or rebuild project.", InfoBoxDialogs.InfoBoxIcon.Error, InfoBoxDialogs.InfoBoxButtons.OK);
                return;
            }

            // Initialize grid properties
            TableProperties init = new TableProperties();
            // Captures the current layout of viewDetails, such as its columns, as the report's
            // table definition.
            init.SaveGridView(viewDetails, null);
            // The properties are named after the root table, linking the layout to that table.
            SetTablePropertiesName(init, baseData.RootTable.TableName);

            List<TableProperties> tables = new List<TableProperties>();
            tables.Add(init);
            // The report is shown from a list holding just this one table definition.
            DordaTro.Plugins.Grid.ReportUtils.ShowReport(this, viewDetails, tables, baseData, null);
        }
        #endregion

        public override void DataSourceChanged()
        {
            // The base class handles the change first; CheckDataView then refreshes DataView
            // before it is bound to the pivot grid.
            base.DataSourceChanged();
            CheckDataView();
            // Rebinding makes the pivot grid recompute from the refreshed view.
            pivotGrid.DataSource = DataView;
        }

        public void InitializeParameters()
        {
            PivotParametersObject pivotParameters = new PivotParametersObject();
            // Both parameter objects are loaded fresh on each call, so this can be called again to
            // apply changed settings.
            pivotParameters.Load();
            GridParametersObject gridParameters = new GridParametersObject();
            gridParameters.Load();

            pivotProperties.HorizontalScrolling = pivotParameters.HorizontalScrolling;
            pivotProperties.CaseSensitive = pivotParameters.CaseSensitive;
            pivotProperties.ProvideDataByColumns = pivotParameters.ProvideDataByColumns;
            pivotProperties.ChartSelectionOnly = pivotParameters.ChartSelectionOnly;
            // CompactLayout on puts row totals in tree form; off puts them at the far end.
            pivotProperties.RowTotalsLocation = pivotParameters.CompactLayout ? PivotRowTotalsLocation.Tree : PivotRowTotalsLocation.Far;
            pivotProperties.AllowCrossGroupVariation = pivotParameters.AllowCrossGroupVariation;

            // Stores the old-Excel flag in a field for later use.
            exportToOldExcel = gridParameters.ExportToOldExcel;
            gridSettings.ApplyParamters(gridParameters);
        }
    }
}
