using System;
using System.Collections.Generic;

namespace DordaTro.SqlScript.Parsers.ColumnScript
{
	/// <summary>
	/// Root of the parse tree of one column definition; Eval gives the PythiaScript.Column.
	/// </summary>
	[Serializable]
	public class ParseTree : ParseNode
	{
		public ParseErrors Errors;
		public List<Token> Skipped;

		public ParseTree() : base(new Token(), "ParseTree")
		{
			Token.Type = TokenType.Start;
			Token.Text = "Root";
			Errors = new ParseErrors();
		}

		public object Eval(params object[] paramlist)
		{
			return Nodes[0].EvaluateNode(this, paramlist);
		}
	}
}
