namespace DordaTro.SqlScript.Parsers.DirectiveScript
{
	/// <summary>
	/// #include "file": puts the text of another script file in place of the line.
	/// </summary>
	public class IncludeDirective
	{
		private readonly string fileName;

		public IncludeDirective(string fileName)
		{
			this.fileName = fileName;
		}

		public string FileName
		{
			get { return fileName; }
		}
	}
}
