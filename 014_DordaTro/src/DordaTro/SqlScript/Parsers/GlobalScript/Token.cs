namespace DordaTro.SqlScript.Parsers.GlobalScript
{
	/// <summary>
	/// One scanned token of this script language (see TokenBase).
	/// </summary>
	public class Token : TokenBase<TokenType, Token>
	{
		public Token() : this(0, 0) { }

		public Token(int start, int end) : base(start, end, TokenType._UNDETERMINED_) { }
	}
}
