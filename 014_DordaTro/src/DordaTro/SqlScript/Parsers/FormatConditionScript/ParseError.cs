/*
 * Holds one parse failure as read-only data: a message, a numeric code, and its location as line,
 * column, character position and span length, all set once through the full constructor.
 */
using System;

namespace DordaTro.SqlScript.Parsers.FormatConditionScript
{
    [Serializable]
    public partial class ParseError
    {
        private string _message;
        #region private _code, _position, _length
        private int _code;
        private int _line;
        private int _column;
        private int _position;
        private int _length;
        #endregion private _code, _position, _length
        public int Code { get { return _code; } }
        public int Line { get { return _line; } }
        public int Column { get { return _column; } }
        public int Position { get { return _position; } }
        public int Length { get { return _length; } }
        public string Message { get { return _message; } }
        /// <summary>
        /// Every construction runs the OnCreate hook; if no partial implementation exists, the
        /// compiler removes the call.
        /// </summary>
        public ParseError()
        {
            OnCreate(this);
        }

        /// <summary>
        /// Chains to the parameterless constructor, so OnCreate runs before these fields are
        /// assigned and sees them still at their defaults.
        /// </summary>
        public ParseError(string message, int code, int line, int col, int pos, int length) : this()
        {
            _message = message;
            _code = code;
            _line = line;
            _column = col;
            _position = pos;
            _length = length;
        }

        partial void OnCreate(ParseError error);
    }
}
