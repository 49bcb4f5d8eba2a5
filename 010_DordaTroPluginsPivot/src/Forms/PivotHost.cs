/*
 * Hosts a pivot grid with a docked chart and a details grid, and restores all three from one saved
 * XML document whose root element is PivotGrid. LoadFromStream resets the pivot grid, binds it to
 * the frame's DataView, and hands the document to LoadPivotSettings. That method rebuilds fields,
 * then groups, then format conditions, in that order. It then restores the chart layout and the
 * details grid columns. SavePivotGroups writes the PivotGroups section in the same shape that
 * PopulateGroups reads back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Xml;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraCharts;
using DevExpress.XtraPivotGrid;
using DordaTro.Common;
using DordaTro.DataStorage;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;
using DordaTro.Plugins.Grid;

namespace DordaTro.Plugins.Pivot.Forms {
    public partial class PivotHost : BaseFrame {
        #region Fields

        private readonly List<Point> ReservedPoints = new List<Point>();
        private readonly PivotGridProperties pivotProperties;
        private readonly GridProperties gridSettings;
        private bool exportToOldExcel;
        private IContainer components;
        private PivotGridControl pivotGrid;
        private ImageCollection smallImages;
        private ImageCollection largeImages;
        private RibbonPageCategory ribbonPageCategoryPivot;
        private RibbonPage ribbonPagePivot;
        private RibbonPageGroup ribbonPageGroupFile;
        private RibbonPageGroup ribbonPageGroupMainTools;
        private BarButtonItem btnImport;
        private BarButtonItem btnExport;
        private BarButtonItem btnPreview;
        private RibbonGalleryBarItem galleryExport;
        private ChartControl chart;
        private BarButtonItem btnMainGridWizard;
        private DockManager dockManager;
        private DockPanel dockChart;
        private ControlContainer containerChart;
        private DockPanel dockDetails;
        private ControlContainer containerGridDetails;
        private PopupControlContainer popupMainGridProperties;
        private DordaTro.Dialogs.PropertyGridEx propertyMainGridProperties;
        private BarButtonItem btnMainGridProperties;
        private BarButtonItem btnMainGridCustomization;
        private BarButtonItem btnMainFormatConditions;
        private BarButtonItem btnSaveMainTable;
        private RibbonPageGroup ribbonPageGroupMainExport;
        private RibbonPage ribbonPageDetails;
        private RibbonPage ribbonPageChart;
        private BarButtonItem btnDetailsProperties;
        private BarButtonItem btnDetailsFormat;
        private BarButtonItem btnDetailsPreview;
        private RibbonGalleryBarItem galleryDetailsExport;
        private BarButtonItem btnChartWizard;
        private RibbonPageGroup ribbonPageGroupDetailsTools;
        private RibbonPageGroup ribbonPageGroupDetailsExport;
        private RibbonPageGroup ribbonPageGroupChartTools;
        private RibbonPageGroup ribbonPageGroupChartExport;
        private BarButtonItem btnChartPreview;
        private RibbonGalleryBarItem galleryChartExport;
        private PopupControlContainer popupDetailsGridProperties;
        private DordaTro.Dialogs.PropertyGridEx propertyDetailsGridProperties;
        private BarButtonGroup barButtonGroupChartData;
        private BarButtonGroup barButtonGroupChartColumn;
        private RibbonPageGroup ribbonPageGroupChartView;
        private BarCheckItem checkChartDataVertical;
        private BarCheckItem checkChartSelectionOnly;
        private BarCheckItem checkChartColumnTotals;
        private BarCheckItem checkChartColumnCustomTotals;
        private BarCheckItem checkChartColumnGrandTotals;
        private BarButtonGroup barButtonGroupRow;
        private BarCheckItem checkChartRowTotals;
        private BarCheckItem checkChartRowCustomTotals;
        private BarCheckItem checkChartRowGrandTotals;
        private DevExpress.XtraGrid.GridControl gridDetails;
        private DevExpress.XtraGrid.Views.Grid.GridView viewDetails;
        private PivotGridField selectedField;
        private BarButtonItem btnDetailsReport;
        private BarButtonItem btnFileSave;
        private BarButtonItem btnEditCopySelection;
        private BarButtonItem btnEditCopyAll;
        private BarButtonItem btnEditInExcel;
        private RibbonPageGroup ribbonPageGroupMainEdit;
        private BarButtonItem btnEditCopySelectionWithHeaders;
        private PopupMenu popupCopy;
        private BarButtonItem btnDetailsPopulateDetails;
        private BarButtonItem btnDetailsReload;
        private BarButtonItem barDetailsEditInExcel;
        private DevExpress.XtraGrid.GridSplitContainer gridDetailsSplitContainer;

        #endregion

        #region Main Form

        public override ItemTemplate DefaultTemplate {
            get { return PivotTemplate.DefaultTemplate; }
        }

        /// <summary>
        /// The Chart and Details docks have no close button, so they are auto-hidden on load (as the
        /// SQL editor's script panel) rather than hidden with no way to show them again.
        /// </summary>
        private void HideDockPanels(object sender, EventArgs e) {
            dockChart.Visibility = DockVisibility.AutoHide;
            dockDetails.Visibility = DockVisibility.AutoHide;
        }

        #endregion

        #region Initialize Chart Control

        /// <summary>
        /// Binds the chart to the pivot grid as its data source. Series, arguments and values come
        /// from the Series, Arguments and Values members, and the template's own points are cleared
        /// first.
        /// </summary>
        private void ConfigureChart() {
            chart.SeriesDataMember = "Series";
            SeriesBase seriesTemplate = chart.SeriesTemplate;
            seriesTemplate.ArgumentDataMember = "Arguments";
            seriesTemplate.Points.Clear();
            seriesTemplate.ValueDataMembers.AddRange(new string[] { "Values" });
            chart.DataSource = pivotGrid;
        }

        #endregion

        #region Pivot Groups

        /// <summary>
        /// Scans the groups in order and returns the first whose caption matches, ignoring case, so
        /// a saved "REGION" reuses an existing "Region" group. Only when nothing matches is a new
        /// group added with the given caption.
        /// </summary>
        private static PivotGridGroup FindOrCreateGroup(PivotGridControl pivotGrid, string caption) {
            PivotGridGroup group;
            for (int i = 0; i < pivotGrid.Groups.Count; i++) {
                group = pivotGrid.Groups[i];
                if (string.Compare(group.Caption, caption, true) == 0) {
                    return group;
                }
            }
            group = pivotGrid.Groups.Add();
            group.Caption = caption;
            return group;
        }

        /// <summary>
        /// Reads each PivotGroups/Group element and attaches its Field entries to the group found
        /// or created for its caption. Field names are looked up in pivotGrid.Fields, so the fields
        /// must already exist when this runs.
        /// </summary>
        private static void PopulateGroups(PivotGridControl pivotGrid, XmlDocument pivotDocument) {
            XmlElement groupsElement = pivotDocument.SelectSingleNode("/PivotGrid/PivotGroups") as XmlElement;
            if (groupsElement == null) {
                return;
            }
            foreach (XmlElement groupElement in groupsElement.SelectNodes("Group")) {
                string caption = groupElement.GetAttribute("Caption");
                // A group saved without a caption cannot be matched or created, so its fields are
                // left ungrouped.
                if (string.IsNullOrEmpty(caption)) {
                    continue;
                }
                PivotGridGroup group = FindOrCreateGroup(pivotGrid, caption);
                if (group == null) {
                    continue;
                }
                foreach (XmlElement fieldElement in groupElement.SelectNodes("Field")) {
                    string fieldName = fieldElement.GetAttribute("FieldName");
                    PivotGridField field = pivotGrid.Fields[fieldName];
                    // Unknown field names are skipped. A field that already has a group is skipped
                    // too, so a field ends up in at most one group: the first saved group that
                    // lists it.
                    if (field == null || field.Group != null) {
                        continue;
                    }
                    if (!group.Contains(field)) {
                        group.Add(field);
                    }
                }
            }
        }

        /// <summary>
        /// Appends a PivotGroups element under the existing root element, so DocumentElement must
        /// already be present. Each group becomes a Group element with one Field child per member,
        /// in group order, which is the shape PopulateGroups reads.
        /// </summary>
        private void SavePivotGroups(XmlDocument xmlDoc) {
            XmlElement groupsElement = xmlDoc.CreateElement("PivotGroups");
            xmlDoc.DocumentElement.AppendChild(groupsElement);
            foreach (PivotGridGroup group in pivotGrid.Groups) {
                XmlElement groupElement = xmlDoc.CreateElement("Group");
                // A null caption goes through Utils.NonNullString. A group saved with an empty
                // caption is later skipped by PopulateGroups.
                groupElement.SetAttribute("Caption", Utils.NonNullString(group.Caption));
                for (int i = 0; i < group.Count; i++) {
                    PivotGridFieldBase field = group[i];
                    XmlElement element = xmlDoc.CreateElement("Field");
                    element.SetAttribute("FieldName", field.FieldName);
                    groupElement.AppendChild(element);
                }
                groupsElement.AppendChild(groupElement);
            }
        }

        #endregion

        #region Pivot Settings

        /// <summary>
        /// Sets every current field to custom sorting. Fields added later keep their own mode, so
        /// this is called after fields are loaded or retrieved.
        /// </summary>
        public static void InitializePivotFields(PivotGridControl pivotGrid) {
            foreach (PivotGridField field in pivotGrid.Fields) {
                field.SortMode = PivotSortMode.Custom;
            }
        }

        /// <summary>
        /// Restores pivot state inside BeginUpdate/EndUpdate; the finally block ends the update
        /// even if parsing throws. Properties, fields, groups and format conditions are read only
        /// when a MainGrid element exists. Otherwise it returns null and fields come from the data
        /// source.
        /// </summary>
        private static PivotGridProperties LoadPivotSettings(PivotGridControl pivotGrid, XmlDocument pivotDocument) {
            PivotGridProperties properties = null;
            pivotGrid.BeginUpdate();
            try {
                XmlElement pivotElement = pivotDocument.SelectSingleNode("/PivotGrid/MainGrid") as XmlElement;
                if (pivotElement != null) {
                    properties = new PivotGridProperties(pivotGrid);
                    XmlStorage<PivotGridProperties>.XmlToObject(pivotElement, properties);
                }

                if (pivotElement != null) {
                    // Fields are created before groups, because PopulateGroups can only attach
                    // fields it finds by name.
                    XmlStorage<PivotFieldPersister> fieldStore = new XmlStorage<PivotFieldPersister>(pivotDocument);
                    List<PivotFieldPersister> fields = fieldStore.LoadObjects();

                    foreach (PivotFieldPersister persister in fields) {
                        PivotGridField field = pivotGrid.Fields.Add(persister.FieldName, persister.Area);
                        persister.SetupPivotField(field);
                    }

                    PopulateGroups(pivotGrid, pivotDocument);

                    XmlStorage<CaltelixPivotFormatCondition> formatStore = new XmlStorage<CaltelixPivotFormatCondition>(pivotDocument);
                    List<CaltelixPivotFormatCondition> conditions = formatStore.LoadObjects();
                    // The conditions join the grid's collection before SetupField is called on
                    // each of them.
                    pivotGrid.FormatConditions.AddRange(conditions.ToArray());

                    foreach (CaltelixPivotFormatCondition persister in conditions) {
                        persister.SetupField();
                    }
                }
                // With no saved fields, for example an empty MainGrid or no MainGrid at all, the
                // grid builds its default fields from the bound data source.
                if (pivotGrid.Fields.Count <= 0) {
                    pivotGrid.RetrieveFields();
                }
                InitializePivotFields(pivotGrid);

            } finally {
                pivotGrid.EndUpdate();
            }

            return properties;
        }

        /// <summary>
        /// Loads a saved pivot layout from a file into any pivot grid. The data source is set
        /// first, so that field retrieval and setup see the data. The file is opened read-only with
        /// shared read access.
        /// </summary>
        public static void LoadPivotGrid(PivotGridControl pivotGrid, string fileName, DataView dataView) {
            pivotGrid.DataSource = dataView;
            using (FileStream savedStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read)) {
                // An empty file gets default fields from the data instead of being parsed as XML.
                // The PivotGridProperties returned by LoadPivotSettings are discarded here.
                if (savedStream.Length > 0 && savedStream.Length > savedStream.Position) {
                    XmlDocument savedObject = new XmlDocument();
                    // With no resolver, loading does not fetch external DTDs or entities that the
                    // document refers to.
                    savedObject.XmlResolver = null;
                    savedObject.Load(savedStream);
                    LoadPivotSettings(pivotGrid, savedObject);
                    InitializePivotFields(pivotGrid);
                } else {
                    pivotGrid.RetrieveFields();
                }
            }
        }

        #endregion

        #region Interface Members

        #region ILoadable Members

        /// <summary>
        /// Clears fields, groups and format conditions before loading, so reloading into the same
        /// frame does not stack a second copy. It then rebinds the pivot grid to DataView.
        /// </summary>
        public override void LoadFromStream(Stream stream) {
            base.LoadFromStream(stream);
            CheckDataView();
            pivotGrid.Fields.Clear();
            pivotGrid.Groups.Clear();
            pivotGrid.FormatConditions.Clear();
            pivotGrid.DataSource = DataView;

            // An empty or fully read stream yields default fields. The method returns before chart
            // and details setup and before IsSaved is set.
            if (stream.Length <= 0 || stream.Length <= stream.Position) {
                pivotGrid.RetrieveFields();
                return;
            }

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(stream);

            PivotGridProperties properties = LoadPivotSettings(pivotGrid, xmlDoc);
            // The populate-details toggle follows the saved setting. It is off when the document
            // had no MainGrid element.
            btnDetailsPopulateDetails.Down = properties != null && properties.PopulateDetails;

            ConfigureChart();
            XmlElement chartNode = xmlDoc.SelectSingleNode("/PivotGrid/Chart") as XmlElement;
            if (chartNode != null) {
                // The chart layout is stored as the inner XML of the Chart element. It is parsed
                // into its own document and written to a memory stream.
                string chartXml = chartNode.InnerXml;
                if (!string.IsNullOrEmpty(chartXml)) {
                    XmlDocument chartDoc = new XmlDocument();
                    chartDoc.LoadXml(chartXml);
                    using (MemoryStream tmpStream = new MemoryStream()) {
                        Utils.SaveXmlDocument(chartDoc, tmpStream);
                        // Rewinds to the start, because the chart reads from the stream's current
                        // position, which is the end after writing.
                        tmpStream.Seek(0, SeekOrigin.Begin);
                        chart.LoadFromStream(tmpStream);
                    }
                }
            }

            // Reapplies the pivot binding and data members after the saved chart layout has been
            // loaded over the chart.
            ConfigureChart();
            // Binds the details view only long enough to create its columns from DataView, then
            // detaches it, so the grid shows no rows until a source is set again.
            gridDetails.DataSource = DataView;
            gridDetails.RefreshDataSource();
            DordaTro.Plugins.Grid.Forms.Grid.InitializeColumns(viewDetails);
            gridDetails.DataSource = null;
            XmlElement xmlElem = xmlDoc.SelectSingleNode("/PivotGrid/DetailsGrid") as XmlElement;
            if (xmlElem != null) {
                TableProperties tableProperties = new TableProperties();
                // Compact is set before the saved DetailsGrid values are applied to the properties
                // object.
                tableProperties.Compact = true;
                XmlStorage<TableProperties>.XmlToObject(xmlElem, tableProperties);
                tableProperties.LoadGridView(viewDetails, null);
                tableProperties.Unpack(viewDetails);
            }
            // Freshly loaded content is marked as having no unsaved changes.
            IsSaved = true;
        }

        #endregion

        #endregion
    }
}
