/*
 * Token kinds for the format-condition parser: mixed-case kinds such as FormatFilter and Property
 * come before EOF. After it come uppercase kinds, including COMPARE_* operators and the keywords
 * FORMAT, CONDITION, WITH and FOR. Numbering is implicit from zero.
 */
namespace DordaTro.SqlScript.Parsers.FormatConditionScript
{
	public enum TokenType
	{
		_NONE_,
		_UNDETERMINED_,
		Start,
		ObjectName,
		FormatFilter,
		PropertyName,
		PropertyValue,
		Property,
		EOF,
		WHITESPACE,
		COMMENTLINE,
		COMMENTBLOCK,
		NUMBER,
		PLUSMINUS,
		MULTDIV,
		BR_OPEN,
		BR_CLOSE,
		COMMA,
		SEMICOLON,
		IDENT,
		IDENT_BRACED,
		IDENT_QUOTED,
		IDENT_STRING,
		IDENT_STRING2,
		COMPARE_EQUAL,
		COMPARE_NOT_EQUAL,
		COMPARE_LESS,
		COMPARE_GREATER,
		COMPARE_LESS_OR_EQUAL,
		COMPARE_GREATER_OR_EQUAL,
		COMPARE_BETWEEN,
		COMPARE_CONTAINS,
		COMPARE_STARTS,
		COMPARE_ENDS,
		COMPARE_MATCHES,
		FORMAT,
		CONDITION,
		WITH,
		FOR,
	}
}
