namespace DordaTro.SqlScript.Parsers.GlobalScript
{
    using System.Collections.Generic;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Splits the input into tokens for the parser. LookAhead tries only the token types the
    /// parser expects at that point (plus the skip list), takes the longest match and, on equal
    /// length, the type declared first in TokenType.
    /// </summary>
    public class Scanner
    {
        public string Input;
        public int StartPos;
        public int EndPos;

        public List<Token> Skipped;

        public Dictionary<TokenType, Regex> Patterns;

        private Token LookAheadToken;
        private List<TokenType> AllTokenList;
        private List<TokenType> SkipList;

        public Scanner()
        {
            Patterns = new Dictionary<TokenType, Regex>();
            AllTokenList = new List<TokenType>();
            Skipped = new List<Token>();
            SkipList = new List<TokenType>();

            Add(TokenType.EOF, @"\z");
            Add(TokenType.WHITESPACE, @"\s+");
            Add(TokenType.COMMENTBLOCK, @"/\*[^*]*\*+(?:[^/*][^*]*\*+)*/");
            Add(TokenType.COMMENTLINE, @"--[^\r\n]*");
            Add(TokenType.DIRECTIVE, @"(?<=(?:^|\n)[ \t]*)#[ \t]*(?i:define|undef|ifdef|ifndef|if|elseif|elif|else|endif|include|region|endregion)\b[^\r\n]*");
            Add(TokenType.SEPARATOR, @"(?<=(?:^|\n)[ \t]*)(?i:GO)(?=[ \t]*(?:\r?\n|\z))");
            Add(TokenType.TEXT, @"(?:[^\s\'""`\[\]<#/-]|-(?!-)|/(?!\*))+");
            Add(TokenType.IDENT_BRACED, @"\[(?:[^\]]|\]\])*\]");
            Add(TokenType.IDENT_QUOTED, @"""(?:[^""]|"""")*""");
            Add(TokenType.IDENT_STRING, @"'(?:[^']|'')*'");
            Add(TokenType.IDENT_STRING2, @"`(?:[^`]|``)*`");
            Add(TokenType.SINGLE_QUOTE, @"'");
            Add(TokenType.DOUBLE_QUOTE, @"""");
            Add(TokenType.SINGLE_QUOTE2, @"`");
            Add(TokenType.SQUAREBRACE_OPEN, @"\[");
            Add(TokenType.SQUAREBRACE_CLOSE, @"\]");
            Add(TokenType.LESSTHAN, @"<");
            Add(TokenType.NUMBER_SIGN, @"#");
            Add(TokenType.PYTHIASCRIPT_START, @"<#");
            Add(TokenType.PYTHIASCRIPT_END, @"#>");
        }

        private void Add(TokenType type, string pattern)
        {
            // Every pattern is anchored with \G, so it can only match where the scan stands.
            Patterns.Add(type, new Regex(@"\G(?:" + pattern + ")"));
            AllTokenList.Add(type);
        }

        public void Init(string input)
        {
            StartPos = 0;
            EndPos = 0;
            LookAheadToken = null;
            Skipped = new List<Token>();
            Input = input;
        }

        public Token GetToken(TokenType type)
        {
            Token t = new Token(StartPos, EndPos);
            t.Type = type;
            return t;
        }

        public Token Scan(params TokenType[] expectedtokens)
        {
            Token currenttoken = LookAhead(expectedtokens);
            LookAheadToken = null;
            StartPos = currenttoken.EndPos;
            EndPos = currenttoken.EndPos;
            return currenttoken;
        }

        public Token LookAhead(params TokenType[] expectedtokens)
        {
            if (LookAheadToken != null && LookAheadToken.Type != TokenType._UNDETERMINED_ && LookAheadToken.Type != TokenType._NONE_)
                return LookAheadToken;

            List<TokenType> expectedlist = AllTokenList;
            if (expectedtokens.Length > 0)
            {
                expectedlist = new List<TokenType>(expectedtokens);
                expectedlist.AddRange(SkipList);
            }

            int startpos = StartPos;
            Token currenttoken;
            do
            {
                int length = -1;
                TokenType tokentype = TokenType._UNDETERMINED_;
                currenttoken = new Token(startpos, startpos);
                foreach (TokenType type in expectedlist)
                {
                    Match match = Patterns[type].Match(Input, startpos);
                    if (match.Success && (match.Length > length || (match.Length == length && type < tokentype)))
                    {
                        length = match.Length;
                        tokentype = type;
                    }
                }

                if (length >= 0)
                {
                    currenttoken.EndPos = startpos + length;
                    currenttoken.Text = Input.Substring(startpos, length);
                    currenttoken.Type = tokentype;
                }
                else if (startpos < Input.Length)
                {
                    // Nothing expected matches: the next character is kept for the error message.
                    currenttoken.Text = Input.Substring(startpos, 1);
                }

                if (SkipList.Contains(currenttoken.Type))
                {
                    startpos = currenttoken.EndPos;
                    Skipped.Add(currenttoken);
                }
                else
                {
                    currenttoken.Skipped = Skipped;
                    Skipped = new List<Token>();
                }
            }
            while (SkipList.Contains(currenttoken.Type));

            LookAheadToken = currenttoken;
            return currenttoken;
        }
    }
}
