/*
 * Copies its title onto the script command passed to Execute, overwriting any title that was set
 * earlier.
 */
namespace DordaTro.SqlScript.Parsers.PythiaScript
{
	public class TitleCommand : SqlPythiaCommand
	{
		string fTitle;

		public TitleCommand(string title)
		{
			fTitle = title;
		}

		public string Title
		{
			get { return fTitle; }
			set { fTitle = value; }
		}


		public override void Execute(ScriptExecutionContext context, SqlPythiaScriptCommand command)
		{
			command.Title = this.Title;
		}
	}
}
