// Stand-in for DevExpress.XtraPivotGrid (DevExpress WinForms suite): the computation behind a pivot
// grid. Source rows are grouped by the row and column fields (a tree per axis, with totals), and each
// data field is summarised over the rows that a row item and a column item share.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using DevExpress.Data.PivotGrid;

namespace DevExpress.XtraPivotGrid
{
    /// <summary>One group of source rows: the root (all rows) or a field value under its parent's.</summary>
    sealed class AxisNode
    {
        public AxisNode Parent;
        public object Value;
        public bool Others;
        public int Level;
        public int[] Rows;
        public readonly List<AxisNode> Children = new List<AxisNode>();
        public AxisNode Ancestor(int level)
        {
            AxisNode n = this;
            while (n.Level > level) n = n.Parent;
            return n;
        }
    }

    /// <summary>One row or column of cells: a value, a total or the grand total (and, for columns, a data field).</summary>
    sealed class AxisItem
    {
        public AxisNode Node;
        public PivotGridValueType Kind;
        public PivotSummaryType? Total;
        public PivotGridFieldBase DataField;
        public List<PivotGridFieldBase> Fields;
        public int[] Rows;
    }

    sealed class PivotResult
    {
        static readonly object NullKey = new object();
        readonly PivotGridControl grid;
        readonly Dictionary<PivotGridFieldBase, object[]> raw = new Dictionary<PivotGridFieldBase, object[]>();
        readonly KeyComparer keys;
        readonly int[] all;
        public readonly DataView View;
        public readonly List<PivotGridFieldBase> RowFields, ColFields, DataFields;
        public readonly List<AxisItem> Rows, Cols = new List<AxisItem>();
        readonly List<AxisItem> colAxis;
        public readonly object[,] Values;
        public readonly int HeaderRows, HeaderCols;
        readonly bool tree;

        public PivotResult(PivotGridControl grid)
        {
            this.grid = grid;
            View = grid.SourceView;
            all = Enumerable.Range(0, View == null ? 0 : View.Count).ToArray();
            keys = new KeyComparer(grid.OptionsData.CaseSensitive);
            RowFields = grid.AreaFields(PivotArea.RowArea);
            ColFields = grid.AreaFields(PivotArea.ColumnArea);
            DataFields = grid.AreaFields(PivotArea.DataArea);
            tree = grid.OptionsView.RowTotalsLocation == PivotRowTotalsLocation.Tree;
            Rows = BuildAxis(RowFields, true);
            colAxis = BuildAxis(ColFields, false);
            foreach (AxisItem c in colAxis)
            {
                if (DataFields.Count == 0) Cols.Add(c);
                foreach (PivotGridFieldBase d in DataFields)
                {
                    PivotGridFieldOptions o = d.Options;
                    if (ColFields.Count > 0 && !(c.Kind == PivotGridValueType.Value ? o.ShowValues : c.Kind == PivotGridValueType.GrandTotal ? o.ShowGrandTotal : o.ShowTotals)) continue;
                    Cols.Add(new AxisItem { Node = c.Node, Kind = c.Kind, Total = c.Total, Fields = c.Fields, Rows = c.Rows, DataField = d });
                }
            }
            HeaderCols = tree ? 1 : Math.Max(1, RowFields.Count);
            HeaderRows = Math.Max(1, ColFields.Count + (DataFields.Count > 1 || ColFields.Count == 0 && DataFields.Count > 0 ? 1 : 0));

            object[,] sums = new object[Rows.Count, Cols.Count];
            int[] mark = new int[all.Length];
            for (int r = 0; r < Rows.Count; r++)
            {
                foreach (int i in Rows[r].Rows) mark[i] = r + 1;
                for (int c = 0; c < Cols.Count; c++)
                    if (Cols[c].DataField != null)
                        sums[r, c] = Summary(SummaryType(r, c), Raw(Cols[c].DataField), Cols[c].Rows.Where(i => mark[i] == r + 1));
            }
            Values = new object[Rows.Count, Cols.Count];
            for (int r = 0; r < Rows.Count; r++)
                for (int c = 0; c < Cols.Count; c++)
                    Values[r, c] = Cols[c].DataField == null || Cols[c].DataField.SummaryDisplayType == PivotSummaryDisplayType.Default ? sums[r, c] : Display(r, c, sums);
        }

