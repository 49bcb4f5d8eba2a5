namespace DordaTro.SqlScript.Parsers.DirectiveScript
{
	/// <summary>
	/// #region description: marks a foldable region; it changes nothing in the script.
	/// </summary>
	public class RegionDirective
	{
		private readonly string description;

		public RegionDirective(string description)
		{
			this.description = description;
		}

		public string Description
		{
			get { return description; }
		}
	}
}
