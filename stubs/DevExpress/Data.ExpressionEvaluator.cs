// Stand-in for DevExpress.Data (DevExpress WinForms suite): column summary and unbound kinds, and the
// criteria evaluator. The evaluator turns a criteria text ([A] * [B], [Amount] > 100,
// Between([X], 1, 5), Iif(...), ==, !=, &&, ||) into a DataColumn expression and evaluates it on a
// one-row table holding the row's property values.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;

namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.Data.Filtering.Helpers
{
    public partial class ExpressionEvaluator
    {
        readonly PropertyDescriptorCollection properties;
        readonly DataTable table = new DataTable("Evaluator");
        readonly DataColumn result;

        public ExpressionEvaluator(PropertyDescriptorCollection properties, string criteria)
        {
            this.properties = properties;
            foreach (PropertyDescriptor p in properties)
            {
                Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                if (!table.Columns.Contains(p.Name)) table.Columns.Add(p.Name, t);
            }
            result = table.Columns.Add("\u0001result", typeof(object), ToDataColumnExpression(criteria));
        }

        /// <summary>The criteria's value for one row (an object the property descriptors read).</summary>
        public object Evaluate(object row)
        {
            table.Rows.Clear();
            DataRow r = table.NewRow();
            foreach (PropertyDescriptor p in properties)
            {
                object v = p.GetValue(row);
                r[p.Name] = v ?? DBNull.Value;
            }
            table.Rows.Add(r);
            object value = r[result];
            return value == DBNull.Value ? null : value;
        }

        /// <summary>Rewrites the criteria operators and functions that DataColumn expressions spell
        /// differently; string literals stay as they are.</summary>
        internal static string ToDataColumnExpression(string criteria)
        {
            if (string.IsNullOrWhiteSpace(criteria)) return "NULL";
            StringBuilder sb = new StringBuilder();
            string[] parts = Regex.Split(criteria, "('(?:[^']|'')*')");
            foreach (string part in parts)
            {
                if (part.StartsWith("'")) { sb.Append(part); continue; }
                string s = part.Replace("==", "=").Replace("!=", "<>").Replace("&&", " AND ").Replace("||", " OR ");
                s = Regex.Replace(s, @"!(?!=)", " NOT ");
                s = Regex.Replace(s, @"\bIsNull\s*\(", "ISNULL(", RegexOptions.IgnoreCase);
                sb.Append(s);
            }
            return RewriteFunctions(sb.ToString());
        }

        /// <summary>Between(a, b, c) and IsNull(a) with one argument.</summary>
        static string RewriteFunctions(string s)
        {
            // Only Between and IsNull are rewritten, and other function names pass into the
            // DataColumn expression unchanged, so a criteria function is evaluated here only if
            // DataColumn expressions also know it; DevExpress parses and evaluates its own
            // criteria language instead.
            foreach (string name in new[] { "Between", "ISNULL" })
            {
                int start;
                while ((start = IndexOfCall(s, name)) >= 0)
                {
                    int open = s.IndexOf('(', start);
                    List<string> args = SplitArgs(s, open, out int close);
                    string repl;
                    if (name == "Between" && args.Count == 3)
                        repl = "((" + args[0] + ") >= (" + args[1] + ") AND (" + args[0] + ") <= (" + args[2] + "))";
                    else if (name == "ISNULL" && args.Count == 1)
                        repl = "((" + args[0] + ") IS NULL)";
                    else if (name == "ISNULL")
                        repl = "\u0002(" + string.Join(",", args) + ")";
                    else break;
                    s = s.Substring(0, start) + repl + s.Substring(close + 1);
                }
            }
            return s.Replace("\u0002", "ISNULL");
        }

        static int IndexOfCall(string s, string name)
        {
            Match m = Regex.Match(s, @"(?<![\w\[])" + name + @"\s*\(", RegexOptions.IgnoreCase);
            return m.Success ? m.Index : -1;
        }

        static List<string> SplitArgs(string s, int open, out int close)
        {
            List<string> args = new List<string>();
            int depth = 0, from = open + 1; bool quoted = false;
            for (int i = open; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\'') quoted = !quoted;
                if (quoted) continue;
                if (c == '(' || c == '[') depth++;
                else if (c == ')' || c == ']')
                {
                    depth--;
                    if (depth == 0) { args.Add(s.Substring(from, i - from).Trim()); close = i; return args; }
                }
                else if (c == ',' && depth == 1) { args.Add(s.Substring(from, i - from).Trim()); from = i + 1; }
            }
            close = s.Length - 1;
            return args;
        }
    }
}
