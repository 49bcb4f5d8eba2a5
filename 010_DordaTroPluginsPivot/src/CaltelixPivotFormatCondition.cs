/*
 * Extends a DevExpress pivot grid style format condition with string tests (contains, starts/ends
 * with, regular expression match) and with persistence through the DordaTro XML storage
 * attributes. The Condition setter maps its own enum onto the base enum, and sets the string-only
 * tests to the base None. CheckValue sends string cell values on the condition's column to its own
 * string comparisons and every other value to BaseCheckValue, which converts the comparison values
 * to the cell value's type first. A cached Regex is rebuilt whenever Condition, CaseSensitive or
 * Value1 changes. Field and PivotFieldName keep each other in step, and ToString renders a text
 * form such as "field op value with options".
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using DordaTro.DataStorage;
using DevExpress.XtraGrid;
using DevExpress.XtraPivotGrid;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Serializing;
using DevExpress.Utils.Editors;
using DevExpress.XtraEditors;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors.Repository;
using System.Drawing.Design;

namespace DordaTro.Plugins.Pivot
{
	/// <summary>
	/// XML storage writes each condition as a FormatCondition node inside a FormatConditions list
	/// under a PivotGrid root.
	/// </summary>
	[XmlStorageType(RootNodeName = "PivotGrid", ListNodeName = "FormatConditions", ItemNodeName = "FormatCondition")]
	public class CaltelixPivotFormatCondition : PivotGridStyleFormatCondition
	{
		string _Name;
		int _Index;

		/// <summary>
		/// Marked as the storage key, so Name is what identifies this condition among the stored
		/// items.
		/// </summary>
		[XmlStorageProperty(Key = true)]
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		[XmlStorageProperty]
		public int Index
		{
			get { return _Index; }
			set { _Index = value; }
		}

		/// <summary>
		/// Hides the base Appearance only to change its designer and serialization attributes; it
		/// returns the same base object.
		/// </summary>
		[XtraSerializableProperty]
		[Category("Appearance")]
		[Browsable(false)]
		[Description("Appearance settings used to paint the elements (e.g. cells in the XtraGrid) which match the specified format condition.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new AppearanceObjectEx Appearance
		{
			get { return base.Appearance; }
		}

		#region CaltelixFormatCondition

		#region Condition/Match/RegEx
		/// <summary>
		/// Covers the base grid comparisons plus string-only tests that the base enum cannot
		/// express.
		/// </summary>
		public enum CaltelixPivotFormatConditionEnum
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
			Contains,
			NotContains,
			StartsWith,
			NotStartsWith,
			EndsWith,
			NotEndsWith,
			Match,
			NotMatch,
		}

		private CaltelixPivotFormatConditionEnum _Condition;
		[XmlStorageProperty]
		[XtraSerializableProperty]
		[Category("Condition")]
		public CaltelixPivotFormatConditionEnum Condition
		{
			get { return _Condition; }
			// The string-only members (Contains, StartsWith, EndsWith, Match and their negations)
			// set the base condition to None, so BaseCheckValue rejects them and only the string
			// branch of CheckValue can match them.
			set
			{
				_Condition = value;
				// Clears the cached regex before the switch so that switching away from
				// Match/NotMatch drops it; only those two cases rebuild it, and UpdateRegEx reads
				// the new Condition set above.
				_RegExp = null;
				switch (_Condition)
				{
					case CaltelixPivotFormatConditionEnum.None:
						base.Condition = FormatConditionEnum.None; break;

					case CaltelixPivotFormatConditionEnum.Equal:
						base.Condition = FormatConditionEnum.Equal; break;

					case CaltelixPivotFormatConditionEnum.Match:
						base.Condition = FormatConditionEnum.None;
						UpdateRegEx();
						break;

					case CaltelixPivotFormatConditionEnum.NotMatch:
						base.Condition = FormatConditionEnum.None;
						UpdateRegEx();
						break;

					case CaltelixPivotFormatConditionEnum.NotStartsWith:
						base.Condition = FormatConditionEnum.None;
						break;

					case CaltelixPivotFormatConditionEnum.EndsWith:
						base.Condition = FormatConditionEnum.None;
						break;

					case CaltelixPivotFormatConditionEnum.NotEndsWith:
						base.Condition = FormatConditionEnum.None;
						break;

					case CaltelixPivotFormatConditionEnum.NotEqual:
						base.Condition = FormatConditionEnum.NotEqual;
						break;

					case CaltelixPivotFormatConditionEnum.Between:
						base.Condition = FormatConditionEnum.Between;
						break;

					case CaltelixPivotFormatConditionEnum.NotBetween:
						base.Condition = FormatConditionEnum.NotBetween;
						break;

					case CaltelixPivotFormatConditionEnum.Less:
						base.Condition = FormatConditionEnum.Less;
						break;

					case CaltelixPivotFormatConditionEnum.Greater:
						base.Condition = FormatConditionEnum.Greater;
						break;

					case CaltelixPivotFormatConditionEnum.GreaterOrEqual:
						base.Condition = FormatConditionEnum.GreaterOrEqual;
						break;

					case CaltelixPivotFormatConditionEnum.LessOrEqual:
						base.Condition = FormatConditionEnum.LessOrEqual;
						break;

					case CaltelixPivotFormatConditionEnum.Contains:
						base.Condition = FormatConditionEnum.None;
						break;

					case CaltelixPivotFormatConditionEnum.NotContains:
						base.Condition = FormatConditionEnum.None;
						break;

					case CaltelixPivotFormatConditionEnum.StartsWith:
						base.Condition = FormatConditionEnum.None;
						break;
				}
			}
		}

		bool _CaseSensitive;
		[XmlStorageProperty]
		[XtraSerializableProperty]
		[Category("Condition")]
		public bool CaseSensitive
		{
			get { return _CaseSensitive; }
			// The regex options depend on this flag, so the cached expression is rebuilt on every
			// change.
			set
			{
				_CaseSensitive = value;
				UpdateRegEx();
			}
		}

		/// <summary>
		/// Compiled pattern from Value1, used by CheckValue; it is null unless Condition is Match
		/// or NotMatch and Value1 is a string that compiled.
		/// </summary>
		Regex _RegExp;

		#endregion

		/// <summary>
		/// Rebuilds _RegExp from Value1 for Match/NotMatch only; every other condition leaves it
		/// null.
		/// </summary>
		private void UpdateRegEx()
		{
			var c = Condition;
			_RegExp = null;
			switch (c)
			{
				case CaltelixPivotFormatConditionEnum.Match:
				case CaltelixPivotFormatConditionEnum.NotMatch:
					break;

				default:
					return;
			}

			// A non-string Value1, such as a number, leaves no regex, so Match and NotMatch then
			// never report a hit.
			if (Value1 == null || !(Value1 is string))
				return;

			try
			{
				// IgnorePatternWhitespace is always added, so unescaped spaces in the pattern are
				// ignored: the pattern "a b" matches "ab", not "a b".
				var options = CaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase;
				_RegExp = new Regex((string)Value1, options | RegexOptions.IgnorePatternWhitespace);
			}
			catch (Exception) { Value1 = null; }       //	ignore invalid expression
		}

		/// <summary>
		/// Requires a condition other than None and a column to test against; CheckValue and
		/// BaseCheckValue both depend on it.
		/// </summary>
		public override bool IsValid
		{
			get
			{
				return (int)Condition != (int)CaltelixPivotFormatConditionEnum.None && Column != null;
			}
		}

		/// <summary>
		/// Evaluates the base comparisons for values that are not strings on this column; it
		/// returns false on any conversion or comparison exception.
		/// </summary>
		bool BaseCheckValue(object column, object val, object row)
		{
			if (!IsValid)
				return false;
			// A cell from another column never matches this condition.
			if (Column != null && column != Column)
				return false;
			var c = base.Condition;
			if (c == FormatConditionEnum.Expression)
				return false;
			val = CheckNullValue(val);

			object value1 = Value1;
			object value2 = Value2;

			// A null cell against a null Value1 is treated as no match rather than as equal.
			if (val == null && value1 == null)
				return false;

			try
			{
				bool ret;
				// Value1 is converted to the cell value's type before comparing, e.g. cell int 5
				// with Value1 "3" becomes 3 and Greater yields true; a value that cannot be
				// converted throws and ends in false.
				if (val != null)
				{
					var type = val.GetType();
					if (value1 != null && !type.Equals(value1.GetType()))
						value1 = Convert.ChangeType(value1, type);
				}
				int compareResult1 = Collection.CompareValues(val, value1);
				switch (c)
				{
					case FormatConditionEnum.Greater:
						ret = compareResult1 > 0;
						break;

					case FormatConditionEnum.GreaterOrEqual:
						ret = compareResult1 >= 0;
						break;

					case FormatConditionEnum.LessOrEqual:
						ret = compareResult1 <= 0;
						break;

					// Bounds are exclusive here: with Value1 1 and Value2 10, cell 5 is Between,
					// but cells 1 and 10 are not, and both count as NotBetween.
					case FormatConditionEnum.Between:
					case FormatConditionEnum.NotBetween:
						if (val != null && value2 != null)
						{
							// Value2 is converted to the cell type just like Value1, then compared
							// with Comparer.Default.
							value2 = Convert.ChangeType(value2, val.GetType());
						}
						int compareResult2 = Comparer.Default.Compare(val, value2);
						if (c == FormatConditionEnum.NotBetween)
							ret = compareResult1 <= 0 || compareResult2 >= 0;
						else
							ret = compareResult1 > 0 && compareResult2 < 0;
						break;

					case FormatConditionEnum.Equal:
						ret = compareResult1 == 0;
						break;

					case FormatConditionEnum.NotEqual:
						ret = compareResult1 != 0;
						break;

					case FormatConditionEnum.Less:
						ret = compareResult1 < 0;
						break;

					// Base None (used for all string-only conditions) and any unlisted base
					// condition land here and never match.
					default:
						return false;
				}

				return ret;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Entry point for per-cell evaluation: string values of this condition's column use the
		/// extended string tests, all other values go through BaseCheckValue.
		/// </summary>
		public override bool CheckValue(object column, object val, object row)
		{
			if (Column == null)
				return false;
			if (column != Column || !(val is string))
				return BaseCheckValue(column, val, row);

			var sval = (string)val;
			var sv1 = Value1 as string;
			// A string cell only matches if Value1 is also a string; a numeric Value1 against text
			// never matches.
			if (sv1 == null)
				return false;
			// String comparisons are culture-aware, either exact or ignoring case depending on
			// CaseSensitive.
			var scaseFlag = CaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
			switch (Condition)
			{
				case CaltelixPivotFormatConditionEnum.None:
					return false;

				case CaltelixPivotFormatConditionEnum.Equal:
					return string.Compare(sval, sv1, scaseFlag) == 0;

				case CaltelixPivotFormatConditionEnum.NotEqual:
					return string.Compare(sval, sv1, scaseFlag) != 0;

				// Unlike the base branch, string bounds are inclusive: "c" is between "c" and "f".
				case CaltelixPivotFormatConditionEnum.Between:
					var b2 = Value2 as string;
					return string.Compare(sval, sv1, scaseFlag) >= 0 && string.Compare(sval, b2, scaseFlag) <= 0;

				// True when the text sorts before Value1 or after Value2, e.g. "b" with bounds "c"
				// and "f".
				case CaltelixPivotFormatConditionEnum.NotBetween:
					var v2 = Value2 as string;
					if (string.Compare(sval, sv1, scaseFlag) >= 0)
						return string.Compare(sval, v2, scaseFlag) > 0;
					return true;

				case CaltelixPivotFormatConditionEnum.Less:
					return string.Compare(sval, sv1, scaseFlag) < 0;

				case CaltelixPivotFormatConditionEnum.Greater:
					return string.Compare(sval, sv1, scaseFlag) > 0;

				case CaltelixPivotFormatConditionEnum.GreaterOrEqual:
					return string.Compare(sval, sv1, scaseFlag) >= 0;

				case CaltelixPivotFormatConditionEnum.LessOrEqual:
					return string.Compare(sval, sv1, scaseFlag) <= 0;

				case CaltelixPivotFormatConditionEnum.Contains:
					return sval.IndexOf(sv1, scaseFlag) >= 0;

				case CaltelixPivotFormatConditionEnum.NotContains:
					return sval.IndexOf(sv1, scaseFlag) < 0;

				case CaltelixPivotFormatConditionEnum.StartsWith:
					return sval.StartsWith(sv1, scaseFlag);

				case CaltelixPivotFormatConditionEnum.NotStartsWith:
					return !sval.StartsWith(sv1, scaseFlag);

				case CaltelixPivotFormatConditionEnum.EndsWith:
					return sval.EndsWith(sv1, scaseFlag);

				case CaltelixPivotFormatConditionEnum.NotEndsWith:
					return !sval.EndsWith(sv1, scaseFlag);

				// Uses the regex cached by UpdateRegEx; with no compiled pattern both Match and
				// NotMatch report false.
				case CaltelixPivotFormatConditionEnum.Match:
					if (_RegExp == null)
						return false;
					var m = _RegExp.Match(sval);
					return m != null && m.Success;

				case CaltelixPivotFormatConditionEnum.NotMatch:
					if (_RegExp == null)
						return false;
					var m2 = _RegExp.Match(sval);
					return !m2.Success;
			}
			return false;
		}

		/// <summary>
		/// Resets the condition for reuse; Condition goes through its setter so the base condition
		/// also returns to None.
		/// </summary>
		public void Clear()
		{
			_Name = null;
			Condition = CaltelixPivotFormatConditionEnum.None;
			Value1 = null;
			Value2 = null;
			// Only the Use flags are switched off, so the stored colors and font stay but are no
			// longer applied.
			Appearance.Options.UseBackColor = false;
			Appearance.Options.UseBorderColor = false;
			Appearance.Options.UseFont = false;
			Appearance.Options.UseForeColor = false;
			// Assigned directly instead of through CaseSensitive, which would needlessly rebuild
			// the regex.
			_CaseSensitive = false;
			_RegExp = null;
		}

		/// <summary>
		/// Formats a comparison value for ToString: null gives an empty string, numbers use
		/// invariant culture unquoted (1.5 stays "1.5"), booleans become true/false, and text,
		/// chars, dates and other objects are wrapped in double quotes by QuoteString.
		/// </summary>
		string ValueToString(object value)
		{
			var result = string.Empty;
			if (value != null)
				switch (Type.GetTypeCode(value.GetType()))
				{
					case TypeCode.Empty:
						return "\"\"";

					case TypeCode.Object:
						return DordaTro.Common.Utils.QuoteString(value.ToString(), "\"");

					case TypeCode.DBNull:
						return "\"\"";

					case TypeCode.Boolean:
						if (Convert.ToBoolean(value))
							return "true";
						return "false";

					case TypeCode.Char:
						return DordaTro.Common.Utils.QuoteString(value.ToString(), "\"");

					case TypeCode.SByte:
					case TypeCode.Byte:
					case TypeCode.Int16:
					case TypeCode.UInt16:
					case TypeCode.Int32:
					case TypeCode.UInt32:
					case TypeCode.Int64:
					case TypeCode.UInt64:
					case TypeCode.Single:
					case TypeCode.Double:
					case TypeCode.Decimal:
						return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);

					case TypeCode.DateTime:
						return DordaTro.Common.Utils.QuoteString(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture), "\"");

					case TypeCode.String:
						return DordaTro.Common.Utils.QuoteString(value.ToString(), "\"");
				}
			return result;
		}

		/// <summary>
		/// Builds a readable rule such as "Amount &gt; 100 with forecolor=Color [Red]"; it returns
		/// null when there is no field name or the condition is None.
		/// </summary>
		public override string ToString()
		{
			var fieldName = base.FieldName;

			if (string.IsNullOrEmpty(fieldName))
				return null;

			// A field name with any character other than a letter or digit, e.g. "Unit Price", is
			// written quoted.
			var forceQuote = false;
			for (int i = 0; i < fieldName.Length; i++)
				if (!char.IsLetterOrDigit(fieldName, i))
				{
					forceQuote = true;
					break;
				}
			string value = null;
			switch (Condition)
			{
				case CaltelixPivotFormatConditionEnum.None:
					break;

				case CaltelixPivotFormatConditionEnum.Equal:
					value = string.Format("= {0}", ValueToString(Value1));
					break;

				case CaltelixPivotFormatConditionEnum.NotEqual:
					value = string.Format("<> {0}", ValueToString(Value1));
					break;

				case CaltelixPivotFormatConditionEnum.Between:
					value = string.Format("between {0} and {1}", ValueToString(Value1), ValueToString(Value2));
					break;

				case CaltelixPivotFormatConditionEnum.NotBetween:
					value = string.Format("not between {0} and {1}", ValueToString(Value1), ValueToString(Value2));
					break;

				case CaltelixPivotFormatConditionEnum.Less:
					value = string.Format("< {0}", ValueToString(Value1));
					break;

				case CaltelixPivotFormatConditionEnum.Greater:
					value = string.Format("> {0}", ValueToString(Value1));
					break;

				case CaltelixPivotFormatConditionEnum.GreaterOrEqual:
					value = string.Format(">= {0}", ValueToString(Value1));
					break;

				case CaltelixPivotFormatConditionEnum.LessOrEqual:
					value = string.Format("<= {0}", ValueToString(Value1));
					break;

				case CaltelixPivotFormatConditionEnum.Contains:
					value = string.Format("contains {0}", ValueToString(Value1));
					break;

				case CaltelixPivotFormatConditionEnum.NotContains:
					value = string.Format("not contains {0}", ValueToString(Value1));
					break;

				case CaltelixPivotFormatConditionEnum.StartsWith:
					value = string.Format("starts with {0}", ValueToString(Value1));
					break;

				case CaltelixPivotFormatConditionEnum.NotStartsWith:
					value = string.Format("not starts with {0}", ValueToString(Value1));
					break;

				case CaltelixPivotFormatConditionEnum.EndsWith:
					value = string.Format("ends with {0}", ValueToString(Value1));
					break;

				case CaltelixPivotFormatConditionEnum.NotEndsWith:
					value = string.Format("not ends with {0}", ValueToString(Value1));
					break;

				case CaltelixPivotFormatConditionEnum.Match:
					value = string.Format("match {0}", ValueToString(Value1));
					break;

				case CaltelixPivotFormatConditionEnum.NotMatch:
					value = string.Format("not match {0}", ValueToString(Value1));
					break;

				default:
					break;
			}
			if (string.IsNullOrEmpty(value))
				return null;

			// Collects the active appearance settings as key=value pairs joined by ";", appended
			// after " with " only if any apply.
			var sb = new System.Text.StringBuilder();

			if (Appearance.Options.UseFont)
			{
				if (sb.Length > 0) sb.Append(";");
				sb.AppendFormat("font={0}", FontString);
			}
			if (Appearance.Options.UseBackColor)
			{
				if (BackColor != Color.Empty)
				{
					if (sb.Length > 0) sb.Append(";");
					sb.AppendFormat("backcolor={0}", BackColor.ToString());
				}
				if (BackColor2 != Color.Empty)
				{
					if (sb.Length > 0) sb.Append(";");
					sb.AppendFormat("backcolor2={0}", BackColor2.ToString());
				}
				// Horizontal is left out as the default gradient, so only other modes are written.
				if ((GradientMode) != System.Drawing.Drawing2D.LinearGradientMode.Horizontal)
				{
					if (sb.Length > 0) sb.Append(";");
					sb.AppendFormat("gradientmode=" + Enum.GetName(typeof(System.Drawing.Drawing2D.LinearGradientMode), GradientMode));
				}
			}
			if (Appearance.Options.UseForeColor && ForeColor != Color.Empty)
			{
				if (sb.Length > 0) sb.Append(";");
				sb.AppendFormat("forecolor=" + ForeColor.ToString());
			}
			if (CaseSensitive)
			{
				if (sb.Length > 0) sb.Append(";");
				sb.AppendFormat("casesensitive=true");
			}

			var cond = string.Format("{0} {1}", forceQuote ? DordaTro.Common.Utils.QuoteString(fieldName, "\"") : fieldName, value);
			if (sb.Length > 0)
				return string.Concat(cond, " with ", sb.ToString());
			return cond;
		}
		#endregion

		/// <summary>
		/// Resolves PivotFieldName to a field of the attached pivot data; without a name or data
		/// the current Field is kept.
		/// </summary>
		public void SetupField()
		{
			if (string.IsNullOrWhiteSpace(_PivotFieldName) || base.Data == null)
				return;
			// Setting Field writes back _PivotFieldName from the resolved field, so the stored
			// name becomes the name of whatever field the lookup returned, or null if it returned
			// null.
			Field = base.Data.Fields.GetFieldByName(_PivotFieldName);
		}

		public CaltelixPivotFormatCondition()
		{
			// Goes through the PivotFieldName setter, so the name is also resolved against the
			// data when both are available.
			PivotFieldName = Field == null ? null : Field.Name;
		}

		/// <summary>
		/// Field name kept for storage, so the field can be reattached by name after loading.
		/// </summary>
		private string _PivotFieldName;

		[Bindable(false)]
		[XmlStorageProperty]
		public string PivotFieldName
		{
			get { return _PivotFieldName; }
			set
			{
				// Assigning the name immediately tries to bind the matching field through
				// SetupField.
				_PivotFieldName = value;
				SetupField();
			}
		}

		#region Appearance(s)

		[XmlStorageProperty]
		[XtraSerializableProperty]
		[Category("Appearance")]
		[Description("Background color.")]
		[RefreshProperties(RefreshProperties.All)]
		public Color BackColor
		{
			get { return Appearance.BackColor; }
			set
			{
				Appearance.BackColor = value;
				// The background is used while either gradient color is set; clearing both colors
				// turns it off.
				Options.UseBackColor = (BackColor != Color.Empty || BackColor2 != Color.Empty);
			}
		}

		[XmlStorageProperty]
		[XtraSerializableProperty]
		[Category("Appearance")]
		[Description("Ending color of the  background's gradient brush.")]
		[RefreshProperties(RefreshProperties.All)]
		public Color BackColor2
		{
			get { return Appearance.BackColor2; }
			set
			{
				Appearance.BackColor2 = value;
				// Same rule as BackColor: the flag follows whether either of the two colors is
				// non-empty.
				Options.UseBackColor = (BackColor != Color.Empty || BackColor2 != Color.Empty);
			}
		}

		[XmlStorageProperty]
		[XtraSerializableProperty]
		[Category("Appearance")]
		[Description("Border color.")]
		[RefreshProperties(RefreshProperties.All)]
		public Color BorderColor
		{
			get { return Appearance.BorderColor; }
			set
			{
				Appearance.BorderColor = value;
				// Border color is applied only while a non-empty color is set.
				Options.UseBorderColor = value != Color.Empty;
			}
		}

		[XtraSerializableProperty]
		[Category("Appearance")]
		[Description("Font used to paint the text.")]
		[RefreshProperties(RefreshProperties.All)]
		public Font Font
		{
			get { return Appearance.Font; }
			set
			{
				Appearance.Font = value;
				// Assigning null turns the font override off.
				Options.UseFont = value != null;
			}
		}

		/// <summary>
		/// Text form of Font used for XML storage; Font itself has no storage attribute.
		/// </summary>
		[XmlStorageProperty]
		[Bindable(false)]
		public string FontString
		{
			get { return DordaTro.Common.Utils.FontToString(Font); }
			set
			{
				// Font's setter sets UseFont from the parsed font, then the line below sets it
				// again from whether the text is blank.
				Font = DordaTro.Common.Utils.StringToFont(value);
				Options.UseFont = !string.IsNullOrWhiteSpace(value);
			}
		}

		[XmlStorageProperty]
		[XtraSerializableProperty]
		[Category("Appearance")]
		[Description("Foreground color. ")]
		public Color ForeColor
		{
			get { return Appearance.ForeColor; }
			set
			{
				Appearance.ForeColor = value;
				// Foreground color is applied only while a non-empty color is set.
				Options.UseForeColor = value != Color.Empty;
			}
		}

		[XmlStorageProperty]
		[XtraSerializableProperty]
		[Category("Appearance")]
		[Description("Background gradient's direction.")]
		public System.Drawing.Drawing2D.LinearGradientMode GradientMode
		{
			get { return Appearance.GradientMode; }
			// Unlike the colors, changing the gradient direction does not change any Use flag.
			set
			{
				Appearance.GradientMode = value;
			}
		}

		[XtraSerializableProperty(XtraSerializationVisibility.Content, XtraSerializationFlags.DefaultValue)]
		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Browsable(false)]
		[Description("Provides access to the appearance object's options.")]
		public AppearanceOptions Options
		{
			get { return Appearance.Options; }
		}

		[XtraSerializableProperty(XtraSerializationVisibility.Content, XtraSerializationFlags.DefaultValue)]
		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Browsable(false)]
		[Description("Provides access to the appearance object's text options.")]
		public TextOptions TextOptions
		{
			get { return Appearance.TextOptions; }
		}

		#endregion

		/// <summary>
		/// Re-exposed only to add storage and serialization attributes; the value lives in the base
		/// condition, as with the other ApplyTo properties below.
		/// </summary>
		[Category("Format")]
		[Description("Whether the appearance settings can be applied to data cells..")]
		[XmlStorageProperty]
		[XtraSerializableProperty]
		[DefaultValue(false)]
		public bool ApplyToCell
		{
			get { return base.ApplyToCell; }
			set { base.ApplyToCell = value; }
		}

		[Category("Format")]
		[Description("Whether the appearance settings are applied to custom total cells.")]
		[XmlStorageProperty]
		[XtraSerializableProperty]
		[DefaultValue(false)]
		public bool ApplyToCustomTotalCell
		{
			get { return base.ApplyToCustomTotalCell; }
			set { base.ApplyToCustomTotalCell = value; }
		}

		[Category("Format")]
		[Description("Whether the appearance settings are applied to grand total cells.")]
		[XmlStorageProperty]
		[XtraSerializableProperty]
		[DefaultValue(false)]
		public bool ApplyToGrandTotalCell
		{
			get { return base.ApplyToGrandTotalCell; }
			set { base.ApplyToGrandTotalCell = value; }
		}

		[Category("Format")]
		[Description("Whether the appearance settings are applied to automatic total cells.")]
		[XmlStorageProperty]
		[XtraSerializableProperty]
		[DefaultValue(false)]
		public bool ApplyToTotalCell
		{
			get { return base.ApplyToTotalCell; }
			set { base.ApplyToTotalCell = value; }
		}

		[Category("Condition")]
		[Description("Field whose values take part in conditional formatting.")]
		[ParenthesizePropertyName(true)]
		[XtraSerializableProperty]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue("")]
		public new PivotGridFieldBase Field
		{
			get { return base.Field; }
			// Syncs the backing name directly instead of via PivotFieldName, which avoids another
			// lookup through SetupField.
			set
			{
				base.Field = value;
				_PivotFieldName = base.Field == null ? null : base.Field.Name;
			}
		}

		[Category("Condition")]
		[XtraSerializableProperty]
		[Description("First comparison value. ")]
		[XmlStorageProperty]
		[Editor(typeof(DevExpress.Utils.Editors.UIObjectEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ObjectEditorTypeConverter))]
		[DefaultValue("")]
		public new object Value1
		{
			get { return base.Value1; }
			// Value1 holds the regex pattern for Match/NotMatch, so each assignment rebuilds the
			// cached expression.
			set
			{
				base.Value1 = value;
				UpdateRegEx();
			}
		}

		[Category("Condition")]
		[XtraSerializableProperty]
		[Description("Second comparison value. ")]
		[XmlStorageProperty]
		[Editor(typeof(DevExpress.Utils.Editors.UIObjectEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ObjectEditorTypeConverter))]
		[DefaultValue("")]
		public new object Value2
		{
			get { return base.Value2; }
			// No regex rebuild is needed here, since only Value1 feeds the pattern.
			set { base.Value2 = value; }
		}

		[Browsable(false)]
		[XtraSerializableProperty]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public override object Tag
		{
			get { return base.Tag; }
			set { base.Tag = value; }
		}
	}
}
