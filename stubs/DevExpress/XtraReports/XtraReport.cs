// Stand-in for DevExpress.XtraReports.UI.XtraReport (DevExpress WinForms suite, XtraReports): a report
// of bands and controls bound to its DataSource. CreateDocument lays out the title, the column
// captions and one row a data item; the preview shows them and ExportToXxx writes them as files.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Export;
using DevExpress.XtraReports.UserDesigner;

namespace DevExpress.XtraReports.UI
{
    public partial class XtraReport : XtraReportBase, IExportTableSource
    {
        ExportTable document;
        PrintingSystem printingSystem;

        /// <summary>Raised by the end-user designer to let code drop properties from its property grid.</summary>
        public static event FilterControlPropertiesEventHandler FilterControlProperties;

        public int PageWidth { get; set; } = 850;
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public ScriptLanguage ScriptLanguage { get; set; }
        public bool RequestParameters { get; set; } = true;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public XRControlStyleSheet StyleSheet { get; } = new XRControlStyleSheet();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public FormattingRuleSheet FormattingRuleSheet { get; } = new FormattingRuleSheet();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CalculatedFieldCollection CalculatedFields { get; } = new CalculatedFieldCollection();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public XRCrossBandControlCollection CrossBandControls { get; } = new XRCrossBandControlCollection();

        /// <summary>The printing system that holds the built document's pages for the preview.</summary>
        [Browsable(false)]
        public PrintingSystem PrintingSystem { get { return printingSystem ?? (printingSystem = new PrintingSystem()); } }

        #region Layout

        public void SaveLayoutToXml(string fileName) { using (FileStream fs = File.Create(fileName)) SaveLayoutToXml(fs); }
        public void SaveLayoutToXml(Stream stream) { ReportLayoutWriter.Save(this, stream); }
        public void LoadLayoutFromXml(string fileName) { using (FileStream fs = File.OpenRead(fileName)) LoadLayoutFromXml(fs); }
        public void LoadLayoutFromXml(Stream stream) { ReportLayoutWriter.Load(this, stream); document = null; }
        /// <summary>The .repx layout: the stand-in writes and reads the same XML as SaveLayoutToXml.</summary>
        public void SaveLayout(string fileName) { SaveLayoutToXml(fileName); }
        public void SaveLayout(Stream stream) { SaveLayoutToXml(stream); }
        public void LoadLayout(string fileName) { LoadLayoutFromXml(fileName); }
        public void LoadLayout(Stream stream) { LoadLayoutFromXml(stream); }

        #endregion

        #region Document

        /// <summary>Builds the document from the bands and the current data, and the preview's pages.</summary>
        public void CreateDocument()
        {
            document = new ReportDocumentBuilder(this).Build();
            new DocumentLink(document).CreateDocument(PrintingSystem);
        }

        ExportTable Document { get { if (document == null) CreateDocument(); return document; } }

        ExportTable IExportTableSource.GetExportTable() { return Document; }

        /// <summary>Shows the built document in a preview window.</summary>
        public void ShowPreviewDialog()
        {
            // This stub rebuilds the document and shows it in a plain form filled by a
            // PrintControl. DevExpress opens its own preview window with its toolbar.
            CreateDocument();
            using (Form form = new Form { Text = Name, Width = 900, Height = 700 })
            {
                form.Controls.Add(new DevExpress.XtraPrinting.Control.PrintControl { Dock = DockStyle.Fill, PrintingSystem = PrintingSystem });
                form.ShowDialog();
            }
        }

        /// <summary>Draws the document as lines of text: title, captions, then rows, cells apart.</summary>
        class DocumentLink : LinkBase
        {
            readonly ExportTable table;
            public DocumentLink(ExportTable table) { this.table = table; }
            protected override void CreateDetail(BrickGraphics graph)
            {
                // This stub renders the document as plain lines of text, with cells joined by " |
                // ". DevExpress places each control as a brick at its own position on the page.
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                if (table.Title.Length > 0) sb.AppendLine(table.Title);
                sb.AppendLine(string.Join(" | ", table.Captions));
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    string[] cells = new string[table.Rows[i].Length];
                    for (int c = 0; c < cells.Length; c++) cells[c] = table.CellText(i, c);
                    sb.AppendLine(string.Join(" | ", cells));
                }
                AddLines(graph, sb.ToString().TrimEnd());
            }
        }

        #endregion

        #region Export

        public void ExportToPdf(string path, PdfExportOptions options) { Export(path, options, ExportTarget.Pdf); }
        public void ExportToXls(string path, XlsExportOptions options) { Export(path, options, ExportTarget.Xls); }
        public void ExportToXlsx(string path, XlsxExportOptions options) { Export(path, options, ExportTarget.Xlsx); }
        public void ExportToHtml(string path, HtmlExportOptions options) { Export(path, options, ExportTarget.Html); }
        public void ExportToMht(string path, MhtExportOptions options) { Export(path, options, ExportTarget.Mht); }
        public void ExportToRtf(string path, RtfExportOptions options) { Export(path, options, ExportTarget.Rtf); }
        public void ExportToText(string path, TextExportOptions options) { Export(path, options, ExportTarget.Text); }
        public void ExportToCsv(string path, CsvExportOptions options) { Export(path, options, ExportTarget.Csv); }
        public void ExportToImage(string path, ImageExportOptions options) { Export(path, options, ExportTarget.Image); }
        public void ExportToXps(string path, XpsExportOptions options) { Export(path, options, ExportTarget.Xps); }

        void Export(string path, ExportOptionsBase options, ExportTarget target)
        {
            TableExportWriter.Write(Document, path, options ?? TableExportWriter.CreateOptions(target));
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && printingSystem != null) printingSystem.Dispose();
            base.Dispose(disposing);
        }
    }
}
