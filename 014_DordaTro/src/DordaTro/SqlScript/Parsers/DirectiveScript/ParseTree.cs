/*
 * Holds the root of a directive-script parse tree, together with its parse errors, skipped tokens
 * and a table of defines, and evaluates directive conditions against that table. Eval hands the
 * tree itself to the first child node as the evaluation context. Condition checks go through
 * EvaluateExpression, which looks up a defined name and compares its value with one or two
 * operands. CompareValues tries integer, then double, then date, then logical string ordering.
 * Defines must be set before evaluation, or every condition is false.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using DordaTro.Common;


namespace DordaTro.SqlScript.Parsers.DirectiveScript
{
	
	[Serializable]
	public class ParseTree : ParseNode
	{
		/// <summary>
		/// The root token is marked as the Start token with the text "Root", and Errors starts as
		/// an empty collection.
		/// </summary>
		public ParseTree() : base(new Token(), "ParseTree")
		{
			Token.Type = TokenType.Start;
			Token.Text = "Root";
			Errors = new ParseErrors();
		}

		/// <summary>
		/// Backing field for Defines, which EvaluateExpression reads directly once the property has
		/// been checked for null.
		/// </summary>
		private Defines defines;

		public ParseErrors Errors;

		/// <summary>
		/// Tokens and nodes being skipped while parsing - tokens not parsed
		/// according to grammar.
		/// These could be directives, semi- statements and comments.
		/// </summary>
		public List<Token> Skipped;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string PrintTree()
		{
			StringBuilder sb = null;
			int depth = 0;

			sb = new StringBuilder();

			// Starts at depth zero, so the root line has no indent.
			PrintTreeInternal(sb, this, depth);

			return sb.ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PrintTreeInternal(StringBuilder builder, ParseNode node, int depth)
		{
			// Each level adds two spaces: the root is at column 0, its children at 2 and
			// grandchildren at 4.
			string indent = "".PadLeft(depth, ' ');

			builder.Append(indent);
			builder.AppendLine(node.Text);

			foreach (var child in node.Nodes)
			{
				PrintTreeInternal(builder, child, depth + 2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object Eval(params object[] paramlist)
		{
			
			// Needs at least one child node, and the tree is passed as the evaluation context.
			return Nodes[0].Evaluate(
					this, paramlist);
		}

		public Defines Defines
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				
				return defines;
			}
			set
			{
				defines = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private long CompareValues(string token, string value)
		{
			int tokenInt, valueInt;
			double tokenDouble, valueDouble;
			DateTime tokenDate, valueDate;

			// Cases: Number vs Number, DateTime vs DateTime, else strings comparison
			if (int.TryParse(token, NumberStyles.Integer,
					CultureInfo.InvariantCulture, out tokenInt)
				&& int.TryParse(value, NumberStyles.Integer,
					CultureInfo.InvariantCulture, out valueInt))
				return (long)tokenInt - valueInt;

			if (double.TryParse(token, NumberStyles.Float,
					CultureInfo.InvariantCulture, out tokenDouble)
				&& double.TryParse(value, NumberStyles.Float,
					CultureInfo.InvariantCulture, out valueDouble))
			{
				// Differences larger than one are rounded to a long, for example "10.5" against
				// "2" gives 8.5, which Convert.ToInt64 rounds to 8; smaller differences such as
				// "2.5" against "2.9" would round to zero, so only their sign is returned.
				if (Math.Abs(tokenDouble - valueDouble) > 1)
					return Convert.ToInt64(tokenDouble - valueDouble);

				if (tokenDouble < valueDouble)
					return -1;
				if (tokenDouble > valueDouble)
					return 1;
				return 0;
			}

			// Dates are compared by tick difference and read with invariant culture, extra
			// whitespace allowed and local time assumed.
			if (DateTime.TryParse(token,
					CultureInfo.InvariantCulture, DateTimeStyles.AllowLeadingWhite |
					DateTimeStyles.AllowTrailingWhite | DateTimeStyles.AllowInnerWhite |
					DateTimeStyles.AssumeLocal,
					out tokenDate)
				&& DateTime.TryParse(value, 
					CultureInfo.InvariantCulture, 
					DateTimeStyles.AllowLeadingWhite | DateTimeStyles.AllowTrailingWhite | DateTimeStyles.AllowInnerWhite | 
					DateTimeStyles.AssumeLocal,
					out valueDate))
				return tokenDate.Ticks - valueDate.Ticks;

			// Falls back to logical string ordering when neither side pair parses as the same kind
			// of value.
			return StringLogicalComparer.DefaultComparer.Compare(token, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool EvaluateExpression(string name, ConditionOperator op, string value, string value2)
		{
			long diff;
			string token;

			// Any condition on an undefined or empty name is false, whatever the operator.
			if (Defines == null)
				return false;
			if (string.IsNullOrEmpty(name) || !Defines.ContainsKey(name))
				return false;

			token = Utils.NonNullString(defines[name]);
			value = Utils.UnpackString(value);
			value2 = Utils.UnpackString(value2);

			switch (op)
			{
				case ConditionOperator.Unknown:
					// With no operator, a defined name counts as true only when neither operand is
					// given.
					if (value == null && value2 == null)
						return true;
					else
						return false;
				case ConditionOperator.Equal:                        
				{
					diff = CompareValues(token, value);
					return diff == 0;
				}
				case ConditionOperator.NotEqual:
				{
					diff = CompareValues(token, value);
					return !(diff == 0);
				}
				case ConditionOperator.Less:
				{
					diff = CompareValues(token, value);
					return diff < 0;
				}
				case ConditionOperator.Greater:
				{
					diff = CompareValues(token, value);
					return diff > 0;
				}
				case ConditionOperator.LessOrEqual:
				{
					diff = CompareValues(token, value);
					return diff <= 0;
				}
				case ConditionOperator.GreaterOrEqual:
				{
					diff = CompareValues(token, value);
					return diff >= 0;
				}

				// Inclusive range: the token must be at least value and at most value2.
				case ConditionOperator.Between:
				{
					diff = CompareValues(token, value);
					if (diff < 0)
						return false;
					diff = CompareValues(token, value2);
					return diff <= 0;
				}
				case ConditionOperator.NotBetween:
				{
					// Outside the inclusive range: below value or above value2.
					diff = CompareValues(token, value);
					// If lower than the first bound or higher than the second one
					if (diff < 0)
						return true;
					diff = CompareValues(token, value2);
					return diff > 0;
				}
				case ConditionOperator.Contains:
					// The text operators compare case-insensitively under the current culture,
					// ignoring the numeric and date parsing used above.
					return token.IndexOf(value, StringComparison.CurrentCultureIgnoreCase) >= 0;
				case ConditionOperator.NotContains:
				{
					var index = IndexOfText(token, value, StringComparison.CurrentCultureIgnoreCase);
					return index < 0;
				}
				case ConditionOperator.Starts:
					return token.StartsWith(value, StringComparison.CurrentCultureIgnoreCase);
				case ConditionOperator.NotStarts:
				{
					var starts = StartsWithText(token, value, StringComparison.CurrentCultureIgnoreCase);
					return !starts;
				}
				case ConditionOperator.Ends:
					return token.EndsWith(value, StringComparison.CurrentCultureIgnoreCase);
				case ConditionOperator.NotEnds:
				{
					var ends = EndsWithText(token, value, StringComparison.CurrentCultureIgnoreCase);
					return !ends;
				}

				case ConditionOperator.Matches:
					// The operand is treated as a regular expression, matched case-insensitively,
					// and unescaped whitespace in the pattern is ignored.
					return IsGroupSuccessful(System.Text.RegularExpressions.Regex.Match(token, value,
						RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace
						));
				case ConditionOperator.NotMatches:
					return
						!System.Text.RegularExpressions.Regex.Match(token, value,
						RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace
						).Success;
			}
			// Reached only by operator values that no case handles.
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTokenText(object token, object text)
		{
			((Token)token).Text = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object PadLeftText(object text, int totalWidth, char paddingChar)
		{
			return ((string)text).PadLeft(totalWidth, paddingChar);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetInvariantCulture()
		{
			return CultureInfo.InvariantCulture;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfText(object text, object value, StringComparison comparison)
		{
			return ((string)text).IndexOf((string)value, comparison);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StartsWithText(object text, object value, StringComparison comparison)
		{
			return ((string)text).StartsWith((string)value, comparison);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool EndsWithText(object text, object value, StringComparison comparison)
		{
			return ((string)text).EndsWith((string)value, comparison);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsGroupSuccessful(object group)
		{
			// A Match is a Group, so this reports whether the regex matched.
			return ((Group)group).Success;
		}
	}
}
