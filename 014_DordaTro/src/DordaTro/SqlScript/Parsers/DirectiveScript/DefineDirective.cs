namespace DordaTro.SqlScript.Parsers.DirectiveScript
{
	/// <summary>
	/// #define NAME VALUE: sets a define for the rest of the script.
	/// </summary>
	public class DefineDirective
	{
		private readonly string name;
		private readonly string value;

		public DefineDirective(string name, string value)
		{
			this.name = name;
			this.value = value;
		}

		public string Name
		{
			get { return name; }
		}

		public string Value
		{
			get { return value; }
		}
	}
}
