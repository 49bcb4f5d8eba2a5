namespace DordaTro.SqlScript.Parsers.DirectiveScript
{
	/// <summary>
	/// #else: the branch taken when no earlier branch of the block was.
	/// </summary>
	public class ElseDirective
	{
	}
}
