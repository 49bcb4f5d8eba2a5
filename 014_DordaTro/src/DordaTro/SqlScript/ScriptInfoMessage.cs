using System;
using System.Collections.ObjectModel;

namespace DordaTro.SqlScript
{
	/// <summary>
	/// A message reported while a script runs: a provider message (PRINT, warnings) or the error
	/// that made a command fail, with the script line it belongs to.
	/// </summary>
	public class ScriptInfoMessage
	{
		public enum MessageKind
		{
			Message,
			Error,
		}

		private MessageKind kind = MessageKind.Message;
		private DateTime time = DateTime.Now;
		private int code;
		private string source;
		private string message;
		private readonly Collection<ScriptInfoError> errors = new Collection<ScriptInfoError>();
		private SqlPythiaScriptCommand command;
		private string fileName;
		private int line = -1;

		public MessageKind Kind
		{
			get { return kind; }
			set { kind = value; }
		}

		public DateTime Time
		{
			get { return time; }
			set { time = value; }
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

		public string Message
		{
			get { return message; }
			set { message = value; }
		}

		public Collection<ScriptInfoError> Errors
		{
			get { return errors; }
		}

		/// <summary>
		/// The script command that was running when the message came.
		/// </summary>
		public SqlPythiaScriptCommand Command
		{
			get { return command; }
			set { command = value; }
		}

		public string FileName
		{
			get { return fileName; }
			set { fileName = value; }
		}

		/// <summary>
		/// Zero-based script line of the message, or -1 when no command was running.
		/// </summary>
		public int Line
		{
			get { return line; }
			set { line = value; }
		}
	}
}
