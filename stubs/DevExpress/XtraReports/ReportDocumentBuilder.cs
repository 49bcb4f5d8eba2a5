// Stand-in for the document engine of DevExpress.XtraReports (DevExpress WinForms suite, XtraReports):
// turns a report's bands and its data source into an export table. The report header gives the
// title, the page header the captions; each data item gives its group header rows (when a group value
// changes), its detail row and the rows of its detail reports. Cells are the values of the controls
// that have no child controls: bound ones read their data member, the others show their text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Export;

namespace DevExpress.XtraReports.UI
{
    internal class ReportDocumentBuilder
    {
        readonly XtraReport report;
        readonly ExportTable table = new ExportTable();
        readonly Dictionary<CalculatedField, DataTable> calculators = new Dictionary<CalculatedField, DataTable>();

        public ReportDocumentBuilder(XtraReport report) { this.report = report; }

        public ExportTable Build()
        {
            IList items = GetList(report.DataSource, report.DataMember);
            Band header = report.Bands[BandKind.ReportHeader], pageHeader = report.Bands[BandKind.PageHeader], detail = report.Bands[BandKind.Detail];
            if (header != null)
                table.Title = string.Join(" ", header.Leaves().Where(c => Binding(c) == null && !string.IsNullOrEmpty(c.Text)).Select(c => c.Text));
            if (pageHeader != null) table.Captions.AddRange(pageHeader.Leaves().Select(c => c.Text ?? ""));
            // A report whose detail band holds no controls gets every non-list column of its data
            // listed as a table here; in XtraReports such a detail band prints no data.
            if (detail == null || !detail.Leaves().Any())
            {
                // A report with no detail controls lists every column of its data.
                if (items == null) return table;
                PropertyDescriptor[] columns = ListBindingHelper.GetListItemProperties(items).Cast<PropertyDescriptor>()
                    .Where(p => !typeof(IList).IsAssignableFrom(p.PropertyType)).ToArray();
                table.Captions.Clear();
                table.Captions.AddRange(columns.Select(p => p.DisplayName));
                foreach (object item in items) table.Rows.Add(columns.Select(p => p.GetValue(item)).ToArray());
                return table;
            }
            if (table.Captions.Count == 0)
                table.Captions.AddRange(detail.Leaves().Select(c => Binding(c) != null ? Binding(c).DataMember : c.Text ?? ""));
            if (items != null) AddRows(report, items);
            int width = table.Rows.Count == 0 ? 0 : table.Rows.Max(r => r.Length);
            while (table.Captions.Count < width) table.Captions.Add("");
            return table;
        }

        void AddRows(XtraReportBase level, IList items)
        {
            string prefix = level.DataMember;
            List<GroupHeaderBand> groups = level.Bands.OfType<GroupHeaderBand>().Reverse().ToList();
            Band detail = level.Bands[BandKind.Detail];
            IEnumerable<GroupField> sortFields = groups.SelectMany(g => g.GroupFields);
            if (detail is DetailBand) sortFields = sortFields.Concat(((DetailBand)detail).SortFields);

            IEnumerable<object> ordered = items.Cast<object>();
            IOrderedEnumerable<object> sorted = null;
            ValueComparer comparer = new ValueComparer();
            foreach (GroupField f in sortFields.Where(f => f.SortOrder != XRColumnSortOrder.None))
            {
                Func<object, object> key = item => Value(item, f.FieldName, prefix);
                bool descending = f.SortOrder == XRColumnSortOrder.Descending;
                sorted = sorted == null ? (descending ? ordered.OrderByDescending(key, comparer) : ordered.OrderBy(key, comparer))
                    : (descending ? sorted.ThenByDescending(key, comparer) : sorted.ThenBy(key, comparer));
            }

            string[] lastGroup = new string[groups.Count];
            foreach (object item in sorted ?? ordered)
            {
                bool changed = false;
                for (int g = 0; g < groups.Count; g++)
                {
                    string value = string.Join("\u0001", groups[g].GroupFields.Select(f => Convert.ToString(Value(item, f.FieldName, prefix))));
                    if (!changed && value == lastGroup[g]) continue;
                    changed = true;
                    lastGroup[g] = value;
                    AddRow(groups[g], item, prefix);
                }
                if (detail != null) AddRow(detail, item, prefix);
                foreach (DetailReportBand sub in level.Bands.OfType<DetailReportBand>())
                {
                    IList children = sub.DataSource != null ? GetList(sub.DataSource, sub.DataMember) : Value(item, sub.DataMember, null) as IList;
                    if (children == null) continue;
                    Band subHeader = sub.Bands[BandKind.ReportHeader];
                    if (subHeader != null) AddRow(subHeader, null, null);
                    AddRows(sub, children);
                }
            }
        }

