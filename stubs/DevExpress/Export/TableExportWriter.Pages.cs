// Stand-in for the DevExpress WinForms suite's export engine (DevExpress.XtraPrinting): paged formats.
// The table is laid out once on A4 pages (landscape when wide), measured with PDFsharp in the Segoe WP
// font that PDFsharp ships, then drawn into a PDF (PDFsharp) or an XPS package (written by hand: fixed
// pages of Glyphs and Paths, with the font and picture as parts).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security;
using System.Text;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.WPFonts;

namespace DevExpress.XtraPrinting.Export
{
    public static partial class TableExportWriter
    {
        /// <summary>One thing drawn on a page, in points: 'T' text clipped to its box, 'B' a cell border,
        /// 'F' a caption background, 'P' the picture.</summary>
        sealed class PageItem
        {
            public char Kind;
            public double X, Y, W, H, TextX, Baseline, Size;
            public string Text;
            public bool Bold;
        }

        sealed class FontResolver : IFontResolver
        {
            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic) { return new FontResolverInfo(isBold ? "SegoeWP-Bold" : "SegoeWP"); }
            public byte[] GetFont(string faceName) { return faceName == "SegoeWP-Bold" ? FontDataHelper.SegoeWPBold : FontDataHelper.SegoeWP; }
        }

        static readonly object fontLock = new object();

        static XFont PdfFont(double size, bool bold)
        {
            lock (fontLock)
                if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new FontResolver();
            return new XFont("Segoe WP", size, bold ? XFontStyleEx.Bold : XFontStyleEx.Regular);
        }

        static List<List<PageItem>> LayOut(ExportTable table, out double pageWidth, out double pageHeight)
        {
            const double margin = 36, pad = 3;
            XGraphics m = XGraphics.CreateMeasureContext(new XSize(2000, 2000), XGraphicsUnit.Point, XPageDirection.Downwards);
            int n = table.Captions.Count;
            double size = 8;
            XFont font = PdfFont(size, false), bold = PdfFont(size, true);
            double[] widths = new double[n];
            for (int c = 0; c < n; c++)
            {
                double w = m.MeasureString(table.Captions[c], bold).Width;
                for (int r = 0; r < table.Rows.Count && r < 500; r++) w = Math.Max(w, m.MeasureString(Line(table.CellText(r, c)), font).Width);
                widths[c] = Math.Max(Math.Min(w, 200) + 2 * pad, 16);
            }
            double sum = widths.Sum();
            pageWidth = 595; pageHeight = 842;
            if (sum > pageWidth - 2 * margin) { pageWidth = 842; pageHeight = 595; }
            double k = Math.Min(1, (pageWidth - 2 * margin) / Math.Max(sum, 1));
            for (int c = 0; c < n; c++) widths[c] *= k;
            size = Math.Max(size * k, 4);
            font = PdfFont(size, false); bold = PdfFont(size, true);
            double rowHeight = size * 1.7, bottom = pageHeight - margin, y = margin, width = pageWidth - 2 * margin;
            List<List<PageItem>> pages = new List<List<PageItem>> { new List<PageItem>() };
            List<PageItem> page = pages[0];
            Action<string, double, double, double, double, double, bool, bool> text = (s, x, top, w, h, sz, b, right) =>
            {
                if (s.Length == 0) return;
                double tx = right ? x + w - pad - m.MeasureString(s, b ? bold : font).Width : x + pad;
                page.Add(new PageItem { Kind = 'T', X = x, Y = top, W = w, H = h, TextX = tx, Baseline = top + (h + sz * 0.7) / 2, Size = sz, Text = s, Bold = b });
            };
            Action<IList<object>, bool> row = (cells, header) =>
            {
                double x = margin;
                if (header) page.Add(new PageItem { Kind = 'F', X = x, Y = y, W = widths.Sum(), H = rowHeight });
                for (int c = 0; c < n; c++)
                {
                    object v = c < cells.Count ? cells[c] : null;
                    page.Add(new PageItem { Kind = 'B', X = x, Y = y, W = widths[c], H = rowHeight });
                    text(Line(ExportTable.Text(v)), x, y, widths[c], rowHeight, size, header, IsNumber(v));
                    x += widths[c];
                }
                y += rowHeight;
            };
            if (!string.IsNullOrEmpty(table.Title)) { text(Line(table.Title), margin, y, width, 20, 12, true, false); y += 26; }
            if (table.Picture != null)
            {
                double pw = table.Picture.Width * 0.75, ph = table.Picture.Height * 0.75;
                double fit = Math.Min(1, Math.Min(width / pw, (bottom - y) / ph));
                page.Add(new PageItem { Kind = 'P', X = margin, Y = y, W = pw * fit, H = ph * fit });
                y += ph * fit + 12;
            }
            if (n == 0) return pages;
            object[] captions = table.Captions.ToArray();
            row(captions, true);
            foreach (object[] r in table.Rows)
            {
                if (y + rowHeight > bottom)
                {
                    pages.Add(page = new List<PageItem>());
                    y = margin;
                    row(captions, true);
                }
                row(r, false);
            }
            return pages;
        }

