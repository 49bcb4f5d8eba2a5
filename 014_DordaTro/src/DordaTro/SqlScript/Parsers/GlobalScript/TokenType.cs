/*
 * Token kinds for the global-script parser: Text, Comment, Directive, Separator and PythiaScript
 * start and end come before EOF. The uppercase kinds after it include quote, square-brace and
 * number-sign characters.
 */
namespace DordaTro.SqlScript.Parsers.GlobalScript
{
	public enum TokenType
	{
		_NONE_,
		_UNDETERMINED_,
		Start,
		Text,
		Comment,
		PythiaScriptStart,
		PythiaScriptEnd,
		Directive,
		Separator,
		EOF,
		WHITESPACE,
		COMMENTBLOCK,
		COMMENTLINE,
		DIRECTIVE,
		SEPARATOR,
		TEXT,
		IDENT_BRACED,
		IDENT_QUOTED,
		IDENT_STRING,
		IDENT_STRING2,
		SINGLE_QUOTE,
		DOUBLE_QUOTE,
		SINGLE_QUOTE2,
		SQUAREBRACE_OPEN,
		SQUAREBRACE_CLOSE,
		LESSTHAN,
		NUMBER_SIGN,
		PYTHIASCRIPT_START,
		PYTHIASCRIPT_END,
	}
}
