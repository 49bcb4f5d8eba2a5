/*
 * A two-value choice, with And as 0 and Or as 1.
 */
namespace DordaTro.SqlScript.Parsers.DirectiveScript
{
	public enum AndOr
	{
		And,
		Or,
	}
}
