// Stand-in for DevExpress.XtraGrid (DevExpress WinForms suite): a grid view's format condition. It
// compares a cell value with Value1/Value2 (or evaluates Expression on the row) and its appearance
// paints the matching cell, or the whole row with ApplyToRow.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid
{
    public partial class StyleFormatCondition
    {
        public StyleFormatCondition() { }
        public AppearanceObjectEx Appearance { get; } = new AppearanceObjectEx();
        public FormatConditionEnum Condition { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public string Expression { get; set; }
        public GridColumn Column { get; set; }
        public bool ApplyToRow { get; set; }

        ExpressionEvaluator evaluator; string evaluatorText; PropertyDescriptorCollection evaluatorProps;

        /// <summary>Whether the condition holds for the cell value (or, for Expression, the row).
        /// Numbers and texts compare after converting the condition's values to the cell's type;
        /// Between excludes its bounds and NotBetween includes them.</summary>
        public virtual bool CheckValue(GridColumn column, object value, object row)
        {
            if (Condition == FormatConditionEnum.None) return false;
            if (Condition == FormatConditionEnum.Expression)
            {
                if (string.IsNullOrEmpty(Expression) || row == null) return false;
                try
                {
                    PropertyDescriptorCollection props = TypeDescriptor.GetProperties(row);
                    if (evaluator == null || evaluatorText != Expression || !SameProperties(props))
                    {
                        evaluator = new ExpressionEvaluator(props, Expression);
                        evaluatorText = Expression; evaluatorProps = props;
                    }
                    object r = evaluator.Evaluate(row);
                    return r != null && Convert.ToBoolean(r);
                }
                catch (Exception) { return false; }
            }
            if (value == DBNull.Value) value = null;
            try
            {
                int c1 = Compare(value, Value1);
                switch (Condition)
                {
                    case FormatConditionEnum.Equal: return c1 == 0;
                    case FormatConditionEnum.NotEqual: return c1 != 0;
                    case FormatConditionEnum.Less: return c1 < 0;
                    case FormatConditionEnum.Greater: return c1 > 0;
                    case FormatConditionEnum.GreaterOrEqual: return c1 >= 0;
                    case FormatConditionEnum.LessOrEqual: return c1 <= 0;
                    case FormatConditionEnum.Between: return c1 > 0 && Compare(value, Value2) < 0;
                    case FormatConditionEnum.NotBetween: return c1 <= 0 || Compare(value, Value2) >= 0;
                }
            }
            catch (Exception) { }
            return false;
        }

        bool SameProperties(PropertyDescriptorCollection props)
        {
            if (evaluatorProps == null || evaluatorProps.Count != props.Count) return false;
            for (int i = 0; i < props.Count; i++) if (evaluatorProps[i].Name != props[i].Name) return false;
            return true;
        }

        static int Compare(object value, object other)
        {
            if (other == DBNull.Value) other = null;
            if (value != null && other != null && value.GetType() != other.GetType())
                other = Convert.ChangeType(other, value.GetType());
            return Comparer.Default.Compare(value, other);
        }
    }

    public partial class StyleFormatConditionCollection : Collection<StyleFormatCondition>
    {
        public void AddRange(StyleFormatCondition[] conditions) { foreach (StyleFormatCondition c in conditions) Add(c); }
    }
}
