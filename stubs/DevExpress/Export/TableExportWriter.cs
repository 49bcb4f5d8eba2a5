// Stand-in for the DevExpress WinForms suite's export engine (DevExpress.XtraPrinting): writes an
// ExportTable as a real file of the format that the options name. This part holds the dispatch and the
// text formats (CSV, text, HTML, MHT, RTF); the other parts write XLS/XLSX (NPOI), PDF (PDFsharp), XPS
// and images (System.Drawing).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;

namespace DevExpress.XtraPrinting.Export
{
    public static partial class TableExportWriter
    {
        /// <summary>Fresh options of the kind that writes the given target.</summary>
        public static ExportOptionsBase CreateOptions(ExportTarget target)
        {
            switch (target)
            {
                case ExportTarget.Xls: return new XlsExportOptions();
                case ExportTarget.Xlsx: return new XlsxExportOptions();
                case ExportTarget.Html: return new HtmlExportOptions();
                case ExportTarget.Mht: return new MhtExportOptions();
                case ExportTarget.Pdf: return new PdfExportOptions();
                case ExportTarget.Text: return new TextExportOptions();
                case ExportTarget.Csv: return new CsvExportOptions();
                case ExportTarget.Rtf: return new RtfExportOptions();
                case ExportTarget.Xps: return new XpsExportOptions();
                default: return new ImageExportOptions();
            }
        }

        public static void Write(ExportTable table, string file, ExportOptionsBase options)
        {
            using (FileStream fs = File.Create(file)) Write(table, fs, options);
        }

        /// <summary>Writes the table in the format of the options' kind (CsvExportOptions: CSV, and so on).</summary>
        public static void Write(ExportTable table, Stream stream, ExportOptionsBase options)
        {
            // RtfExportOptions and XpsExportOptions only pick the writer here and their settings
            // are never passed on, unlike DevExpress, which applies them.
            if (options is CsvExportOptions || options is TextExportOptions) WriteText(table, stream, (TextExportOptionsBase)options);
            else if (options is MhtExportOptions) WriteMht(table, stream, (MhtExportOptions)options);
            else if (options is HtmlExportOptions) WriteHtml(table, stream, (HtmlExportOptions)options);
            else if (options is RtfExportOptions) WriteRtf(table, stream);
            else if (options is XlsExportOptions) WriteXls(table, stream, (XlsExportOptions)options);
            else if (options is XlsxExportOptions) WriteXlsx(table, stream, (XlsxExportOptions)options);
            else if (options is PdfExportOptions) WritePdf(table, stream, (PdfExportOptions)options);
            else if (options is XpsExportOptions) WriteXps(table, stream);
            else if (options is ImageExportOptions) WriteImage(table, stream, (ImageExportOptions)options);
            else throw new ArgumentException("No writer for these export options.", "options");
        }

        /// <summary>Captions, then one line a row, cells joined by the separator; the encoding's preamble first.</summary>
        public static void WriteText(ExportTable table, Stream stream, TextExportOptionsBase options)
        {
            string sep = options.Separator ?? "";
            // TextExportMode is not read: every cell is written as ExportTable.Text gives it,
            // whereas DevExpress in Value mode writes values rather than their shown text.
            using (StreamWriter w = new StreamWriter(stream, options.Encoding ?? Encoding.UTF8, 4096, true))
            {
                if (table.Captions.Count > 0) w.WriteLine(JoinCells(table.Captions.ToArray(), sep, options.QuoteStringsWithSeparators));
                foreach (object[] row in table.Rows)
                    w.WriteLine(JoinCells(Array.ConvertAll(row, ExportTable.Text), sep, options.QuoteStringsWithSeparators));
            }
        }

        static string JoinCells(string[] cells, string sep, bool quote)
        {
            for (int i = 0; i < cells.Length; i++)
                if (quote && (sep.Length > 0 && cells[i].Contains(sep) || cells[i].IndexOfAny(new[] { '"', '\r', '\n' }) >= 0))
                    cells[i] = "\"" + cells[i].Replace("\"", "\"\"") + "\"";
            return string.Join(sep, cells);
        }

        static Encoding CharSet(string name)
        {
            try { return string.IsNullOrEmpty(name) ? Encoding.UTF8 : Encoding.GetEncoding(name); }
            catch (ArgumentException) { return Encoding.UTF8; }
        }

