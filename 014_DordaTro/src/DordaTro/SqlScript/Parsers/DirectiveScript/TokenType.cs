/*
 * Token kinds for the directive parser, with implicit values starting at _NONE_ = 0, so inserting
 * a member renumbers the rest. Mixed-case kinds before EOF, such as IfBlock, Define and Region,
 * are followed by uppercase kinds. These include IDENT forms, COMPARE_* operators and keywords
 * such as IF, ELSEIF, ELIF, DEFINE and INCLUDE.
 */
namespace DordaTro.SqlScript.Parsers.DirectiveScript
{
	public enum TokenType
	{
		_NONE_,
		_UNDETERMINED_,
		Start,
		Directive,
		Define,
		ObjectName,
		AndOr,
		Operator,
		BetweenOperator,
		ExpressionBlock,
		BracedExpression,
		ExpressionValue,
		Expression,
		ExpressionBlockPart,
		IfBlock,
		EndIf,
		Else,
		Undef,
		IfDef,
		IfNDef,
		Region,
		EndRegion,
		Include,
		EOF,
		WHITESPACE,
		IDENT,
		IDENT_BRACED,
		IDENT_QUOTED,
		IDENT_STRING,
		IDENT_STRING2,
		BR_OPEN,
		BR_CLOSE,
		DIRECTIVE_START,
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
		AND,
		OR,
		IF,
		ELSEIF,
		ELIF,
		ENDIF,
		ELSE,
		UNDEF,
		DEFINE,
		DEFINE_VALUE,
		IFDEF,
		IFNDEF,
		REGION,
		ENDREGION,
		REGION_DESCRIPTION,
		INCLUDE,
	}
}