        void AddRow(Band band, object item, string prefix)
        {
            object[] cells = band.Leaves().Select(c => CellValue(c, item, prefix)).ToArray();
            if (cells.Length > 0) table.Rows.Add(cells);
        }

        static XRBinding Binding(XRControl c)
        {
            return c.DataBindings.FirstOrDefault(b => b.PropertyName == "Text" || b.PropertyName == "CheckState" || b.PropertyName == "Checked");
        }

        object CellValue(XRControl c, object item, string prefix)
        {
            XRBinding b = Binding(c);
            if (b == null || item == null) return c.Text;
            object v = Value(item, b.DataMember, prefix);
            if (string.IsNullOrEmpty(b.FormatString) || v == null || v is DBNull) return v;
            try { return b.FormatString.Contains("{0") ? string.Format(b.FormatString, v) : v is IFormattable ? ((IFormattable)v).ToString(b.FormatString, null) : v.ToString(); }
            catch (FormatException) { return v.ToString(); }
        }

        /// <summary>The value of a data member ("Column", "Relation.Column" or a calculated field) of an item.</summary>
        object Value(object item, string member, string prefix)
        {
            if (item == null || string.IsNullOrEmpty(member)) return null;
            if (!string.IsNullOrEmpty(prefix) && member.StartsWith(prefix + ".")) member = member.Substring(prefix.Length + 1);
            CalculatedField field = report.CalculatedFields.FirstOrDefault(f => f.Name == member);
            // Calculated fields are evaluated only for DataRowView items and in DataColumn
            // expression syntax in this stub, whereas XtraReports evaluates
            // CalculatedField.Expression in its own criteria language for any data source.
            if (field != null) return Calculate(field, item as DataRowView);
            PropertyDescriptor p = TypeDescriptor.GetProperties(item).Find(member, true);
            if (p != null) return p.GetValue(item);
            object v = item;
            foreach (string part in member.Split('.'))
            {
                if (v is IList) v = ((IList)v).Count > 0 ? ((IList)v)[0] : null;
                p = v == null ? null : TypeDescriptor.GetProperties(v).Find(part, true);
                if (p == null) return null;
                v = p.GetValue(v);
            }
            return v;
        }

        /// <summary>Evaluates the field's expression on a copy of the row in a one-row table.</summary>
        object Calculate(CalculatedField field, DataRowView row)
        {
            if (row == null) return null;
            DataTable calculator;
            if (!calculators.TryGetValue(field, out calculator))
            {
                try
                {
                    calculator = row.Row.Table.Clone();
                    calculator.Columns.Add(field.Name, typeof(object), field.Expression);
                }
                catch (Exception) { calculator = null; }
                calculators[field] = calculator;
            }
            if (calculator == null) return null;
            try
            {
                calculator.Rows.Clear();
                calculator.ImportRow(row.Row);
                return calculator.Rows[0][field.Name];
            }
            catch (Exception) { return null; }
        }

        static IList GetList(object dataSource, string dataMember)
        {
            return dataSource == null ? null : ListBindingHelper.GetList(dataSource, dataMember ?? "") as IList;
        }

        class ValueComparer : IComparer<object>
        {
            public int Compare(object a, object b)
            {
                bool noA = a == null || a is DBNull, noB = b == null || b is DBNull;
                if (noA || noB) return noA == noB ? 0 : noA ? -1 : 1;
                try { return Comparer.Default.Compare(a, b); }
                catch (ArgumentException) { return string.CompareOrdinal(a.ToString(), b.ToString()); }
            }
        }
    }
}