        sealed class KeyComparer : IEqualityComparer<object>
        {
            readonly bool caseSensitive;
            public KeyComparer(bool caseSensitive) { this.caseSensitive = caseSensitive; }
            public new bool Equals(object a, object b)
            {
                return !caseSensitive && a is string && b is string ? string.Equals((string)a, (string)b, StringComparison.CurrentCultureIgnoreCase) : object.Equals(a, b);
            }
            public int GetHashCode(object o) { return !caseSensitive && o is string ? StringComparer.CurrentCultureIgnoreCase.GetHashCode(o) : o.GetHashCode(); }
        }

        #region Axes

        /// <summary>The field's values in source row order, grouped by its interval; DBNull is null.</summary>
        object[] Raw(PivotGridFieldBase f)
        {
            object[] a;
            if (raw.TryGetValue(f, out a)) return a;
            a = new object[all.Length];
            int col = View == null || f.FieldName == null ? -1 : View.Table.Columns.IndexOf(f.FieldName);
            if (col >= 0)
                for (int i = 0; i < a.Length; i++)
                {
                    object v = View[i][col];
                    a[i] = v is DBNull ? null : f.Area == PivotArea.DataArea ? v : Interval(f, v);
                }
            raw[f] = a;
            return a;
        }

        static object Interval(PivotGridFieldBase f, object v)
        {
            try
            {
                switch (f.GroupInterval)
                {
                    case PivotGroupInterval.Date: return Convert.ToDateTime(v).Date;
                    case PivotGroupInterval.DateDay: return Convert.ToDateTime(v).Day;
                    case PivotGroupInterval.DateDayOfWeek: return Convert.ToDateTime(v).DayOfWeek;
                    case PivotGroupInterval.DateDayOfYear: return Convert.ToDateTime(v).DayOfYear;
                    case PivotGroupInterval.DateWeekOfYear:
                        DateTimeFormatInfo dtf = CultureInfo.CurrentCulture.DateTimeFormat;
                        return dtf.Calendar.GetWeekOfYear(Convert.ToDateTime(v), dtf.CalendarWeekRule, dtf.FirstDayOfWeek);
                    case PivotGroupInterval.DateMonth: return Convert.ToDateTime(v).Month;
                    case PivotGroupInterval.DateQuarter: return (Convert.ToDateTime(v).Month + 2) / 3;
                    case PivotGroupInterval.DateYear: return Convert.ToDateTime(v).Year;
                    case PivotGroupInterval.Hour: return Convert.ToDateTime(v).Hour;
                    case PivotGroupInterval.Alphabetical: string s = v.ToString(); return s.Length == 0 ? s : char.ToUpper(s[0]).ToString();
                    case PivotGroupInterval.Numeric:
                        decimal range = Math.Max(1, f.GroupIntervalNumericRange);
                        return Math.Floor(Convert.ToDecimal(v) / range) * range;
                }
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException) { }
            return v;
        }

        List<AxisItem> BuildAxis(List<PivotGridFieldBase> fields, bool rows)
        {
            AxisNode root = new AxisNode { Rows = all };
            Expand(root, fields);
            List<AxisItem> items = new List<AxisItem>();
            Emit(root, fields, rows, items);
            return items;
        }

