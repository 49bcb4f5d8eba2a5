namespace DordaTro.SqlScript.Parsers.PythiaScript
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
            SkipList.Add(TokenType.WHITESPACE);
            SkipList.Add(TokenType.COMMENTLINE);
            SkipList.Add(TokenType.COMMENTBLOCK);

            Add(TokenType.EOF, @"\z");
            Add(TokenType.WHITESPACE, @"\s+");
            Add(TokenType.COMMENTLINE, @"--[^\r\n]*");
            Add(TokenType.COMMENTBLOCK, @"/\*[^*]*\*+(?:[^/*][^*]*\*+)*/");
            Add(TokenType.BR_OPEN, @"\(");
            Add(TokenType.BR_CLOSE, @"\)");
            Add(TokenType.COMMA, @",");
            Add(TokenType.SEMICOLON, @";");
            Add(TokenType.COMPARE_EQUAL, @"==?");
            Add(TokenType.COMPARE_NOT_EQUAL, @"<>|!=");
            Add(TokenType.COMPARE_LESS, @"<");
            Add(TokenType.COMPARE_GREATER, @">");
            Add(TokenType.COMPARE_LESS_OR_EQUAL, @"<=");
            Add(TokenType.COMPARE_GREATER_OR_EQUAL, @">=");
            Add(TokenType.COMPARE_BETWEEN, @"(?i)(?:not\s+)?between\b");
            Add(TokenType.COMPARE_CONTAINS, @"(?i)(?:not\s+)?contains\b");
            Add(TokenType.COMPARE_STARTS, @"(?i)(?:not\s+)?starts(?:\s+with)?\b");
            Add(TokenType.COMPARE_ENDS, @"(?i)(?:not\s+)?ends(?:\s+with)?\b");
            Add(TokenType.COMPARE_MATCHES, @"(?i)(?:not\s+)?matches\b");
            Add(TokenType.IDENT, @"[\w\.]+");
            Add(TokenType.IDENT_BRACED, @"\[(?:[^\]]|\]\])*\]");
            Add(TokenType.IDENT_QUOTED, @"""(?:[^""]|"""")*""");
            Add(TokenType.IDENT_STRING, @"'(?:[^']|'')*'");
            Add(TokenType.IDENT_STRING2, @"`(?:[^`]|``)*`");
            Add(TokenType.CREATE, @"(?i)create\b");
            Add(TokenType.TABLE, @"(?i)table\b");
            Add(TokenType.COLUMN, @"(?i)column\b");
            Add(TokenType.CONSTRAINT, @"(?i)constraint\b");
            Add(TokenType.ADD, @"(?i)add\b");
            Add(TokenType.ALTER, @"(?i)alter\b");
            Add(TokenType.DROP, @"(?i)drop\b");
            Add(TokenType.TYPE, @"(?i)(?:INTEGER|INT|SINGLE|FLOAT|DOUBLE|DATETIME|SMALLINTEGER|SMALLINT|BIGINTEGER|BIGINT|UINTEGER|UINT|USMALLINTEGER|USMALLINT|UBIGINTEGER|UBIGINT|BOOLEAN|BOOL|BIT|DECIMAL|BYTE|SBYTE|TIMESPAN|GUID|UNIQUEIDENTIFIER)\b");
            Add(TokenType.TYPE_VAR, @"(?i)(?:VARCHAR|CHAR|NVARCHAR|NCHAR|VARBINARY)\b");
            Add(TokenType.TYPE_SIZE, @"\d+");
            Add(TokenType.WITH, @"(?i)with\b");
            Add(TokenType.AS, @"(?i)as\b");
            Add(TokenType.EQUALS, @"(?i)equals\b");
            Add(TokenType.KEY, @"(?i)key\b");
            Add(TokenType.PRIMARY, @"(?i)primary\b");
            Add(TokenType.UNIQUE, @"(?i)unique\b");
            Add(TokenType.FOREIGN, @"(?i)foreign\b");
            Add(TokenType.REFERENCES, @"(?i)references\b");
            Add(TokenType.FORMAT, @"(?i)format\b");
            Add(TokenType.CONDITION, @"(?i)condition\b");
            Add(TokenType.FOR, @"(?i)for\b");
            Add(TokenType.TITLE, @"(?i)title\b");
            Add(TokenType.EXIT, @"(?i)exit\b");
            Add(TokenType.ERROR, @"(?i)error\b");
            Add(TokenType.WAIT, @"(?i)wait\b");
            Add(TokenType.EVENT, @"(?i)event\b");
            Add(TokenType.ON, @"(?i)on\b");
            Add(TokenType.UPDATE, @"(?i)update\b");
            Add(TokenType.DELETE, @"(?i)delete\b");
            Add(TokenType.ACCEPT, @"(?i)accept\b");
            Add(TokenType.CASCADE, @"(?i)cascade\b");
            Add(TokenType.NONE, @"(?i)none\b");
            Add(TokenType.SET, @"(?i)set\b");
            Add(TokenType.DEFAULT, @"(?i)default\b");
            Add(TokenType.NULL, @"(?i)null\b");
            Add(TokenType.PRAGMA, @"(?i)pragma\b");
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
