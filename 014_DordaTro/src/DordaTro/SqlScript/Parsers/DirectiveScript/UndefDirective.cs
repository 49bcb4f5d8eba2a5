namespace DordaTro.SqlScript.Parsers.DirectiveScript
{
	/// <summary>
	/// #undef NAME: removes a define.
	/// </summary>
	public class UndefDirective
	{
		private readonly string name;

		public UndefDirective(string name)
		{
			this.name = name;
		}

		public string Name
		{
			get { return name; }
		}
	}
}