        /// <summary>Splits the node's rows by the next field's values, sorted, cut to the field's top values.</summary>
        void Expand(AxisNode node, List<PivotGridFieldBase> fields)
        {
            if (node.Level == fields.Count) return;
            PivotGridFieldBase f = fields[node.Level];
            object[] values = Raw(f);
            Dictionary<object, int> byKey = new Dictionary<object, int>(keys);
            List<AxisNode> children = new List<AxisNode>();
            List<List<int>> lists = new List<List<int>>();
            foreach (int r in node.Rows)
            {
                int i;
                if (!byKey.TryGetValue(values[r] ?? NullKey, out i))
                {
                    byKey.Add(values[r] ?? NullKey, i = children.Count);
                    children.Add(new AxisNode { Parent = node, Level = node.Level + 1, Value = values[r] });
                    lists.Add(new List<int>());
                }
                lists[i].Add(r);
            }
            for (int i = 0; i < children.Count; i++) children[i].Rows = lists[i].ToArray();
            if (f.SortMode != PivotSortMode.None)
                children = children.OrderBy(c => c, Comparer<AxisNode>.Create((a, b) => CompareNodes(f, a, b))).ToList();
            if (f.TopValueCount > 0)
            {
                int keep = f.TopValueType == PivotTopValueType.Percent ? (int)Math.Ceiling(children.Count * f.TopValueCount / 100.0) : f.TopValueCount;
                if (keep < children.Count)
                {
                    int[] rest = children.Skip(keep).SelectMany(c => c.Rows).OrderBy(i => i).ToArray();
                    children.RemoveRange(keep, children.Count - keep);
                    if (f.TopValueShowOthers) children.Add(new AxisNode { Parent = node, Level = node.Level + 1, Others = true, Rows = rest });
                }
            }
            foreach (AxisNode c in children)
            {
                node.Children.Add(c);
                Expand(c, fields);
            }
        }

        int CompareNodes(PivotGridFieldBase f, AxisNode a, AxisNode b)
        {
            if (f.SortMode == PivotSortMode.Custom)
            {
                PivotGridCustomFieldSortEventArgs e = new PivotGridCustomFieldSortEventArgs((PivotGridField)f, a.Value, b.Value);
                grid.OnCustomFieldSort(e);
                if (e.Handled) return e.Result;
            }
            if (f.SortMode == PivotSortMode.DisplayText) return string.Compare(ValueText(f, a), ValueText(f, b), StringComparison.CurrentCulture);
            return PivotGridFormatConditionCollection.Compare(a.Value, b.Value);
        }

        /// <summary>Lists the node's items: its value (innermost level) or its children with its totals
        /// before them (Near, Tree) or after them (Far); the root gives the grand total, last.</summary>
        void Emit(AxisNode node, List<PivotGridFieldBase> fields, bool rows, List<AxisItem> items)
        {
            PivotGridOptionsView ov = grid.OptionsView;
            if (node.Level > 0 && node.Level == fields.Count) { items.Add(Item(node, fields, PivotGridValueType.Value, null)); return; }
            List<AxisItem> totals = new List<AxisItem>();
            if (node.Level == 0)
            {
                if (fields.Count == 0 || (rows ? ov.ShowRowGrandTotals : ov.ShowColumnGrandTotals)) totals.Add(Item(node, fields, PivotGridValueType.GrandTotal, null));
            }
            else
            {
                PivotGridFieldBase f = fields[node.Level - 1];
                bool single = node.Children.Count == 1;
                if (f.TotalsVisibility == PivotTotalsVisibility.AutomaticTotals && f.Options.ShowTotals && (rows ? ov.ShowRowTotals : ov.ShowColumnTotals) && (!single || ov.ShowTotalsForSingleValues))
                    totals.Add(Item(node, fields, PivotGridValueType.Total, null));
                else if (f.TotalsVisibility == PivotTotalsVisibility.CustomTotals && f.Options.ShowCustomTotals && (!single || ov.ShowCustomTotalsForSingleValues))
                    foreach (PivotSummaryType t in f.CustomTotals) totals.Add(Item(node, fields, PivotGridValueType.CustomTotal, t));
            }
            bool near = node.Level > 0 && (rows ? ov.RowTotalsLocation != PivotRowTotalsLocation.Far : ov.ColumnTotalsLocation == PivotTotalsLocation.Near);
            if (near) items.AddRange(totals);
            foreach (AxisNode c in node.Children) Emit(c, fields, rows, items);
            if (!near) items.AddRange(totals);
        }

        AxisItem Item(AxisNode node, List<PivotGridFieldBase> fields, PivotGridValueType kind, PivotSummaryType? total)
        {
            return new AxisItem { Node = node, Kind = kind, Total = total, Fields = fields, Rows = RunningRows(node, fields) };
        }

