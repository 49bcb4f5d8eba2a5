namespace DordaTro.SqlScript.Parsers.DirectiveScript
{
	/// <summary>
	/// #endregion: ends a region.
	/// </summary>
	public class EndRegionDirective
	{
	}
}
