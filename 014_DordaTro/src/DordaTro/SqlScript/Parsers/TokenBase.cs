using System.Collections.Generic;
using System.Xml.Serialization;

namespace DordaTro.SqlScript.Parsers
{
	/// <summary>
	/// One scanned token: its type, text and the span of the input it covers.
	/// Shared by the Token classes of the script parsers; TToken is the deriving Token class.
	/// </summary>
	public class TokenBase<TTokenType, TToken> where TToken : TokenBase<TTokenType, TToken>
	{
		private int startpos;
		private int endpos;

		public int StartPos { get { return startpos; } set { startpos = value; } }
		public int EndPos { get { return endpos; } set { endpos = value; } }
		public int Length { get { return endpos - startpos; } }
		public string Text;
		/// <summary>
		/// Tokens of the skip list (white space, comments) passed over just before this one.
		/// </summary>
		public List<TToken> Skipped;
		[XmlAttribute]
		public TTokenType Type;

		protected TokenBase(int start, int end, TTokenType type)
		{
			Type = type;
			startpos = start;
			endpos = end;
			Text = "";
		}

		/// <summary>
		/// Widens this token's span so that it also covers the given token.
		/// </summary>
		public void UpdateRange(TToken token)
		{
			if (token.StartPos < startpos) startpos = token.StartPos;
			if (token.EndPos > endpos) endpos = token.EndPos;
		}

		public override string ToString()
		{
			return Text != null ? Type.ToString() + " '" + Text + "'" : Type.ToString();
		}
	}
}