        /// <summary>Under a running-total field, an item also takes the rows of the same item under each earlier value of that field.</summary>
        int[] RunningRows(AxisNode node, List<PivotGridFieldBase> fields)
        {
            List<AxisNode> set = new List<AxisNode> { node };
            for (int level = 0; level < node.Level; level++)
            {
                if (!fields[level].RunningTotal) continue;
                List<AxisNode> next = new List<AxisNode>();
                foreach (AxisNode m in set)
                {
                    AxisNode anc = m.Ancestor(level + 1);
                    List<AxisNode> path = new List<AxisNode>();
                    for (AxisNode x = m; x != anc; x = x.Parent) path.Insert(0, x);
                    foreach (AxisNode s in anc.Parent.Children)
                    {
                        AxisNode t = s;
                        foreach (AxisNode p in path)
                            if ((t = t.Children.FirstOrDefault(c => c.Others == p.Others && keys.Equals(c.Value, p.Value))) == null) break;
                        if (t != null) next.Add(t);
                        if (s == anc) break;
                    }
                }
                set = next;
            }
            return set.Count == 1 ? set[0].Rows : set.SelectMany(n => n.Rows).Distinct().OrderBy(i => i).ToArray();
        }

        #endregion

        #region Summaries

        PivotSummaryType SummaryType(int r, int c)
        {
            return Cols[c].Total ?? Rows[r].Total ?? Cols[c].DataField.SummaryType;
        }

        /// <summary>The summary of the non-null values; null for no rows, and when there are no values (Count gives 0) or they are not numbers.</summary>
        internal static object Summary(PivotSummaryType type, object[] values, IEnumerable<int> rows)
        {
            int count = 0;
            decimal dsum = 0;
            double sum = 0, squares = 0;
            bool isDouble = false, numeric = true;
            object min = null, max = null;
            bool any = false;
            foreach (int r in rows)
            {
                object v = values[r];
                any = true;
                if (v == null) continue;
                count++;
                if (type == PivotSummaryType.Min || type == PivotSummaryType.Max)
                {
                    if (min == null || PivotGridFormatConditionCollection.Compare(v, min) < 0) min = v;
                    if (max == null || PivotGridFormatConditionCollection.Compare(v, max) > 0) max = v;
                }
                else if (type != PivotSummaryType.Count && numeric)
                    try
                    {
                        double x = Convert.ToDouble(v);
                        sum += x;
                        squares += x * x;
                        if (v is double || v is float) isDouble = true;
                        else dsum += Convert.ToDecimal(v);
                    }
                    catch (Exception) { numeric = false; }
            }
            if (type == PivotSummaryType.Count) return any ? (object)count : null;
            if (type == PivotSummaryType.Min) return min;
            if (type == PivotSummaryType.Max) return max;
            if (count == 0 || !numeric) return null;
            double spread = Math.Max(0, squares - sum * sum / count);
            switch (type)
            {
                case PivotSummaryType.Sum: return isDouble ? (object)sum : dsum;
                case PivotSummaryType.Average: return isDouble ? (object)(sum / count) : dsum / count;
                case PivotSummaryType.Var: return count < 2 ? null : (object)(spread / (count - 1));
                case PivotSummaryType.Varp: return spread / count;
                case PivotSummaryType.StdDev: return count < 2 ? null : (object)Math.Sqrt(spread / (count - 1));
                case PivotSummaryType.StdDevp: return Math.Sqrt(spread / count);
            }
            return null;
        }

        object Sum(int c, PivotSummaryType type, int[] rows, int[] other)
        {
            HashSet<int> set = new HashSet<int>(other);
            return Summary(type, Raw(Cols[c].DataField), rows.Where(set.Contains));
        }

