// Stand-in for the DevExpress WinForms suite's export engine (DevExpress.XtraPrinting): Excel
// workbooks, handed on to NPOI (HSSF for Excel 97-2003 .xls, XSSF for .xlsx).
using System;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace DevExpress.XtraPrinting.Export
{
    public static partial class TableExportWriter
    {
        /// <summary>An Excel 97-2003 workbook; rows past 65536 and columns past 256 are left out.</summary>
        public static void WriteXls(ExportTable table, Stream stream, XlsExportOptions options)
        {
            // Rows past 65536 are dropped and everything goes on one sheet, because the ExportMode
            // of XlsExportOptions is not read here, whereas DevExpress can split its output page
            // by page into several sheets or files.
            using (HSSFWorkbook wb = new HSSFWorkbook()) WriteWorkbook(table, stream, wb, options, 65536, 256);
        }

        public static void WriteXlsx(ExportTable table, Stream stream, XlsxExportOptions options)
        {
            using (XSSFWorkbook wb = new XSSFWorkbook()) WriteWorkbook(table, stream, wb, options, 1048576, 16384);
        }

        /// <summary>One sheet named by the options: the picture, then a bold caption row and the rows, as typed
        /// cells (numbers, dates, booleans) or, in TextExportMode.Text, as their shown text.</summary>
        static void WriteWorkbook(ExportTable table, Stream stream, IWorkbook wb, XlsExportOptionsBase options, int maxRows, int maxColumns)
        {
            ISheet sheet = wb.CreateSheet(WorkbookUtil.CreateSafeSheetName(string.IsNullOrEmpty(options.SheetName) ? "Sheet1" : options.SheetName));
            sheet.DisplayGridlines = options.ShowGridLines;
            int r = 0, columns = Math.Min(table.Captions.Count, maxColumns);
            if (table.Picture != null)
            {
                IClientAnchor anchor = wb.GetCreationHelper().CreateClientAnchor();
                anchor.Col2 = (table.Picture.Width + 63) / 64;
                anchor.Row2 = r = (table.Picture.Height + 19) / 20;
                sheet.CreateDrawingPatriarch().CreatePicture(anchor, wb.AddPicture(Png(table.Picture), PictureType.PNG));
                r++;
            }
            ICellStyle header = wb.CreateCellStyle();
            IFont bold = wb.CreateFont();
            bold.IsBold = true;
            header.SetFont(bold);
            header.BorderBottom = BorderStyle.Thin;
            ICellStyle date = wb.CreateCellStyle();
            date.DataFormat = wb.CreateDataFormat().GetFormat("yyyy-mm-dd hh:mm:ss");
            int[] widths = new int[columns];
            if (columns > 0)
            {
                IRow hr = sheet.CreateRow(r++);
                for (int c = 0; c < columns; c++)
                {
                    ICell cell = hr.CreateCell(c);
                    cell.SetCellValue(table.Captions[c]);
                    cell.CellStyle = header;
                    widths[c] = table.Captions[c].Length;
                }
            }
            bool text = options.TextExportMode == TextExportMode.Text;
            foreach (object[] row in table.Rows)
            {
                if (r >= maxRows) break;
                IRow xr = sheet.CreateRow(r++);
                for (int c = 0; c < columns && c < row.Length; c++)
                {
                    object v = row[c];
                    if (v == null || v is DBNull) continue;
                    ICell cell = xr.CreateCell(c);
                    string s = ExportTable.Text(v);
                    widths[c] = Math.Max(widths[c], s.Length);
                    if (text) cell.SetCellValue(Cut(s));
                    else if (IsNumber(v)) cell.SetCellValue(Convert.ToDouble(v));
                    else if (v is DateTime) { cell.SetCellValue((DateTime)v); cell.CellStyle = date; widths[c] = Math.Max(widths[c], 19); }
                    else if (v is bool) cell.SetCellValue((bool)v);
                    else cell.SetCellValue(Cut(s));
                }
            }
            for (int c = 0; c < columns; c++) sheet.SetColumnWidth(c, Math.Min(widths[c] + 2, 100) * 256);
            wb.Write(stream, true);
        }

        static string Cut(string s) { return s.Length > 32767 ? s.Substring(0, 32767) : s; }
    }
}