        public static void WriteHtml(ExportTable table, Stream stream, HtmlExportOptionsBase options)
        {
            Encoding enc = CharSet(options.CharacterSet);
            // EmbedImagesInHTML is not read, so the picture is always inlined as a data URI,
            // whereas DevExpress writes images as separate files unless that option is set.
            string picture = table.Picture == null ? null : "data:image/png;base64," + Convert.ToBase64String(Png(table.Picture));
            using (StreamWriter w = new StreamWriter(stream, enc, 4096, true)) w.Write(Html(table, options, enc, picture));
        }

        /// <summary>A web archive: the HTML page and the picture as parts of one multipart/related MIME message.</summary>
        public static void WriteMht(ExportTable table, Stream stream, MhtExportOptions options)
        {
            const string boundary = "----=_NextPart_000_0000_Export";
            Encoding enc = CharSet(options.CharacterSet);
            string picture = table.Picture == null ? null : "file:///picture.png";
            StringBuilder sb = new StringBuilder();
            sb.Append("From: <Saved by the DevExpress stand-in>\r\nSubject: ").Append(Clean(options.Title)).Append("\r\n");
            sb.Append("MIME-Version: 1.0\r\nContent-Type: multipart/related; boundary=\"").Append(boundary).Append("\"; type=\"text/html\"\r\n\r\n");
            sb.Append("This is a multi-part message in MIME format.\r\n\r\n--").Append(boundary).Append("\r\n");
            sb.Append("Content-Type: text/html; charset=\"").Append(enc.WebName).Append("\"\r\nContent-Transfer-Encoding: base64\r\nContent-Location: file:///document.htm\r\n\r\n");
            sb.Append(Convert.ToBase64String(enc.GetBytes(Html(table, options, enc, picture)), Base64FormattingOptions.InsertLineBreaks)).Append("\r\n\r\n");
            if (picture != null)
            {
                sb.Append("--").Append(boundary).Append("\r\nContent-Type: image/png\r\nContent-Transfer-Encoding: base64\r\nContent-Location: ").Append(picture).Append("\r\n\r\n");
                sb.Append(Convert.ToBase64String(Png(table.Picture), Base64FormattingOptions.InsertLineBreaks)).Append("\r\n\r\n");
            }
            sb.Append("--").Append(boundary).Append("--\r\n");
            byte[] bytes = Encoding.ASCII.GetBytes(sb.ToString());
            stream.Write(bytes, 0, bytes.Length);
        }

        static string Clean(string s) { return (s ?? "").Replace("\r", " ").Replace("\n", " "); }

        static string Html(ExportTable table, HtmlExportOptionsBase options, Encoding enc, string pictureSource)
        {
            Func<string, string> h = WebUtility.HtmlEncode;
            StringBuilder sb = new StringBuilder("<!DOCTYPE html>\r\n<html>\r\n<head>\r\n");
            sb.Append("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=").Append(enc.WebName).Append("\">\r\n");
            sb.Append("<title>").Append(h(string.IsNullOrEmpty(options.Title) ? table.Title : options.Title)).Append("</title>\r\n");
            sb.Append("<style>table{border-collapse:collapse}th,td{border:1px solid #a0a0a0;padding:2px 5px;font:9pt sans-serif;vertical-align:top}th{background:#e8e8e8}td.n{text-align:right}</style>\r\n</head>\r\n<body>\r\n");
            sb.AppendFormat("<div style=\"border:{0}px solid {1};padding:8px;display:inline-block\">\r\n", Math.Max(0, options.PageBorderWidth), ColorTranslator.ToHtml(options.PageBorderColor));
            if (!string.IsNullOrEmpty(table.Title)) sb.Append("<h3>").Append(h(table.Title)).Append("</h3>\r\n");
            if (pictureSource != null) sb.Append("<p><img src=\"").Append(pictureSource).Append("\" alt=\"").Append(h(table.Title)).Append("\"></p>\r\n");
            if (table.Captions.Count > 0)
            {
                sb.Append("<table>\r\n<tr>");
                foreach (string c in table.Captions) sb.Append("<th>").Append(h(c)).Append("</th>");
                sb.Append("</tr>\r\n");
                foreach (object[] row in table.Rows)
                {
                    sb.Append("<tr>");
                    for (int i = 0; i < table.Captions.Count; i++)
                    {
                        object v = i < row.Length ? row[i] : null;
                        sb.Append(IsNumber(v) ? "<td class=\"n\">" : "<td>").Append(h(ExportTable.Text(v)).Replace("\n", "<br>")).Append("</td>");
                    }
                    sb.Append("</tr>\r\n");
                }
                sb.Append("</table>\r\n");
            }
            return sb.Append("</div>\r\n</body>\r\n</html>\r\n").ToString();
        }