        /// <summary>The cell as its data field's SummaryDisplayType shows it: a variation from the previous
        /// column of the same kind, or a share of a total.</summary>
        object Display(int r, int c, object[,] sums)
        {
            AxisItem row = Rows[r], col = Cols[c];
            object v = sums[r, c];
            PivotSummaryType t = SummaryType(r, c);
            switch (col.DataField.SummaryDisplayType)
            {
                case PivotSummaryDisplayType.AbsoluteVariation:
                case PivotSummaryDisplayType.PercentVariation:
                    for (int p = c - 1; p >= 0; p--)
                    {
                        AxisItem prev = Cols[p];
                        if (prev.DataField != col.DataField || prev.Kind != col.Kind || prev.Total != col.Total || prev.Node.Level != col.Node.Level) continue;
                        if (!grid.OptionsData.AllowCrossGroupVariation && prev.Node.Parent != col.Node.Parent) return null;
                        return Arithmetic(v, sums[r, p], col.DataField.SummaryDisplayType == PivotSummaryDisplayType.PercentVariation);
                    }
                    return null;
                case PivotSummaryDisplayType.PercentOfColumn: return Ratio(v, Sum(c, t, row.Node.Parent == null ? row.Rows : row.Node.Parent.Rows, col.Rows));
                case PivotSummaryDisplayType.PercentOfRow: return Ratio(v, Sum(c, t, row.Rows, col.Node.Parent == null ? col.Rows : col.Node.Parent.Rows));
                case PivotSummaryDisplayType.PercentOfColumnGrandTotal: return Ratio(v, Sum(c, t, all, col.Rows));
                case PivotSummaryDisplayType.PercentOfRowGrandTotal: return Ratio(v, Sum(c, t, row.Rows, all));
                case PivotSummaryDisplayType.PercentOfGrandTotal: return Ratio(v, Sum(c, t, all, all));
            }
            return v;
        }

        static object Arithmetic(object v, object previous, bool percent)
        {
            try
            {
                if (v == null || previous == null) return null;
                decimal a = Convert.ToDecimal(v), b = Convert.ToDecimal(previous);
                return !percent ? a - b : b == 0 ? null : (object)((a - b) / Math.Abs(b));
            }
            catch (Exception) { return null; }
        }

        static object Ratio(object v, object total)
        {
            try { return v == null || total == null || Convert.ToDecimal(total) == 0 ? null : (object)(Convert.ToDecimal(v) / Convert.ToDecimal(total)); }
            catch (Exception) { return null; }
        }

        public int[] CellRows(int r, int c)
        {
            HashSet<int> set = new HashSet<int>(Cols[c].Rows);
            return Rows[r].Rows.Where(set.Contains).ToArray();
        }

        /// <summary>One row per pair of innermost row and column items with source rows: their field values, then each data field's summary.</summary>
        public PivotSummaryDataSource CreateSummary()
        {
            List<AxisItem> rowLeaves = Rows.Where(i => i.Kind == PivotGridValueType.Value || RowFields.Count == 0).ToList();
            List<AxisItem> colLeaves = colAxis.Where(i => i.Kind == PivotGridValueType.Value || ColFields.Count == 0).ToList();
            List<object[]> data = new List<object[]>();
            foreach (AxisItem r in rowLeaves)
                foreach (AxisItem c in colLeaves)
                {
                    HashSet<int> set = new HashSet<int>(c.Node.Rows);
                    int[] rows = r.Node.Rows.Where(set.Contains).ToArray();
                    if (rows.Length == 0) continue;
                    List<object> cells = new List<object>();
                    for (int i = 1; i <= RowFields.Count; i++) cells.Add(r.Node.Ancestor(i).Value);
                    for (int i = 1; i <= ColFields.Count; i++) cells.Add(c.Node.Ancestor(i).Value);
                    foreach (PivotGridFieldBase d in DataFields) cells.Add(Summary(d.SummaryType, Raw(d), rows));
                    data.Add(cells.ToArray());
                }
            List<KeyValuePair<string, Type>> columns = new List<KeyValuePair<string, Type>>();
            List<PivotGridFieldBase> fields = RowFields.Concat(ColFields).Concat(DataFields).ToList();
            for (int i = 0; i < fields.Count; i++)
            {
                string name = fields[i].FieldName ?? fields[i].Name ?? "Column";
                if (fields[i].Area == PivotArea.DataArea && columns.Any(k => k.Key == name)) name += "_" + fields[i].SummaryType;
                object sample = data.Select(d => d[i]).FirstOrDefault(v => v != null);
                columns.Add(new KeyValuePair<string, Type>(name, sample == null ? typeof(string) : sample.GetType()));
            }
            return new PivotSummaryDataSource(columns, data);
        }

