namespace DordaTro.SqlScript.Parsers.DirectiveScript
{
	/// <summary>
	/// #endif: closes the innermost conditional block.
	/// </summary>
	public class EndIfDirective
	{
	}
}
