// Stand-in for the DevExpress WinForms suite's export engine (DevExpress.XtraPrinting): the data that
// a control hands to TableExportWriter. A grid, pivot, cards or layout view and a report's detail rows
// each give a title, column captions and rows of cell values; a chart gives its own drawing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting.Export
{
    using Control = System.Windows.Forms.Control;

    /// <summary>A control or component that can give its shown data as a table to export.</summary>
    public interface IExportTableSource
    {
        ExportTable GetExportTable();
    }

    /// <summary>What an export writes: an optional title and picture, then a table of captions and rows.</summary>
    public partial class ExportTable
    {
        public string Title { get; set; } = "";
        public List<string> Captions { get; } = new List<string>();
        /// <summary>One array per row, one cell per caption: strings, numbers, dates, booleans, null or DBNull.</summary>
        public List<object[]> Rows { get; } = new List<object[]>();
        /// <summary>The control's own drawing (a chart), written before the table.</summary>
        public Image Picture { get; set; }

        public ExportTable() { }
        public ExportTable(string title, IEnumerable<string> captions)
        {
            Title = title ?? "";
            if (captions != null) Captions.AddRange(captions);
        }

        public ExportTable AddRow(params object[] cells) { Rows.Add(cells); return this; }

        /// <summary>The shown text of a cell, formatted for the current culture.</summary>
        public static string Text(object value)
        {
            if (value == null || value is DBNull) return "";
            if (value is byte[]) return "<binary data>";
            IFormattable f = value as IFormattable;
            return f != null ? f.ToString(null, CultureInfo.CurrentCulture) : value.ToString();
        }

        public string CellText(int row, int column)
        {
            object[] r = Rows[row];
            return column < r.Length ? Text(r[column]) : "";
        }

        /// <summary>Columns and rows of a table, a view (in its sort and filter order) or a data set's first table.</summary>
        public static ExportTable FromData(object data, string title)
        {
            if (data is DataSet) data = ((DataSet)data).Tables.Count > 0 ? ((DataSet)data).Tables[0] : null;
            if (data is DataTable) data = ((DataTable)data).DefaultView;
            ExportTable t = new ExportTable { Title = title ?? "" };
            IList list = data is IListSource ? ((IListSource)data).GetList() : data as IList;
            if (list == null) return t;
            PropertyDescriptorCollection props = list is ITypedList ? ((ITypedList)list).GetItemProperties(null)
                : list.Count > 0 ? TypeDescriptor.GetProperties(list[0]) : new PropertyDescriptorCollection(null);
            foreach (PropertyDescriptor p in props) t.Captions.Add(p.DisplayName);
            foreach (object item in list)
            {
                object[] cells = new object[props.Count];
                for (int i = 0; i < cells.Length; i++) cells[i] = props[i].GetValue(item);
                t.Rows.Add(cells);
            }
            return t;
        }

        /// <summary>One column holding each line of text.</summary>
        public static ExportTable FromLines(string title, IEnumerable<string> lines)
        {
            ExportTable t = new ExportTable { Title = title ?? "" };
            t.Captions.Add("");
            foreach (string l in lines) t.Rows.Add(new object[] { l });
            return t;
        }

        /// <summary>The table that a source gives: its own table, its data, or (for a control) its drawing.</summary>
        public static ExportTable From(object source)
        {
            if (source is IExportTableSource) return ((IExportTableSource)source).GetExportTable();
            if (source is Control) return new ExportTable { Title = ((Control)source).Text ?? "", Picture = TableExportWriter.DrawControl((Control)source) };
            return FromData(source, "");
        }
    }
}