        #endregion

        #region Texts

        internal static string Format(object value, string format)
        {
            if (value == null) return "";
            try
            {
                if (!string.IsNullOrEmpty(format)) return string.Format(CultureInfo.CurrentCulture, format.Contains("{0") ? format : "{0:" + format + "}", value);
            }
            catch (FormatException) { }
            IFormattable f = value as IFormattable;
            return f != null ? f.ToString(null, CultureInfo.CurrentCulture) : value.ToString();
        }

        public string ValueText(PivotGridFieldBase f, AxisNode node)
        {
            object v = node.Value;
            // The "Others" label is fixed English text in this stub, unlike DevExpress, where the
            // pivot grid's built-in texts come from PivotGridLocalizer and can be localized.
            if (node.Others) return "Others";
            if (v == null) return f.EmptyValueText ?? "";
            DateTimeFormatInfo dtf = CultureInfo.CurrentCulture.DateTimeFormat;
            if (f.GroupInterval == PivotGroupInterval.DateMonth && v is int) return dtf.GetMonthName((int)v);
            if (f.GroupInterval == PivotGroupInterval.DateDayOfWeek && v is DayOfWeek) return dtf.GetDayName((DayOfWeek)v);
            if (f.GroupInterval == PivotGroupInterval.DateQuarter && v is int) return "Qtr " + v;
            if (f.GroupInterval == PivotGroupInterval.Numeric && v is decimal) return Format(v, null) + " - " + Format((decimal)v + Math.Max(1, f.GroupIntervalNumericRange) - 1, null);
            return Format(v, f.ValueFormat.FormatString);
        }

        string GrandTotalText(AxisItem item)
        {
            // The "Grand Total" fallback is fixed English text here, while DevExpress takes its
            // default grand total caption from PivotGridLocalizer.
            return item.DataField != null && !string.IsNullOrEmpty(item.DataField.GrandTotalText) ? item.DataField.GrandTotalText : "Grand Total";
        }

        /// <summary>The header of an item at one field level; blank where it repeats the previous item's (merged look).</summary>
        string AxisHeader(AxisItem it, AxisItem prev, int h)
        {
            if (it.Kind == PivotGridValueType.GrandTotal) return h == 0 && (prev == null || prev.Kind != PivotGridValueType.GrandTotal) ? GrandTotalText(it) : "";
            int level = it.Node.Level;
            if (h >= level) return "";
            bool total = it.Kind != PivotGridValueType.Value && h == level - 1;
            AxisNode anc = it.Node.Ancestor(h + 1);
            if (prev != null && prev.Kind != PivotGridValueType.GrandTotal && prev.Node.Level > h && prev.Node.Ancestor(h + 1) == anc)
            {
                bool prevTotal = prev.Kind != PivotGridValueType.Value && h == prev.Node.Level - 1;
                if (total == prevTotal && (!total || prev.Node == it.Node && prev.Total == it.Total)) return "";
            }
            PivotGridFieldBase f = it.Fields[h];
            if (!total) return ValueText(f, anc);
            string text = string.IsNullOrEmpty(f.TotalValueFormat.FormatString) || anc.Value == null ? ValueText(f, anc) : Format(anc.Value, f.TotalValueFormat.FormatString);
            // The " Total" suffix is fixed English text in this stub; DevExpress builds the total
            // header from a localizable format string in PivotGridLocalizer.
            return it.Kind == PivotGridValueType.CustomTotal ? text + " " + it.Total : text + " Total";
        }

        /// <summary>An item's full label, all its levels joined (for copies, exports and charts).</summary>
        public string Label(AxisItem it)
        {
            List<string> parts = new List<string>();
            if (it.Kind == PivotGridValueType.GrandTotal) parts.Add(GrandTotalText(it));
            else
            {
                for (int h = 0; h < it.Node.Level; h++) parts.Add(AxisHeader(it, null, h));
            }
            if (it.DataField != null && DataFields.Count > 1) parts.Add(it.DataField.Caption);
            return string.Join(" | ", parts);
        }

