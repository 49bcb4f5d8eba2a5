namespace DordaTro.SqlScript.Parsers.DirectiveScript
{
	/// <summary>
	/// #ifndef NAME: opens a block used when the define does not exist.
	/// </summary>
	public class IfNDefDirective
	{
		private readonly string name;

		public IfNDefDirective(string name)
		{
			this.name = name;
		}

		public string Name
		{
			get { return name; }
		}
	}
}
