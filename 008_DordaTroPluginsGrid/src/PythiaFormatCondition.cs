/*
 * Defines one stored formatting rule of a grid table on top of the grid's StyleFormatCondition,
 * adding a name, a column given by field name, and colours that switch their use flags on and off.
 * Rules come from script text through Parse and FromScript, and are written back with ToScript.
 * ToScript always writes an expression filter plus the painted column, so a rule read back keeps
 * its column and styles but becomes an Expression rule. Setup must run against a view before
 * painting, because it resolves the field name to a column object. GetConditionAsSimpleString
 * turns the rule into a criteria string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

using DordaTro.Common;
using DordaTro.DataStorage;
using DordaTro.SqlScript.Parsers.PythiaScript;

namespace DordaTro.Plugins.Grid
{
    /// <summary>
    /// One stored formatting rule of a grid table. It tests the values of FormatColumnName (or,
    /// for an Expression rule, the whole row) and paints the matching cells; a rule without a
    /// column paints the whole row. Name is the key it is saved under.
    /// </summary>
    [XmlStorageType(RootNodeName = "Grid", ListNodeName = "FormatConditions", ItemNodeName = "FormatCondition")]
    public class PythiaFormatCondition : StyleFormatCondition
    {
        /// <summary>
        /// Each member is converted by name, to FormatConditionEnum in the Condition setter and
        /// from ConditionOperator in FromScript, so a renamed or added member needs a same-named
        /// member in those types too.
        /// </summary>
        public enum PythiaFormatConditionEnum
        {
            None,
            Equal,
            NotEqual,
            Between,
            NotBetween,
            Less,
            Greater,
            GreaterOrEqual,
            LessOrEqual,
            Expression,
        }

        private PythiaFormatConditionEnum _Condition;
        private string _FormatColumnName;

        [XmlStorageProperty(Key = true)]
        [Category("Condition")]
        public string Name { get; set; }

        [XmlStorageProperty]
        [Category("Condition")]
        public new PythiaFormatConditionEnum Condition
        {
            get { return _Condition; }
            set
            {
                _Condition = value;
                // Enum.Parse throws ArgumentException when the base enum has no member of the same
                // name.
                base.Condition = (FormatConditionEnum)Enum.Parse(typeof(FormatConditionEnum), value.ToString());
            }
        }

        [XmlStorageProperty]
        [Category("Condition")]
        [Description("Column whose values are tested and painted; empty paints the whole row.")]
        public string FormatColumnName
        {
            get { return _FormatColumnName; }
            set
            {
                _FormatColumnName = value;
                // Until Setup resolves the column, an empty name makes the rule paint the whole
                // row.
                ApplyToRow = string.IsNullOrEmpty(value);
            }
        }

        /// <summary>
        /// These redeclare the base properties only to add the storage and category attributes; the
        /// values still live in the base rule.
        /// </summary>
        [XmlStorageProperty]
        [Category("Condition")]
        public new object Value1
        {
            get { return base.Value1; }
            set { base.Value1 = value; }
        }

        [XmlStorageProperty]
        [Category("Condition")]
        public new object Value2
        {
            get { return base.Value2; }
            set { base.Value2 = value; }
        }

        [XmlStorageProperty]
        [Category("Condition")]
        public new string Expression
        {
            get { return base.Expression; }
            set { base.Expression = value; }
        }

        [XmlStorageProperty]
        [Category("Appearance")]
        public Color BackColor
        {
            get { return Appearance.BackColor; }
            set
            {
                // Color.Empty switches off the use flag, so an unset colour lets the cell keep its
                // normal appearance instead of painting it empty.
                Appearance.BackColor = value;
                Appearance.Options.UseBackColor = value != Color.Empty;
            }
        }

        [XmlStorageProperty]
        [Category("Appearance")]
        public Color ForeColor
        {
            get { return Appearance.ForeColor; }
            set
            {
                Appearance.ForeColor = value;
                Appearance.Options.UseForeColor = value != Color.Empty;
            }
        }

        [XmlStorageProperty]
        [Category("Appearance")]
        public Color BorderColor
        {
            get { return Appearance.BorderColor; }
            set
            {
                Appearance.BorderColor = value;
                Appearance.Options.UseBorderColor = value != Color.Empty;
            }
        }

        [Category("Appearance")]
        public Font Font
        {
            // When the font is not in use, null is returned, so FontString is null and ToScript
            // writes no font property.
            get { return Appearance.Options.UseFont ? Appearance.Font : null; }
            set
            {
                Appearance.Font = value;
                Appearance.Options.UseFont = value != null;
            }
        }

        [XmlStorageProperty]
        [Browsable(false)]
        public string FontString
        {
            // The font is stored as text, because the Font property itself has no storage
            // attribute; a blank string clears it.
            get { return Font == null ? null : Utils.FontToString(Font); }
            set { Font = string.IsNullOrWhiteSpace(value) ? null : Utils.StringToFont(value); }
        }

        [Browsable(false)]
        public DevExpress.Utils.TextOptions TextOptions
        {
            get { return Appearance.TextOptions; }
        }

        /// <summary>
        /// Binds the rule to its column in the view before the view paints with it.
        /// </summary>
        public void Setup(GridView view)
        {
            // A field name that the view does not have resolves to no column, so such a rule also
            // paints whole rows.
            Column = string.IsNullOrEmpty(_FormatColumnName) ? null : view.Columns.ColumnByFieldName(_FormatColumnName);
            ApplyToRow = Column == null;
        }

        private static string ValueToString(object value)
        {
            // Null and DBNull give null, which makes GetConditionAsSimpleString return null.
            if (value == null || value == DBNull.Value)
                return null;
            // Dates are written as #yyyy-MM-dd HH:mm:ss# in the invariant culture, so the text
            // does not depend on the user's locale.
            if (value is DateTime)
                return string.Format(CultureInfo.InvariantCulture, "#{0:yyyy-MM-dd HH:mm:ss}#", value);
            if (value is bool)
                return (bool)value ? "True" : "False";
            double number;
            // Strings that do not parse as invariant numbers are quoted, with single quotes
            // doubled: O'Neil becomes 'O''Neil'. A numeric string such as "100" stays bare as 100.
            if (value is string && !double.TryParse((string)value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return "'" + ((string)value).Replace("'", "''") + "'";
            // Other values use the invariant culture, so 1.5 is written "1.5" even under a
            // comma-decimal culture.
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The rule as a report criteria string, for example "[Amount] > 100" or
        /// "[Amount] Between(1, 10)"; null when it has none (no condition, column or value).
        /// </summary>
        public string GetConditionAsSimpleString()
        {
            // Expression rules return their own text through Utils.NullString, with no column or
            // value checks.
            if (_Condition == PythiaFormatConditionEnum.Expression)
                return Utils.NullString(Expression);
            string v1 = ValueToString(Value1);
            // A rule with no condition, no column or no first value cannot be written as a
            // criterion.
            if (_Condition == PythiaFormatConditionEnum.None || string.IsNullOrEmpty(_FormatColumnName) || v1 == null)
                return null;
            string column = "[" + _FormatColumnName + "]";
            // Single-value operators return here: Greater on Amount with Value1 100 gives
            // "[Amount] > 100".
            switch (_Condition)
            {
                case PythiaFormatConditionEnum.Equal: return column + " = " + v1;
                case PythiaFormatConditionEnum.NotEqual: return column + " <> " + v1;
                case PythiaFormatConditionEnum.Less: return column + " < " + v1;
                case PythiaFormatConditionEnum.Greater: return column + " > " + v1;
                case PythiaFormatConditionEnum.GreaterOrEqual: return column + " >= " + v1;
                case PythiaFormatConditionEnum.LessOrEqual: return column + " <= " + v1;
            }
            // Only Between and NotBetween get past the switch, and they need the second value as
            // well.
            string v2 = ValueToString(Value2);
            if (v2 == null)
                return null;
            // Value1 1 and Value2 10 give "[Amount] Between(1, 10)"; NotBetween prefixes it with
            // "Not ".
            string between = string.Format("{0} Between({1}, {2})", column, v1, v2);
            return _Condition == PythiaFormatConditionEnum.Between ? between : "Not " + between;
        }

        /// <summary>
        /// Builds a rule from its script text, as ALTER TABLE ... ADD FORMAT CONDITION stores it in
        /// the table ("format condition Big for Amount > "100" with backcolor='Red'"); null when
        /// the text does not parse or uses an operator the grid has no rule for.
        /// </summary>
        public static PythiaFormatCondition Parse(string script)
        {
            // The fragment is prefixed so the grammar reads it as an ALTER TABLE ... ADD command,
            // and only the format condition added by the first command is used.
            var parser = new Parser(new Scanner());
            var tree = parser.Parse("ALTER TABLE T ADD " + script);
            // Any parse error gives null, and each cast below also yields null instead of throwing
            // when the tree has another shape.
            if (tree.Errors.Count > 0)
                return null;
            var commands = tree.Eval(new object[0]) as System.Collections.IList;
            AlterTableCommand command = commands != null && commands.Count > 0 ? commands[0] as AlterTableCommand : null;
            AlterTableAdd add = command != null ? command.Object as AlterTableAdd : null;
            FormatCondition source = add != null ? add.Object as FormatCondition : null;
            return source == null ? null : FromScript(source);
        }

        public static PythiaFormatCondition FromScript(FormatCondition source)
        {
            PythiaFormatCondition condition = new PythiaFormatCondition();
            condition.Name = source.Name;
            FormatFilter filter = source.Filter;
            switch (filter.Operator)
            {
                // For an Expression filter the filter's value is the expression text, and the
                // column can only come from a "column" property.
                case ConditionOperator.Expression:
                    condition.Condition = PythiaFormatConditionEnum.Expression;
                    condition.Expression = filter.Value;
                    break;
                case ConditionOperator.Equal:
                case ConditionOperator.NotEqual:
                case ConditionOperator.Less:
                case ConditionOperator.Greater:
                case ConditionOperator.LessOrEqual:
                case ConditionOperator.GreaterOrEqual:
                case ConditionOperator.Between:
                case ConditionOperator.NotBetween:
                    // The operator is mapped by name, so the Pythia enum must have a member with
                    // each listed operator's name.
                    condition.Condition = (PythiaFormatConditionEnum)Enum.Parse(typeof(PythiaFormatConditionEnum), filter.Operator.ToString());
                    condition.FormatColumnName = filter.Name;
                    condition.Value1 = filter.Value;
                    condition.Value2 = filter.Value2;
                    break;
                // Any other operator gives null, as Parse promises.
                default:
                    return null;
            }
            ColorConverter colors = new ColorConverter();
            foreach (Property property in source.Properties)
            {
                // Property names match in any case. Colours go through the invariant
                // ColorConverter, so 'Red' becomes Color.Red, and unknown properties are ignored.
                switch (Utils.NonNullString(property.Name).ToLowerInvariant())
                {
                    case "backcolor": condition.BackColor = (Color)colors.ConvertFromInvariantString(property.Value); break;
                    case "forecolor": condition.ForeColor = (Color)colors.ConvertFromInvariantString(property.Value); break;
                    case "bordercolor": condition.BorderColor = (Color)colors.ConvertFromInvariantString(property.Value); break;
                    case "font": condition.FontString = property.Value; break;
                    // A "column" property overrides the filter's column name. This is how the
                    // column of an Expression rule written by ToScript comes back.
                    case "column": condition.FormatColumnName = property.Value; break;
                }
            }
            return condition;
        }

        /// <summary>
        /// The rule as script text, the form Parse reads; null for a rule with no condition.
        /// </summary>
        public string ToScript()
        {
            // Written as an expression filter with the painted column as a property, the form the
            // script grammar reads back.
            string expression = GetConditionAsSimpleString();
            if (expression == null)
                return null;
            // Even a Greater rule is written as an expression: Greater on Amount 100 becomes
            // expression "[Amount] > 100" with column=Amount, and reads back as an Expression rule
            // on Amount.
            FormatCondition script = new FormatCondition(Name, new FormatFilter(null, ConditionOperator.Expression, expression, null));
            ColorConverter colors = new ColorConverter();
            // Only colours that are set are written, so an unset colour stays unset after reading
            // the script back.
            if (BackColor != Color.Empty) script.Properties.Add(new Property("backcolor", colors.ConvertToInvariantString(BackColor)));
            if (ForeColor != Color.Empty) script.Properties.Add(new Property("forecolor", colors.ConvertToInvariantString(ForeColor)));
            if (BorderColor != Color.Empty) script.Properties.Add(new Property("bordercolor", colors.ConvertToInvariantString(BorderColor)));
            if (Font != null) script.Properties.Add(new Property("font", FontString));
            if (!string.IsNullOrEmpty(_FormatColumnName))
                script.Properties.Add(new Property("column", _FormatColumnName));
            return script.ToString();
        }

        public override string ToString()
        {
            // The rule's name is what the rule editor's list box shows for each item.
            return Name;
        }
    }
}
