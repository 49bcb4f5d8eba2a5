using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DordaTro.Common;
using DordaTro.Dialogs;
using DordaTro.Dialogs.InfoBoxDialogs;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;

namespace DordaTro.Plugins.Report.Forms
{
    /// <summary>
    /// Report designer frame: the report's layout is the document; its data is the frame's data
    /// view, wrapped for the report. A preview shows the report built on that data.
    /// </summary>
    public partial class ReportHost : BaseFrame
    {
        public ReportHost()
        {
            InitializeComponent();

            // A new frame shows an empty report until a file is loaded.
            d34Yh5aab = new XtraReport();
            SetReportDataSource(d34Yh5aab, new DataViewWrapper(_DataView));
            OpenReport(ReportDesignPanel, d34Yh5aab);
        }

        /// <summary>
        /// Called once at program start: the designer's property grid hides the data binding
        /// properties of reports and bands, because a report always takes its data from the
        /// document's result table.
        /// </summary>
        public static void Initialize()
        {
            AddFilterControlPropertiesHandler(new FilterControlPropertiesEventHandler(XtraReport_FilterControlProperties));
        }

        private static void XtraReport_FilterControlProperties(object sender, FilterControlPropertiesEventArgs e)
        {
            if (!GetTypeFromHandle(typeof(XtraReportBase).TypeHandle).IsInstanceOfType(sender))
                return;

            IDictionary properties = (IDictionary)GetFilterProperties(e);
            List<object> keys = new List<object>();
            foreach (object key in properties.Keys)
                if (StartsWith(key, "Data", StringComparison.Ordinal))
                    keys.Add(key);
            foreach (object key in keys)
                RemoveFromDictionary(properties, key);
        }

        public override ItemTemplate DefaultTemplate
        {
            get { return ReportTemplate.DefaultTemplate; }
        }

        /// <summary>
        /// The file holds the report layout (XML, or the binary layout as a fallback) after the
        /// frame's own part; an empty rest leaves a blank report.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            CheckDataView();

            XtraReport report = new XtraReport();
            SetReportDataSource(report, new DataViewWrapper(_DataView));
            if (stream.Length > stream.Position)
                LoadReport(report, stream);
            UpdateReportAfterLoad(report);

            OpenReport(ReportDesignPanel, report);
            if (d34Yh5aab != null && d34Yh5aab != report)
                d34Yh5aab.Dispose();
            d34Yh5aab = report;
            ShowPreview(false);

            SetIsSaved(this, true);
        }

        public override void SaveToStream(Stream stream)
        {
            base.SaveToStream(stream);
            ((XtraReport)GetDesignPanelReport(ReportDesignPanel)).SaveLayoutToXml(stream);
        }

        private void ReportHost_DesignerHostLoaded(object sender, DesignerLoadedEventArgs e)
        {
            ReportUtils.Report_DesignerHostLoaded(sender, e);
        }

        private void SaveItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                SaveFrameToFile(this, FileName, true);
                SetDesignPanelFileName(ReportDesignPanel, FileName);
            }
            catch (Exception ex)
            {
                ShowInfoBox(this, GetProgramName(), "Can not save report.", GetExceptionMessage(ex), InfoBoxIcon.Error, InfoBoxButtons.OK);
            }
        }

        private void PreviewItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowPreview(true);
        }

        private void DesignerItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowPreview(false);
        }

        /// <summary>
        /// The designer and preview page tabs show their view, as the Preview and Close Preview items do.
        /// </summary>
        private void Ribbon_SelectedPageChanged(object sender, EventArgs e)
        {
            bool preview = ribbon.SelectedPage == ribbonPagePreview;
            if ((preview || ribbon.SelectedPage == ribbonPageDesigner) && preview != printControl.Visible)
                ShowPreview(preview);
        }

        /// <summary>
        /// The preview builds the designed report on the current data and shows its pages in
        /// place of the design surface.
        /// </summary>
        private void ShowPreview(bool preview)
        {
            if (preview)
            {
                XtraReport report = (XtraReport)GetDesignPanelReport(ReportDesignPanel);
                report.CreateDocument();
                printControl.PrintingSystem = report.PrintingSystem;
            }

            printControl.Visible = preview;
            ReportDesignPanel.Visible = !preview;
            SetItemEnabled(btnPreview, !preview);
            ribbon.SelectedPage = preview ? ribbonPagePreview : ribbonPageDesigner;
        }
    }
}
