namespace DordaTro.SqlScript
{
	/// <summary>
	/// One provider error or message inside a ScriptInfoMessage.
	/// </summary>
	public class ScriptInfoError
	{
		private string message;
		private int code;
		private string source;
		private string sqlState;
		private int lineNumber = -1;
		private int lineInCommand = -1;

		public string Message
		{
			get { return message; }
			set { message = value; }
		}

		public int Code
		{
			get { return code; }
			set { code = value; }
		}

		public string Source
		{
			get { return source; }
			set { source = value; }
		}

		public string SQLState
		{
			get { return sqlState; }
			set { sqlState = value; }
		}

		/// <summary>
		/// Zero-based line inside the command text that the provider reported, or -1 when the
		/// provider gives none.
		/// </summary>
		public int LineNumber
		{
			get { return lineNumber; }
			set { lineNumber = value; }
		}

		/// <summary>
		/// LineNumber mapped back to the line of the script (see SqlPythiaScriptCommand.MapErrorLines).
		/// </summary>
		public int LineInCommand
		{
			get { return lineInCommand; }
			set { lineInCommand = value; }
		}
	}
}