        static string Line(string s) { return s.Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ').Replace('\t', ' '); }

        /// <summary>A PDF of the laid-out pages, with the options' document properties and passwords.</summary>
        public static void WritePdf(ExportTable table, Stream stream, PdfExportOptions options)
        {
            double pageWidth, pageHeight;
            // PdfExportOptions.PageRange is not read, so every laid-out page is written, whereas
            // DevExpress writes only the pages that the range names.
            List<List<PageItem>> pages = LayOut(table, out pageWidth, out pageHeight);
            using (PdfDocument doc = new PdfDocument())
            {
                PdfDocumentOptions info = options.DocumentOptions;
                doc.Info.Title = string.IsNullOrEmpty(info.Title) ? table.Title ?? "" : info.Title;
                doc.Info.Author = info.Author ?? "";
                doc.Info.Subject = info.Subject ?? "";
                doc.Info.Keywords = info.Keywords ?? "";
                doc.Options.CompressContentStreams = options.Compressed;
                doc.Options.NoCompression = !options.Compressed;
                PdfPasswordSecurityOptions security = options.PasswordSecurityOptions;
                if (!string.IsNullOrEmpty(security.OpenPassword) || !string.IsNullOrEmpty(security.PermissionsPassword))
                {
                    PdfPermissionsOptions p = security.PermissionsOptions;
                    doc.SecuritySettings.UserPassword = security.OpenPassword ?? "";
                    doc.SecuritySettings.OwnerPassword = string.IsNullOrEmpty(security.PermissionsPassword) ? security.OpenPassword : security.PermissionsPassword;
                    doc.SecuritySettings.PermitPrint = p.PrintingPermissions != PrintingPermissions.None;
                    doc.SecuritySettings.PermitFullQualityPrint = p.PrintingPermissions == PrintingPermissions.HighResolution;
                    doc.SecuritySettings.PermitExtractContent = p.EnableCopying;
                    doc.SecuritySettings.PermitModifyDocument = p.ChangingPermissions == ChangingPermissions.AnyExceptExtractingPages;
                    doc.SecuritySettings.PermitAssembleDocument = p.ChangingPermissions == ChangingPermissions.InsertingDeletingRotating || p.ChangingPermissions == ChangingPermissions.AnyExceptExtractingPages;
                    doc.SecuritySettings.PermitFormsFill = p.ChangingPermissions > ChangingPermissions.InsertingDeletingRotating;
                    doc.SecuritySettings.PermitAnnotations = p.ChangingPermissions >= ChangingPermissions.CommentingFillingSigning;
                }
                // The picture always goes in as a PNG because ConvertImagesToJpeg and ImageQuality
                // are not read, unlike DevExpress, which can store images as JPEG at that quality.
                XImage picture = table.Picture == null ? null : XImage.FromStream(new MemoryStream(Png(table.Picture)));
                XPen pen = new XPen(XColors.Gray, 0.5);
                foreach (List<PageItem> items in pages)
                {
                    PdfPage page = doc.AddPage();
                    page.Width = XUnit.FromPoint(pageWidth);
                    page.Height = XUnit.FromPoint(pageHeight);
                    using (XGraphics g = XGraphics.FromPdfPage(page))
                        foreach (PageItem it in items)
                        {
                            XRect rect = new XRect(it.X, it.Y, it.W, it.H);
                            if (it.Kind == 'F') g.DrawRectangle(XBrushes.Gainsboro, rect);
                            else if (it.Kind == 'B') g.DrawRectangle(pen, rect);
                            else if (it.Kind == 'P') g.DrawImage(picture, rect);
                            else
                            {
                                XGraphicsState state = g.Save();
                                g.IntersectClip(rect);
                                g.DrawString(it.Text, PdfFont(it.Size, it.Bold), XBrushes.Black, it.TextX, it.Baseline, XStringFormats.BaseLineLeft);
                                g.Restore(state);
                            }
                        }
                }
                doc.Save(stream, false);
                if (picture != null) picture.Dispose();
            }
        }

        /// <summary>An XPS package: one fixed document whose pages draw the laid-out table with the embedded font.</summary>
        public static void WriteXps(ExportTable table, Stream stream)
        {
            double pageWidth, pageHeight;
            // This method has no options parameter, so the XpsExportOptions handed to the
            // dispatcher (document properties, page range) have no effect here, unlike DevExpress,
            // which applies them.
            List<List<PageItem>> pages = LayOut(table, out pageWidth, out pageHeight);
            const double k = 96 / 72.0;
            Func<double, string> n = v => (v * k).ToString("0.##", CultureInfo.InvariantCulture);
            Func<PageItem, string> box = it => string.Format("M {0},{1} L {2},{1} {2},{3} {0},{3} Z", n(it.X), n(it.Y), n(it.X + it.W), n(it.Y + it.H));
            const string ns = "http://schemas.microsoft.com/xps/2005/06";
            using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
            {
                Part(zip, "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">"
                    + "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>"
                    + "<Default Extension=\"fdseq\" ContentType=\"application/vnd.ms-package.xps-fixeddocumentsequence+xml\"/>"
                    + "<Default Extension=\"fdoc\" ContentType=\"application/vnd.ms-package.xps-fixeddocument+xml\"/>"
                    + "<Default Extension=\"fpage\" ContentType=\"application/vnd.ms-package.xps-fixedpage+xml\"/>"
                    + "<Default Extension=\"ttf\" ContentType=\"application/vnd.ms-opentype\"/>"
                    + "<Default Extension=\"png\" ContentType=\"image/png\"/></Types>");
                Part(zip, "_rels/.rels", Rels("http://schemas.microsoft.com/xps/2005/06/fixedrepresentation", "/FixedDocSeq.fdseq"));
                Part(zip, "FixedDocSeq.fdseq", "<FixedDocumentSequence xmlns=\"" + ns + "\"><DocumentReference Source=\"/Documents/1/FixedDoc.fdoc\"/></FixedDocumentSequence>");
                StringBuilder doc = new StringBuilder("<FixedDocument xmlns=\"" + ns + "\">");
                for (int i = 1; i <= pages.Count; i++) doc.Append("<PageContent Source=\"/Documents/1/Pages/").Append(i).Append(".fpage\"/>");
                Part(zip, "Documents/1/FixedDoc.fdoc", doc.Append("</FixedDocument>").ToString());
                for (int i = 0; i < pages.Count; i++)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("<FixedPage xmlns=\"").Append(ns).Append("\" xml:lang=\"und\" Width=\"").Append(n(pageWidth)).Append("\" Height=\"").Append(n(pageHeight)).Append("\">");
                    bool hasPicture = false;
                    foreach (PageItem it in pages[i])
                    {
                        if (it.Kind == 'F') sb.Append("<Path Data=\"").Append(box(it)).Append("\" Fill=\"#FFDCDCDC\"/>");
                        else if (it.Kind == 'B') sb.Append("<Path Data=\"").Append(box(it)).Append("\" Stroke=\"#FF808080\" StrokeThickness=\"0.67\"/>");
                        else if (it.Kind == 'P')
                        {
                            hasPicture = true;
                            sb.AppendFormat("<Path Data=\"{0}\"><Path.Fill><ImageBrush ImageSource=\"/Resources/picture.png\" Viewbox=\"0,0,{1},{2}\" ViewboxUnits=\"Absolute\" Viewport=\"{3},{4},{5},{6}\" ViewportUnits=\"Absolute\"/></Path.Fill></Path>",
                                box(it), table.Picture.Width, table.Picture.Height, n(it.X), n(it.Y), n(it.W), n(it.H));
                        }
                        else
                            sb.AppendFormat("<Glyphs FontUri=\"/Resources/{0}.ttf\" FontRenderingEmSize=\"{1}\" OriginX=\"{2}\" OriginY=\"{3}\" Fill=\"#FF000000\" Clip=\"{4}\" UnicodeString=\"{5}\"/>",
                                it.Bold ? "SegoeWP-Bold" : "SegoeWP", n(it.Size), n(it.TextX), n(it.Baseline), box(it), (it.Text.StartsWith("{") ? "{}" : "") + SecurityElement.Escape(it.Text));
                    }
                    Part(zip, "Documents/1/Pages/" + (i + 1) + ".fpage", sb.Append("</FixedPage>").ToString());
                    const string resource = "http://schemas.microsoft.com/xps/2005/06/required-resource";
                    Part(zip, "Documents/1/Pages/_rels/" + (i + 1) + ".fpage.rels", Rels(resource, "/Resources/SegoeWP.ttf", resource, "/Resources/SegoeWP-Bold.ttf")
                        .Replace("</Relationships>", hasPicture ? "<Relationship Id=\"R3\" Type=\"" + resource + "\" Target=\"/Resources/picture.png\"/></Relationships>" : "</Relationships>"));
                }
                Part(zip, "Resources/SegoeWP.ttf", FontDataHelper.SegoeWP);
                Part(zip, "Resources/SegoeWP-Bold.ttf", FontDataHelper.SegoeWPBold);
                if (table.Picture != null) Part(zip, "Resources/picture.png", Png(table.Picture));
            }
        }

        static string Rels(params string[] typeTargets)
        {
            StringBuilder sb = new StringBuilder("<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">");
            for (int i = 0; i < typeTargets.Length; i += 2)
                sb.AppendFormat("<Relationship Id=\"R{0}\" Type=\"{1}\" Target=\"{2}\"/>", i / 2 + 1, typeTargets[i], typeTargets[i + 1]);
            return sb.Append("</Relationships>").ToString();
        }

        static void Part(ZipArchive zip, string name, string xml) { Part(zip, name, Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + xml)); }

        static void Part(ZipArchive zip, string name, byte[] data)
        {
            using (Stream s = zip.CreateEntry(name).Open()) s.Write(data, 0, data.Length);
        }
    }
}
