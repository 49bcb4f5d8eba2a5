/*
 * Splits a SQL-like column definition string into tokens on demand by trying a set of regular
 * expressions at the current position and keeping the longest match. Init sets the text and resets
 * the position. LookAhead finds and caches the next token without moving. Scan takes that token
 * and moves StartPos past it. Whitespace and comments are matched along the way, collected in
 * Skipped, and attached to the next real token, so callers never receive them as tokens of their
 * own. Callers pass the token types they accept, which narrows the patterns tried at each step.
 */
namespace DordaTro.SqlScript.Parsers.ColumnScript
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;

    using DordaTro.Common;

    public class Scanner
    {
        public string Input;
        public int StartPos;
        public int EndPos;

        public int CurrentLine;
        public int CurrentColumn;
        public int CurrentPosition;

        public List<Token> Skipped;

        /// <summary>
        /// Each pattern begins with \G, so Match(Input, pos) succeeds only for a token starting
        /// exactly at pos. In alternations such as PLUSMINUS, MULTDIV, TYPE and TYPE_VAR, \G binds
        /// only to the first branch, which is why LookAhead also checks the match index.
        /// </summary>
        public Dictionary<TokenType, Regex> Patterns;

        /// <summary>
        /// Holds the result of the last LookAhead until Scan consumes it or Init clears it.
        /// </summary>
        private Token LookAheadToken;
        private List<TokenType> AllTokenList;
        /// <summary>
        /// Types that are matched and stepped over but never returned from LookAhead or Scan.
        /// </summary>
        private List<TokenType> SkipList;

        public Scanner()
        {
            Regex r;
            Patterns = new Dictionary<TokenType, Regex>();
            AllTokenList = new List<TokenType>();
            LookAheadToken = null;
            Skipped = new List<Token>();

            SkipList = new List<TokenType>();
            SkipList.Add(TokenType.WHITESPACE);
            SkipList.Add(TokenType.COMMENTLINE);
            SkipList.Add(TokenType.COMMENTBLOCK);

            // Matches a zero-length end of input. At the end of the text nothing else matches, so
            // its length of 0 still beats the starting length of -1.
            r = new Regex(@"(?-m)$", RegexOptions.None);
            Patterns.Add(TokenType.EOF, r);
            AllTokenList.Add(TokenType.EOF);

            r = new Regex(@"\G\s+", RegexOptions.None);
            Patterns.Add(TokenType.WHITESPACE, r);
            AllTokenList.Add(TokenType.WHITESPACE);

            r = new Regex(@"\G--[^\n]*\n?", RegexOptions.None);
            Patterns.Add(TokenType.COMMENTLINE, r);
            AllTokenList.Add(TokenType.COMMENTLINE);

            r = new Regex(@"\G/\*[^*]*\*+(?:[^/*][^*]*\*+)*/", RegexOptions.None);
            Patterns.Add(TokenType.COMMENTBLOCK, r);
            AllTokenList.Add(TokenType.COMMENTBLOCK);

            // The optional leading minus means "-5" becomes a NUMBER of length 2 rather than a
            // PLUSMINUS of length 1.
            r = new Regex(@"\G-?[0-9]+", RegexOptions.None);
            Patterns.Add(TokenType.NUMBER, r);
            AllTokenList.Add(TokenType.NUMBER);

            r = new Regex(@"\G\+|-", RegexOptions.None);
            Patterns.Add(TokenType.PLUSMINUS, r);
            AllTokenList.Add(TokenType.PLUSMINUS);

            r = new Regex(@"\G\*|/", RegexOptions.None);
            Patterns.Add(TokenType.MULTDIV, r);
            AllTokenList.Add(TokenType.MULTDIV);

            r = new Regex(@"\G\(", RegexOptions.None);
            Patterns.Add(TokenType.BR_OPEN, r);
            AllTokenList.Add(TokenType.BR_OPEN);

            r = new Regex(@"\G\)", RegexOptions.None);
            Patterns.Add(TokenType.BR_CLOSE, r);
            AllTokenList.Add(TokenType.BR_CLOSE);

            r = new Regex(@"\G,", RegexOptions.None);
            Patterns.Add(TokenType.COMMA, r);
            AllTokenList.Add(TokenType.COMMA);

            r = new Regex(@"\G;", RegexOptions.None);
            Patterns.Add(TokenType.SEMICOLON, r);
            AllTokenList.Add(TokenType.SEMICOLON);

            r = new Regex(@"\G=", RegexOptions.None);
            Patterns.Add(TokenType.COMPARE_EQUAL, r);
            AllTokenList.Add(TokenType.COMPARE_EQUAL);

            r = new Regex(@"\G[\w\._]+", RegexOptions.None);
            Patterns.Add(TokenType.IDENT, r);
            AllTokenList.Add(TokenType.IDENT);

            r = new Regex(@"\G\[(?:[^\]]|\]\])*\]", RegexOptions.None);
            Patterns.Add(TokenType.IDENT_BRACED, r);
            AllTokenList.Add(TokenType.IDENT_BRACED);

            r = new Regex(@"\G\""(?:[^\""]|\""\"")*\""", RegexOptions.None);
            Patterns.Add(TokenType.IDENT_QUOTED, r);
            AllTokenList.Add(TokenType.IDENT_QUOTED);

            r = new Regex(@"\G\'(?:[^\']|\'\')*\'", RegexOptions.None);
            Patterns.Add(TokenType.IDENT_STRING, r);
            AllTokenList.Add(TokenType.IDENT_STRING);

            r = new Regex(@"\G`(?:[^`]|``)*`", RegexOptions.None);
            Patterns.Add(TokenType.IDENT_STRING2, r);
            AllTokenList.Add(TokenType.IDENT_STRING2);

            // Keywords also match IDENT. "COLUMN" ties with IDENT at length 6, and the tie goes to
            // the lower TypeToken value. "COLUMNS" is an IDENT because 7 beats 6.
            r = new Regex(@"\G(?i)COLUMN", RegexOptions.None);
            Patterns.Add(TokenType.COLUMN, r);
            AllTokenList.Add(TokenType.COLUMN);

            r = new Regex(@"\G(?i)INTEGER|INT|SINGLE|FLOAT|DOUBLE|DATETIME|SMALLINTEGER|SMALLINT|BIGINTEGER|BIGINT|UINTEGER|UINT|USMALLINTEGER|USMALLINT|UBIGINTEGER|UBIGINT|BOOLEAN|BOOL|BIT|DECIMAL|BYTE|SBYTE|TIMESPAN|GUID|UNIQUEIDENTIFIER", RegexOptions.None);
            Patterns.Add(TokenType.TYPE, r);
            AllTokenList.Add(TokenType.TYPE);

            r = new Regex(@"\G(?i)VARCHAR|CHAR|NVARCHAR|NCHAR|VARBINARY", RegexOptions.None);
            Patterns.Add(TokenType.TYPE_VAR, r);
            AllTokenList.Add(TokenType.TYPE_VAR);

            // Matches the same text as an unsigned NUMBER. When both are expected, the lower enum
            // value wins the tie.
            r = new Regex(@"\G\d+", RegexOptions.None);
            Patterns.Add(TokenType.TYPE_SIZE, r);
            AllTokenList.Add(TokenType.TYPE_SIZE);

            r = new Regex(@"\G(?i)WITH", RegexOptions.None);
            Patterns.Add(TokenType.WITH, r);
            AllTokenList.Add(TokenType.WITH);

            r = new Regex(@"\G(?i)AS", RegexOptions.None);
            Patterns.Add(TokenType.AS, r);
            AllTokenList.Add(TokenType.AS);

            r = new Regex(@"\G(?i)EQUALS", RegexOptions.None);
            Patterns.Add(TokenType.EQUALS, r);
            AllTokenList.Add(TokenType.EQUALS);
        }

        /// <summary>
        /// Must be called before LookAhead or Scan. It leaves Skipped untouched.
        /// </summary>
        public void Init(string input)
        {
            StartPos = 0;
            EndPos = 0;
            CurrentLine = 0;
            CurrentColumn = 0;
            CurrentPosition = 0;
            LookAheadToken = null;
            Input = input;
        }

        /// <summary>
        /// Builds a token spanning the current StartPos..EndPos with the given type and no text.
        /// </summary>
        public Token GetToken(TokenType type)
        {
            Token t = new Token(StartPos, EndPos);
            t.Type = type;
            return t;
        }

        /// <summary>
        /// The returned token's EndPos already lies past any whitespace or comments skipped before
        /// it, so the next scan starts right after the token itself.
        /// </summary>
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
            int startpos = StartPos;
            Token currenttoken = null;
            List<TokenType> expectedlist;

            // A cached token is returned whatever types are passed now. A second LookAhead with
            // different expected types gets the first result until Scan clears the cache.
            if (LookAheadToken != null && LookAheadToken.Type != TokenType._UNDETERMINED_ && LookAheadToken.Type != TokenType._NONE_)
            {
                return LookAheadToken;
            }

            // With no types given, every pattern is tried, including the skip types. Otherwise the
            // skip types are appended so whitespace and comments can still be stepped over.
            if (expectedtokens.Length == 0)
            {
                expectedlist = AllTokenList;
            }
            else
            {
                expectedlist = new List<TokenType>(expectedtokens);
                expectedlist.AddRange(SkipList);
            }

            do
            {
                int length = -1;
                // The int.MaxValue starting value makes any real type compare lower in the tie
                // rule below.
                TokenType tokenType = (TokenType)int.MaxValue;
                currenttoken = new Token(startpos, EndPos);

                for (int j = 0; j < expectedlist.Count; j++)
                {
                    Regex regexpattern = Patterns[expectedlist[j]];
                    Match currentmatch = regexpattern.Match(Input, startpos);
                    if (!currentmatch.Success)
                    {
                        continue;
                    }

                    // Rejects matches found further along the input, which the unanchored
                    // alternation branches and the EOF pattern can produce.
                    if (currentmatch.Index != startpos)
                    {
                        continue;
                    }

                    // The longest match wins. On equal length, the type with the smaller numeric
                    // value wins, so the outcome depends on the enum's order, not on list order.
                    if (currentmatch.Length > length)
                    {
                        length = currentmatch.Length;
                        tokenType = expectedlist[j];
                    }
                    else
                    {
                        if (currentmatch.Length != length)
                        {
                            continue;
                        }

                        if ((int)expectedlist[j] >= (int)tokenType)
                        {
                            continue;
                        }

                        length = currentmatch.Length;
                        tokenType = expectedlist[j];
                    }
                }

                // The length stays -1 when no pattern matched at startpos. In that case no type or
                // end position is set here.
                if ((int)tokenType >= 0 && length >= 0)
                {
                    currenttoken.EndPos = startpos + length;
                    currenttoken.Text = Input.Substring(currenttoken.StartPos, length);
                    currenttoken.Type = tokenType;
                }
                else if (currenttoken.StartPos < currenttoken.EndPos - 1)
                {
                    currenttoken.Text = Input.Substring(currenttoken.StartPos, 1);
                }

                // A skip-type token moves the local start past itself and waits in Skipped. The
                // first non-skip token takes the whole list, and a fresh list begins. For "  --
                // x\nCOLUMN", the whitespace and comment are attached to the COLUMN token.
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

            // Caches the token so Scan, or a repeated LookAhead, reuses it without matching again.
            LookAheadToken = currenttoken;
            return currenttoken;
        }
    }
}
