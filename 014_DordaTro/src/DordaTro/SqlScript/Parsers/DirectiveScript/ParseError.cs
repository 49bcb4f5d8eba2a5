/*
 * Holds the diagnostics produced while parsing a directive script. Each ParseError is a read-only
 * record of a message, a numeric code and the problem's place in the input: line, column,
 * character position and span length. ParseErrors is a serializable list that collects them in the
 * order they are added.
 */
using System;
using System.Collections.Generic;

namespace DordaTro.SqlScript.Parsers.DirectiveScript
{
    [Serializable]
    public class ParseErrors : List<ParseError>
    {
    }

    [Serializable]
    public class ParseError
    {
        /// <summary>
        /// Arguments are stored exactly as given, with no validation. col and pos become Column and
        /// Position, and since no property has a setter, an error cannot change after it is built.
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

        string message;
        int code;

        int line;
        int column;
        int position;
        int length;

        public int Code
        {
            get
            {
                return code;
            }
        }

        public int Line
        {
            get
            {
                return line;
            }
        }

        public int Column
        {
            get
            {
                return column;
            }
        }

        public int Position
        {
            get
            {
                return position;
            }
        }

        public int Length
        {
            get
            {
                return length;
            }
        }

        public string Message
        {
            get
            {
                return message;
            }
        }
    }
}
