/*
 * Ends Execute by throwing a ConfigurationException that carries the script-supplied message,
 * leaving the context and the script command untouched.
 */
using Exceptions;

namespace DordaTro.SqlScript.Parsers.PythiaScript
{
	public class ExitCommand : SqlPythiaCommand
	{
		private string fMessage;

		public ExitCommand(string message)
		{
			fMessage = message;
		}

		public string Message
		{
			get { return fMessage; }
			set { fMessage = value; }
		}

		public override void Execute(ScriptExecutionContext context, SqlPythiaScriptCommand command)
		{
			throw new ConfigurationException(this.Message);
		}
	}
}
