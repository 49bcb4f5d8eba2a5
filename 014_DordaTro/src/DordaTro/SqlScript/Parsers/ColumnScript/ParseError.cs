/*
 * Defines the error records of the column parser: ParseError holds one failure and ParseErrors
 * collects several, both marked serializable.
 */
using System;
using System.Collections.Generic;

namespace DordaTro.SqlScript.Parsers.ColumnScript
{
    /// <summary>
    /// A plain list, so a single parse can report every failure it finds.
    /// </summary>
    [Serializable]
    public class ParseErrors : List<ParseError>
    {
    }

    /// <summary>
    /// One parse failure: the message and code, and where the offending token lies.
    /// </summary>
    [Serializable]
    public class ParseError
    {
        private string message;
        private int code;
        private int line;
        private int column;
        private int position;
        private int length;

        /// <summary>
        /// Values are stored exactly as given and exposed only through read-only properties, so a
        /// ParseError does not change after it is built; no value is checked.
        /// </summary>
        public ParseError(string message, int code, int line, int col, int pos, int length)
        {
            this.message = message;
            this.code = code;
            this.line = line;
            this.column = col;
            this.position = pos;
            this.length = length;
        }

        public int Code { get { return code; } }
        public int Line { get { return line; } }
        public int Column { get { return column; } }
        public int Position { get { return position; } }
        public int Length { get { return length; } }
        public string Message { get { return message; } }
    }
}
