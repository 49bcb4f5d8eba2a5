namespace DordaTro.SqlScript.Parsers.DirectiveScript
{
	/// <summary>
	/// #ifdef NAME: opens a block used when the define exists.
	/// </summary>
	public class IfDefDirective
	{
		private readonly string name;

		public IfDefDirective(string name)
		{
			this.name = name;
		}

		public string Name
		{
			get { return name; }
		}
	}
}
