/*
 * Saves the pivot host's layout as XML and wires its ribbon commands, grid events and drill-down
 * details panel. SaveToStream first lets the base frame write its part, then appends one XML
 * document with the main grid properties, every field, the pivot groups, the typed format
 * conditions, the chart layout and the details grid view. Selection and focus events on the pivot
 * grid call LoadData, which collects the source rows behind the selected cells and copies them
 * into a detached table for the details grid. The file buttons route saving and loading through
 * SaveToFile and LoadFromFile and show any exception in an error box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting;
using DordaTro.Common;
using DordaTro.DataStorage;
using DordaTro.Dialogs;
using DordaTro.Dialogs.InfoBoxDialogs;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;
using DordaTro.Plugins.Grid;

namespace DordaTro.Plugins.Pivot.Forms
{
    public partial class PivotHost : BaseFrame
    {
        /// <summary>
        /// Builds the designer controls, then wraps the pivot grid and details view in property
        /// objects that both the property grids and SaveToStream use, so these must exist before
        /// ConfigureChart and InitializeParameters run.
        /// </summary>
        public PivotHost()
        {
            InitializeComponent();
            pivotProperties = new PivotGridProperties(pivotGrid);
            gridSettings = new GridProperties(viewDetails);
            propertyMainGridProperties.SelectedObject = pivotProperties;
            propertyDetailsGridProperties.SelectedObject = gridSettings;
            ConfigureChart();
            InitializeParameters();
        }

        /// <summary>
        /// Writes the layout that LoadFromStream reads: /PivotGrid/MainGrid, Fields, PivotGroups,
        /// FormatConditions, Chart (the chart layout as inner XML) and DetailsGrid.
        /// </summary>
        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement("PivotGrid");
            document.AppendChild(root);

            XmlElement mainGrid = document.CreateElement("MainGrid");
            root.AppendChild(mainGrid);
            XmlStorage<PivotGridProperties>.ObjectToXml(pivotProperties, mainGrid);

            // Each field is copied into a PivotFieldPersister so that only the settings that class
            // lists are written, one Field element per pivot field.
            List<PivotFieldPersister> fields = new List<PivotFieldPersister>();
            foreach (PivotGridField field in pivotGrid.Fields)
            {
                PivotFieldPersister persister = new PivotFieldPersister();
                persister.LoadPivotField(field);
                fields.Add(persister);
            }
            XmlElement fieldsElement = document.CreateElement("Fields");
            root.AppendChild(fieldsElement);
            new XmlStorage<PivotFieldPersister>(document).AddObjects(fields, fieldsElement);

            SavePivotGroups(document);

            // Only CaltelixPivotFormatCondition instances are written; any other condition type in
            // the collection is dropped from the saved layout.
            List<CaltelixPivotFormatCondition> conditions = new List<CaltelixPivotFormatCondition>();
            foreach (object condition in pivotGrid.FormatConditions)
                if (condition is CaltelixPivotFormatCondition)
                    conditions.Add((CaltelixPivotFormatCondition)condition);
            XmlElement conditionsElement = document.CreateElement("FormatConditions");
            root.AppendChild(conditionsElement);
            new XmlStorage<CaltelixPivotFormatCondition>(document).AddObjects(conditions, conditionsElement);

            XmlElement chartElement = document.CreateElement("Chart");
            root.AppendChild(chartElement);
            // The chart writes its layout to a memory stream, which is rewound and parsed so its
            // root element is embedded as child XML of Chart rather than as escaped text.
            using (MemoryStream chartStream = new MemoryStream())
            {
                chart.SaveToStream(chartStream);
                chartStream.Seek(0, SeekOrigin.Begin);
                XmlDocument chartDocument = new XmlDocument();
                chartDocument.XmlResolver = null;
                chartDocument.Load(chartStream);
                chartElement.InnerXml = chartDocument.DocumentElement.OuterXml;
            }

            // The details view settings are taken into a TableProperties object and written under
            // DetailsGrid.
            TableProperties details = new TableProperties();
            details.SaveGridView(viewDetails, null);
            XmlElement detailsElement = document.CreateElement("DetailsGrid");
            root.AppendChild(detailsElement);
            XmlStorage<TableProperties>.ObjectToXml(details, detailsElement);

            Utils.SaveXmlDocument(document, stream);
        }

        /// <summary>
        /// Fills the details grid with the source rows behind the selected pivot cells, while the
        /// "Populate details" button is down.
        /// </summary>
        private void LoadData()
        {
            // With the button up or no data view, the details grid is cleared so it never shows
            // rows from an earlier selection.
            if (!btnDetailsPopulateDetails.Down || DataView == null)
            {
                gridDetails.DataSource = null;
                return;
            }
            List<int> rows = new List<int>();
            foreach (Point cell in pivotGrid.Cells.MultiSelection.SelectedCells)
            {
                // Selected cells outside the current column and row counts, such as negative
                // coordinates, are skipped before GetCellInfo is called.
                if (cell.X < 0 || cell.Y < 0 || cell.X >= pivotGrid.Cells.ColumnCount || cell.Y >= pivotGrid.Cells.RowCount)
                    continue;
                PivotDrillDownDataSource source = pivotGrid.Cells.GetCellInfo(cell.X, cell.Y).CreateDrillDownDataSource();
                // Each source row index is added only once, so rows shared by several selected
                // cells appear once in the details grid.
                for (int i = 0; i < source.RowCount; i++)
                    if (!rows.Contains(source[i].ListSourceRowIndex))
                        rows.Add(source[i].ListSourceRowIndex);
            }
            // Sorting restores source order; for example, cells giving rows {3, 7} and {7, 1}
            // collect [3, 7, 1] and display as [1, 3, 7].
            rows.Sort();
            // Clone copies only the schema; ImportRow then copies each row by treating
            // ListSourceRowIndex as its position in DataView, so the details grid holds copies
            // detached from the source view.
            DataTable table = DataView.Table.Clone();
            foreach (int index in rows)
                table.ImportRow(DataView[index].Row);
            gridDetails.DataSource = table;
            DordaTro.Plugins.Grid.Forms.Grid.InitializeColumns(viewDetails);
        }

        void btnFileSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Saves to the current FileName; export calls the same method with a chosen name
                // and false as the second argument.
                SaveToFile(FileName, true);
            }
            catch (Exception ex)
            {
                InfoBox.Show(this, Solution.ProgramName, "Can not save file.", ex.Message, InfoBoxIcon.Error, InfoBoxButtons.OK);
            }
        }

        void btnFileImport_ItemClick(object sender, ItemClickEventArgs e)
        {
            string fileName;
            // The dialog is disposed before loading starts; a cancelled dialog returns without
            // touching the current layout.
            using (OpenFileDialog dialog = CreateOpenFileDialog())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                fileName = dialog.FileName;
            }
            // Load failures are caught and shown to the user instead of propagating out of the
            // click handler.
            try
            {
                LoadFromFile(fileName, false);
            }
            catch (Exception ex)
            {
                InfoBox.Show(this, Solution.ProgramName, "Can not load file.", ex.Message, InfoBoxIcon.Error, InfoBoxButtons.OK);
            }
        }

        void btnFileExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The try also covers creating and showing the dialog, so errors there are reported
            // the same way as save errors.
            try
            {
                string fileName;
                using (SaveFileDialog dialog = CreateSaveFileDialog())
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                        return;
                    fileName = dialog.FileName;
                }
                SaveToFile(fileName, false);
            }
            catch (Exception ex)
            {
                InfoBox.Show(this, Solution.ProgramName, "Can not save file.", ex.Message, InfoBoxIcon.Error, InfoBoxButtons.OK);
            }
        }

        void btnMainWizard_ItemClick(object sender, ItemClickEventArgs e)
        {
            HidePopups();
            // The editor works directly on pivotGrid; its dialog result is not checked, so the
            // layout is marked unsaved even after a cancel.
            using (PivotFieldsEditor editor = new PivotFieldsEditor(pivotGrid))
            {
                editor.ShowDialog(this);
            }
            IsSaved = false;
        }

        void btnMainGridCustomization_ItemClick(object sender, ItemClickEventArgs e)
        {
            pivotGrid.FieldsCustomization();
        }

        void btnMainFormatConditions_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The property browser gets the live FormatConditions collection, so edits apply to
            // the grid at once and the layout is then marked unsaved.
            InfoBox.ShowPropertyBrowser(this, Solution.ProgramName, "Format conditions", "Format conditions of the pivot grid.",
                InfoBoxIcon.Document, InfoBoxButtons.OK, null, 1, 2, pivotGrid.FormatConditions);
            IsSaved = false;
        }

        void btnPreview_ItemClick(object sender, ItemClickEventArgs e)
        {
            Printing.PrintControl(this, pivotGrid);
        }

        void galleryMainExport_GalleryItemClick(object sender, GalleryItemClickEventArgs e)
        {
            // The gallery item's Tag string selects the export command; a tag not listed here does
            // nothing.
            switch ((string)e.Item.Tag)
            {
                case "Excel": Printing.ExecutePrintCommand(pivotGrid, PrintingSystemCommand.ExportXlsx); break;
                case "Excel (old)": Printing.ExecutePrintCommand(pivotGrid, PrintingSystemCommand.ExportXls); break;
                case "PDF": Printing.ExecutePrintCommand(pivotGrid, PrintingSystemCommand.ExportPdf); break;
                case "Text": Printing.ExecutePrintCommand(pivotGrid, PrintingSystemCommand.ExportTxt); break;
                case "CSV": Printing.ExecutePrintCommand(pivotGrid, PrintingSystemCommand.ExportCsv); break;
                case "RTF": Printing.ExecutePrintCommand(pivotGrid, PrintingSystemCommand.ExportRtf); break;
                case "HTML": Printing.ExecutePrintCommand(pivotGrid, PrintingSystemCommand.ExportHtm); break;
                case "MHT": Printing.ExecutePrintCommand(pivotGrid, PrintingSystemCommand.ExportMht); break;
                case "Image": Printing.ExecutePrintCommand(pivotGrid, PrintingSystemCommand.ExportGraphic); break;
            }
        }

        void OutputPanel_VisibilityChanged(object sender, DevExpress.XtraBars.Docking.VisibilityChangedEventArgs e)
        {
            // The details are refreshed only while the panel is shown, so a hidden panel never
            // triggers drill-down work.
            if (dockDetails.Visibility != DevExpress.XtraBars.Docking.DockVisibility.Hidden)
                LoadData();
        }

        void viewDetails_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            // Only string pairs are compared with StringLogicalComparer; other values keep Handled
            // false and fall back to the default sort.
            if (!e.Handled && e.Value1 is string && e.Value2 is string)
            {
                e.Handled = true;
                e.Result = StringLogicalComparer.Compare((string)e.Value1, (string)e.Value2);
            }
        }

        void PivotGrid_CustomFieldSort(object sender, PivotGridCustomFieldSortEventArgs e)
        {
            // Field values are ordered the same way as the details grid columns, so both grids
            // sort text consistently.
            if (!e.Handled && e.Value1 is string && e.Value2 is string)
            {
                e.Handled = true;
                e.Result = StringLogicalComparer.Compare((string)e.Value1, (string)e.Value2);
            }
        }

        void PivotGrid_FocusedCellChanged(object sender, EventArgs e)
        {
            // Both focus and selection changes refresh the details, because either one can change
            // the set of selected cells.
            LoadData();
        }

        void PivotGrid_CellSelectionChanged(object sender, EventArgs e)
        {
            LoadData();
        }
    }
}
