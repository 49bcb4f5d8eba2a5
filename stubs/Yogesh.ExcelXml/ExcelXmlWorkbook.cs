// Stand-in for Yogesh.ExcelXml (not served here): a workbook of worksheets whose cells hold
// values with a font and an interior colour, exported as an Excel 2003 XML Spreadsheet
// (SpreadsheetML) file.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace Yogesh.ExcelXml
{
    public class ExcelXmlWorkbook
    {
        private const string Ss = "urn:schemas-microsoft-com:office:spreadsheet";
        private readonly List<Worksheet> sheets = new List<Worksheet>();

        /// <summary>The sheet at index; sheets up to it are added as needed.</summary>
        public Worksheet this[int index]
        {
            get
            {
                while (sheets.Count <= index)
                    Add(null);
                return sheets[index];
            }
        }

        /// <summary>Adds a sheet; without a name it is called SheetN.</summary>
        public Worksheet Add(string name)
        {
            Worksheet sheet = new Worksheet { Name = string.IsNullOrEmpty(name) ? "Sheet" + (sheets.Count + 1) : name };
            sheets.Add(sheet);
            return sheet;
        }

        /// <summary>Writes the workbook to the file.</summary>
        public bool Export(string fileName)
        {
            if (sheets.Count == 0)
                Add(null);
            // A style is written once for every distinct look the cells have, taken from the first cell with it.
            Dictionary<string, string> styles = new Dictionary<string, string>();
            List<Cell> samples = new List<Cell>();
            foreach (Worksheet sheet in sheets)
                foreach (Cell cell in sheet.Cells())
                {
                    string key = cell.StyleKey();
                    if (key.Length > 0 && !styles.ContainsKey(key))
                    {
                        samples.Add(cell);
                        styles[key] = "s" + samples.Count;
                    }
                }
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
            using (XmlWriter w = XmlWriter.Create(fileName, settings))
            {
                w.WriteStartDocument();
                w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                w.WriteStartElement("", "Workbook", Ss);
                w.WriteAttributeString("xmlns", "ss", null, Ss);
                w.WriteStartElement("", "Styles", Ss);
                w.WriteStartElement("", "Style", Ss);
                w.WriteAttributeString("ss", "ID", Ss, "Default");
                w.WriteAttributeString("ss", "Name", Ss, "Normal");
                w.WriteEndElement();
                for (int i = 0; i < samples.Count; i++)
                    samples[i].WriteStyle(w, "s" + (i + 1));
                w.WriteEndElement();
                foreach (Worksheet sheet in sheets)
                {
                    w.WriteStartElement("", "Worksheet", Ss);
                    w.WriteAttributeString("ss", "Name", Ss, sheet.Name);
                    w.WriteStartElement("", "Table", Ss);
                    foreach (KeyValuePair<int, SortedDictionary<int, Cell>> row in sheet.Rows)
                    {
                        w.WriteStartElement("", "Row", Ss);
                        w.WriteAttributeString("ss", "Index", Ss, (row.Key + 1).ToString(CultureInfo.InvariantCulture));
                        foreach (KeyValuePair<int, Cell> c in row.Value)
                        {
                            w.WriteStartElement("", "Cell", Ss);
                            w.WriteAttributeString("ss", "Index", Ss, (c.Key + 1).ToString(CultureInfo.InvariantCulture));
                            string key = c.Value.StyleKey();
                            if (key.Length > 0)
                                w.WriteAttributeString("ss", "StyleID", Ss, styles[key]);
                            c.Value.WriteData(w);
                            w.WriteEndElement();
                        }
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteEndDocument();
            }
            return true;
        }
    }

    public class Worksheet
    {
        internal readonly SortedDictionary<int, SortedDictionary<int, Cell>> Rows = new SortedDictionary<int, SortedDictionary<int, Cell>>();

        public string Name { get; set; }

        /// <summary>The cell at a 0-based column and row, created on first use.</summary>
        public Cell this[int column, int row]
        {
            get
            {
                SortedDictionary<int, Cell> cells;
                if (!Rows.TryGetValue(row, out cells))
                    Rows[row] = cells = new SortedDictionary<int, Cell>();
                Cell cell;
                if (!cells.TryGetValue(column, out cell))
                    cells[column] = cell = new Cell();
                return cell;
            }
        }

        internal IEnumerable<Cell> Cells()
        {
            foreach (SortedDictionary<int, Cell> row in Rows.Values)
                foreach (Cell cell in row.Values)
                    yield return cell;
        }
    }

    public class Cell
    {
        private const string Ss = "urn:schemas-microsoft-com:office:spreadsheet";

        public Cell()
        {
            Font = new XmlFont();
            Interior = new XmlInterior();
        }

        /// <summary>Numbers are written as numbers, dates as dates, true/false as booleans, anything else as text; null or DBNull leaves the cell empty.</summary>
        public object Value { get; set; }

        public XmlFont Font { get; private set; }

        public XmlInterior Interior { get; private set; }

        private bool IsDate
        {
            get { return Value is DateTime; }
        }

        internal string StyleKey()
        {
            StringBuilder sb = new StringBuilder();
            if (Font.Name != null) sb.Append("n").Append(Font.Name);
            if (Font.Size > 0) sb.Append("s").Append(Font.Size);
            if (Font.Bold) sb.Append("B");
            if (Font.Italic) sb.Append("I");
            if (Font.Underline) sb.Append("U");
            if (Font.Strikeout) sb.Append("S");
            if (!Font.Color.IsEmpty) sb.Append("c").Append(Font.Color.ToArgb());
            if (!Interior.Color.IsEmpty) sb.Append("i").Append(Interior.Color.ToArgb());
            if (IsDate) sb.Append("D");
            return sb.ToString();
        }

        internal void WriteStyle(XmlWriter w, string id)
        {
            w.WriteStartElement("", "Style", Ss);
            w.WriteAttributeString("ss", "ID", Ss, id);
            w.WriteStartElement("", "Font", Ss);
            if (Font.Name != null) w.WriteAttributeString("ss", "FontName", Ss, Font.Name);
            if (Font.Size > 0) w.WriteAttributeString("ss", "Size", Ss, Font.Size.ToString(CultureInfo.InvariantCulture));
            if (Font.Bold) w.WriteAttributeString("ss", "Bold", Ss, "1");
            if (Font.Italic) w.WriteAttributeString("ss", "Italic", Ss, "1");
            if (Font.Underline) w.WriteAttributeString("ss", "Underline", Ss, "Single");
            if (Font.Strikeout) w.WriteAttributeString("ss", "StrikeThrough", Ss, "1");
            if (!Font.Color.IsEmpty) w.WriteAttributeString("ss", "Color", Ss, Html(Font.Color));
            w.WriteEndElement();
            if (!Interior.Color.IsEmpty)
            {
                w.WriteStartElement("", "Interior", Ss);
                w.WriteAttributeString("ss", "Color", Ss, Html(Interior.Color));
                w.WriteAttributeString("ss", "Pattern", Ss, "Solid");
                w.WriteEndElement();
            }
            if (IsDate)
            {
                w.WriteStartElement("", "NumberFormat", Ss);
                w.WriteAttributeString("ss", "Format", Ss, "General Date");
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }

        internal void WriteData(XmlWriter w)
        {
            if (Value == null || Value is DBNull)
                return;
            string type, text;
            switch (Convert.GetTypeCode(Value))
            {
                case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
                case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                    type = "Number";
                    text = Convert.ToString(Value, CultureInfo.InvariantCulture);
                    break;
                case TypeCode.DateTime:
                    type = "DateTime";
                    text = ((DateTime)Value).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture);
                    break;
                case TypeCode.Boolean:
                    type = "Boolean";
                    text = (bool)Value ? "1" : "0";
                    break;
                default:
                    type = "String";
                    text = Convert.ToString(Value, CultureInfo.InvariantCulture);
                    break;
            }
            w.WriteStartElement("", "Data", Ss);
            w.WriteAttributeString("ss", "Type", Ss, type);
            w.WriteString(text);
            w.WriteEndElement();
        }

        private static string Html(Color c)
        {
            return string.Format("#{0:X2}{1:X2}{2:X2}", c.R, c.G, c.B);
        }
    }

    public class XmlFont
    {
        public string Name { get; set; }
        /// <summary>Size in points; 0 keeps Excel's default.</summary>
        public int Size { get; set; }
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public bool Underline { get; set; }
        public bool Strikeout { get; set; }
        public Color Color { get; set; }
    }

    public class XmlInterior
    {
        public Color Color { get; set; }
    }
}
