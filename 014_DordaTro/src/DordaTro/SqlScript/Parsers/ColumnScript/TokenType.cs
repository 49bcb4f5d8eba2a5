/*
 * Token kinds for the column-script parser, grouped by case: mixed-case kinds such as Column and
 * Property, then uppercase kinds such as NUMBER and COMMA. Values are implicit from _NONE_ = 0, so
 * inserting a member renumbers every member after it.
 */
namespace DordaTro.SqlScript.Parsers.ColumnScript
{
	public enum TokenType
	{
		_NONE_,
		_UNDETERMINED_,
		Start,
		Column,
		PropertyName,
		PropertyValue,
		Property,
		Expression,
		ObjectName,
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
		COMPARE_EQUAL,
		IDENT,
		IDENT_BRACED,
		IDENT_QUOTED,
		IDENT_STRING,
		IDENT_STRING2,
		COLUMN,
		TYPE,
		TYPE_VAR,
		TYPE_SIZE,
		WITH,
		AS,
		EQUALS,
	}
}