        public string ColumnHeader(int h, int c, bool merged)
        {
            AxisItem it = Cols[c];
            if (h >= ColFields.Count) return it.DataField == null ? "" : it.DataField.Caption;
            return AxisHeader(it, merged && c > 0 ? Cols[c - 1] : null, h);
        }

        public string RowHeader(int r, int w, bool merged)
        {
            AxisItem it = Rows[r];
            if (!tree) return w < Math.Max(1, RowFields.Count) ? AxisHeader(it, merged && r > 0 ? Rows[r - 1] : null, w) : "";
            if (it.Kind == PivotGridValueType.GrandTotal) return GrandTotalText(it);
            int level = it.Node.Level;
            string text = new string(' ', 2 * (level - 1)) + ValueText(it.Fields[level - 1], it.Node);
            return it.Kind == PivotGridValueType.CustomTotal ? text + " " + it.Total : text;
        }

        /// <summary>Row field captions above the row headers.</summary>
        public string Corner(int h, int w)
        {
            if (h != HeaderRows - 1) return "";
            if (tree) return w == 0 ? string.Join(" / ", RowFields.Select(f => f.Caption)) : "";
            return w < RowFields.Count ? RowFields[w].Caption : "";
        }

        public PivotGridValueType CellKind(int r, int c)
        {
            PivotGridValueType a = Rows[r].Kind, b = Cols[c].Kind;
            if (a == PivotGridValueType.GrandTotal || b == PivotGridValueType.GrandTotal) return PivotGridValueType.GrandTotal;
            if (a == PivotGridValueType.CustomTotal || b == PivotGridValueType.CustomTotal) return PivotGridValueType.CustomTotal;
            return a == PivotGridValueType.Total || b == PivotGridValueType.Total ? PivotGridValueType.Total : PivotGridValueType.Value;
        }

        string CellFormat(int r, int c)
        {
            PivotGridFieldBase d = Cols[c].DataField;
            PivotGridValueType kind = CellKind(r, c);
            string format = kind == PivotGridValueType.GrandTotal ? d.GrandTotalCellFormat.FormatString
                : kind != PivotGridValueType.Value ? d.TotalCellFormat.FormatString : null;
            if (string.IsNullOrEmpty(format)) format = d.CellFormat.FormatString;
            if (string.IsNullOrEmpty(format) && d.SummaryDisplayType != PivotSummaryDisplayType.Default && d.SummaryDisplayType != PivotSummaryDisplayType.AbsoluteVariation) format = "P2";
            return format;
        }

        public string CellText(int r, int c)
        {
            PivotGridFieldBase d = Cols[c].DataField;
            if (d == null) return "";
            return Values[r, c] == null ? d.EmptyCellText ?? "" : Format(Values[r, c], CellFormat(r, c));
        }

        /// <summary>The cell for an export: its value, or its text when a format or a percentage shows it.</summary>
        public object ExportValue(int r, int c)
        {
            return Cols[c].DataField == null || Values[r, c] == null || string.IsNullOrEmpty(CellFormat(r, c)) ? Values[r, c] : CellText(r, c);
        }

        /// <summary>The text of a shown cell: header rows and columns first, then the data cells.</summary>
        public string Text(int row, int col)
        {
            if (row < HeaderRows) return col < HeaderCols ? Corner(row, col) : ColumnHeader(row, col - HeaderCols, true);
            return col < HeaderCols ? RowHeader(row - HeaderRows, col, true) : CellText(row - HeaderRows, col - HeaderCols);
        }

        public string AreasText()
        {
            List<string> parts = new List<string>();
            foreach (PivotArea a in new[] { PivotArea.FilterArea, PivotArea.DataArea, PivotArea.ColumnArea, PivotArea.RowArea })
            {
                List<PivotGridFieldBase> fields = grid.AreaFields(a);
                if (fields.Count > 0) parts.Add(a.ToString().Replace("Area", "") + ": " + string.Join(", ", fields.Select(f => f.Caption)));
            }
            return string.Join("    ", parts);
        }

        #endregion
    }
}
