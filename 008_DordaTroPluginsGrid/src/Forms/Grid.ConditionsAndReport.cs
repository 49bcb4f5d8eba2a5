/*
 * Decides whether a conditional format rule matches a grid cell and copies a matching rule's font
 * and colors onto an Excel export cell. It also handles the commands for the dataset export dialog
 * and the report, and disposes the control. Expression rules are run by a prepared evaluator
 * looked up per rule. All other rules compare the cell value against one or two rule values. A
 * failure while matching counts as no match.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DordaTro.Plugins.Base;
using DordaTro.SqlScript;
using Yogesh.ExcelXml;
using Font = System.Drawing.Font;

namespace DordaTro.Plugins.Grid.Forms
{
    public partial class Grid : DevExpress.XtraEditors.XtraUserControl
    {
        private bool MatchesFormatCondition(Dictionary<PythiaFormatCondition, ExpressionEvaluator> evaluators,
            PythiaFormatCondition e, FormatRow o, object x)
        {
            if (e.Condition == PythiaFormatCondition.PythiaFormatConditionEnum.None)
                return false;

            if (e.Condition == PythiaFormatCondition.PythiaFormatConditionEnum.Expression)
            {
                ExpressionEvaluator filter;
                // A rule with no evaluator in the map, or a null one, never matches.
                if (!evaluators.TryGetValue(e, out filter) || filter == null)
                    return false;

                try
                {
                    var result = filter.Evaluate(o);
                    // A null or DBNull result counts as false. A result that Convert.ToBoolean
                    // cannot handle throws and is swallowed below, so it also counts as false.
                    if (result == null || result == DBNull.Value)
                        return false;

                    return Convert.ToBoolean(result);
                }
                catch (Exception)
                {
                }

                return false;
            }

            // DBNull is turned into null so Comparer.Default ranks a missing value below any other
            // value, and two missing values count as equal.
            if (x == DBNull.Value)
                x = null;

            var value1 = e.Value1;
            var value2 = e.Value2;
            try
            {
                if (x != null)
                {
                    Type propType = x.GetType();
                    // Converts the rule value to the cell's runtime type so like types are
                    // compared. For example, cell 5 (int) and rule value "5" become 5 and 5, so
                    // Equal matches. A failed conversion, or a compare of mismatched types, throws
                    // and yields false.
                    if (value1 != null && !propType.Equals(value1.GetType()))
                        value1 = Convert.ChangeType(value1, propType);
                }

                var comparisonResult = Comparer.Default.Compare(x, value1);
                switch (e.Condition)
                {
                    case PythiaFormatCondition.PythiaFormatConditionEnum.Equal:
                        return (comparisonResult == 0);
                    case PythiaFormatCondition.PythiaFormatConditionEnum.NotEqual:
                        return (comparisonResult != 0);
                    case PythiaFormatCondition.PythiaFormatConditionEnum.Less:
                        return (comparisonResult < 0);
                    case PythiaFormatCondition.PythiaFormatConditionEnum.Greater:
                        return (comparisonResult > 0);
                    case PythiaFormatCondition.PythiaFormatConditionEnum.GreaterOrEqual:
                        return (comparisonResult >= 0);
                    case PythiaFormatCondition.PythiaFormatConditionEnum.LessOrEqual:
                        return (comparisonResult <= 0);
                    // Both bounds are exclusive. With Value1 = 10 and Value2 = 20, a cell value of
                    // 15 is Between, while 10 or 20 is NotBetween.
                    case PythiaFormatCondition.PythiaFormatConditionEnum.Between:
                    case PythiaFormatCondition.PythiaFormatConditionEnum.NotBetween:
                        {
                            if (x != null)
                                value2 = Convert.ChangeType(value2, x.GetType());
                            var comparisonResult2 = Comparer.Default.Compare(x, value2);

                            if (e.Condition == PythiaFormatCondition.PythiaFormatConditionEnum.Between)
                                return (comparisonResult > 0) && (comparisonResult2 < 0);

                            return (comparisonResult <= 0) || (comparisonResult2 >= 0);
                        }
                }
            }
            catch
            {
                return false;
            }

            // Any condition value not handled by the switch counts as no match.
            return false;
        }

        private static void ApplyConditionStyle(PythiaFormatCondition e, Cell o)
        {
            if (e.Font != null)
            {
                o.Font.Name = e.Font.Name;
                // Convert.ToInt32 rounds the font size to the nearest whole number, with halves
                // going to even: 10.5 gives 10 and 11.5 gives 12.
                o.Font.Size = Convert.ToInt32(e.Font.Size);
                o.Font.Bold = e.Font.Bold;
                o.Font.Italic = e.Font.Italic;
                o.Font.Underline = e.Font.Underline;
                o.Font.Strikeout = e.Font.Strikeout;
            }
            // Color.Empty means the rule sets no color, so the cell keeps its current one.
            if (e.ForeColor != Color.Empty)
                o.Font.Color = e.ForeColor;
            if (e.BackColor != Color.Empty)
                o.Interior.Color = e.BackColor;
        }

        private void OnExportDataSetClick(object sender, ItemClickEventArgs e)
        {
            // Runs before the dialog is filled from DataSource, so whatever it updates is in place
            // first.
            UpdateTableProperties();

            using (var form = new ExportDataSetForm())
            {
                form.Update(DataSource);
                form.ShowDialog(this);
            }
        }

        private void OnShowReportClick(object sender, ItemClickEventArgs e)
        {
            ShowReport();
        }

        public void ShowReport()
        {
            // Refreshed first, so ListTableProperties reflects the current state when the report
            // is built.
            UpdateTableProperties();
            ReportUtils.ShowReport(this, gridViewMain, ListTableProperties(), ProjectFile);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                // DataSource is reset only when a grid exists, and before the container's
                // components are disposed.
                if (DataGrid != null)
                    DataSource = null;
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