        static bool IsNumber(object v)
        {
            switch (Convert.GetTypeCode(v))
            {
                case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16: case TypeCode.UInt16: case TypeCode.Int32: case TypeCode.UInt32:
                case TypeCode.Int64: case TypeCode.UInt64: case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal: return true;
                default: return false;
            }
        }

        /// <summary>Title paragraph, the picture as a PNG, then a bordered table with a bold caption row.</summary>
        public static void WriteRtf(ExportTable table, Stream stream)
        {
            StringBuilder sb = new StringBuilder("{\\rtf1\\ansi\\ansicpg1252\\deff0{\\fonttbl{\\f0\\fswiss Arial;}}\\viewkind4\\uc1\\pard\\f0\\fs18\r\n");
            if (!string.IsNullOrEmpty(table.Title)) sb.Append("{\\b\\fs28 ").Append(RtfText(table.Title)).Append("}\\par\\par\r\n");
            if (table.Picture != null)
            {
                sb.AppendFormat("{{\\pict\\pngblip\\picw{0}\\pich{1}\\picwgoal{2}\\pichgoal{3}\r\n", table.Picture.Width, table.Picture.Height, table.Picture.Width * 15, table.Picture.Height * 15);
                byte[] png = Png(table.Picture);
                for (int i = 0; i < png.Length; i++) sb.Append(png[i].ToString("x2")).Append(i % 64 == 63 ? "\r\n" : "");
                sb.Append("}\\par\\par\r\n");
            }
            int n = table.Captions.Count;
            if (n > 0)
            {
                int[] right = new int[n];
                for (int c = 0, x = 0; c < n; c++)
                {
                    int len = table.Captions[c].Length;
                    for (int r = 0; r < table.Rows.Count && r < 200; r++) len = Math.Max(len, table.CellText(r, c).Length);
                    right[c] = x += Math.Min(Math.Max(len, 4), 40) * 110 + 200;
                }
                RtfRow(sb, right, table.Captions.ToArray(), true);
                foreach (object[] row in table.Rows)
                {
                    string[] cells = new string[n];
                    for (int c = 0; c < n; c++) cells[c] = c < row.Length ? ExportTable.Text(row[c]) : "";
                    RtfRow(sb, right, cells, false);
                }
                sb.Append("\\pard\\par\r\n");
            }
            byte[] bytes = Encoding.ASCII.GetBytes(sb.Append("}").ToString());
            stream.Write(bytes, 0, bytes.Length);
        }

        static void RtfRow(StringBuilder sb, int[] right, string[] cells, bool header)
        {
            sb.Append("\\trowd\\trgaph60\\trleft0").Append(header ? "\\trhdr" : "");
            foreach (int x in right) sb.Append("\\clbrdrt\\brdrs\\brdrw10\\clbrdrl\\brdrs\\brdrw10\\clbrdrb\\brdrs\\brdrw10\\clbrdrr\\brdrs\\brdrw10\\cellx").Append(x);
            sb.Append("\r\n");
            foreach (string c in cells) sb.Append("\\pard\\intbl").Append(header ? "\\b " : " ").Append(RtfText(c)).Append(header ? "\\b0\\cell" : "\\cell").Append("\r\n");
            sb.Append("\\row\r\n");
        }

        static string RtfText(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in s.Replace("\r\n", "\n"))
            {
                if (ch == '\\' || ch == '{' || ch == '}') sb.Append('\\').Append(ch);
                else if (ch == '\n') sb.Append("\\line ");
                else if (ch == '\t') sb.Append("\\tab ");
                else if (ch > 127 || ch < 32) sb.Append("\\u").Append((short)ch).Append('?');
                else sb.Append(ch);
            }
            return sb.ToString();
        }

        static byte[] Png(Image image)
        {
            using (MemoryStream ms = new MemoryStream()) { image.Save(ms, ImageFormat.Png); return ms.ToArray(); }
        }
    }
}
