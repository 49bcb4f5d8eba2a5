using System;
using System.Collections.Generic;

namespace DordaTro.SqlScript.Parsers.GlobalScript {
	/// <summary>
	/// Errors of parsing
	/// </summary>
	[Serializable]
	public class ParseErrors : List<ParseError> {
	}

	/// <summary>
	/// Error of parsing
	/// </summary>
	[Serializable]
	public class ParseError {
		public ParseError( string message, int code, int line, int col, int pos, int length ) {
			this.message = message;
			this.errcode = code;
			this.line = line;
			this.column = col;
			this.position = pos;
			this.length = length;
		}

		/// <summary>
		/// Error message
		/// </summary>
		public string Message {
			// Every property is get-only, so a ParseError cannot be changed through its public
			// members once it exists.
			get { return message; }
		}
		string message;

		/// <summary>
		/// Error code
		/// </summary>
		public int Code {
			get { return errcode; }
		}
		int errcode;

		/// <summary>
		/// Line with error
		/// </summary>
		public int Line {
			get { return line; }
		}
		int line;


		/// <summary>
		/// Column with error
		/// </summary>
		public int Column {
			get { return column; }
		}
		int column;

		/// <summary>
		/// Position with error
		/// </summary>
		public int Position {
			get { return position; }
		}
		int position;

		/// <summary>
		/// Length of error token
		/// </summary>
		public int Length {
			// Length belongs to the error token, so with Position it gives the span of text at
			// fault.
			get { return length; }
		}
		int length;
	}
}
