/*
 * Holds the scan state shared by every scanner: the input, the current positions, a cached
 * look-ahead token and the skipped tokens waiting to be attached. Init must be called before
 * scanning. LookAhead reads a token without consuming it, and Scan consumes it and moves the
 * positions past it. The token enum must define _NONE_ and _UNDETERMINED_.
 */
namespace DordaTro.SqlScript.Parsers
{
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Splits the input into tokens for the parser. LookAhead tries only the token types the
    /// parser expects at that point (plus the skip list), takes the longest match and, on equal
    /// length, the type declared first in TokenType. The deriving Scanner adds its patterns.
    /// </summary>
    public class ScannerBase<TTokenType, TToken>
        where TToken : TokenBase<TTokenType, TToken>, new()
    {
        /// <summary>
        /// Enum.Parse throws if the enum lacks these names, which makes the type initializer fail
        /// on first use.
        /// </summary>
        private static readonly TTokenType None = (TTokenType)Enum.Parse(typeof(TTokenType), "_NONE_");
        private static readonly TTokenType Undetermined = (TTokenType)Enum.Parse(typeof(TTokenType), "_UNDETERMINED_");
        /// <summary>
        /// Compares the underlying enum values, so "declared first" means the lower value, which
        /// matches declaration order when values are not set explicitly.
        /// </summary>
        private static readonly Comparer<TTokenType> Order = Comparer<TTokenType>.Default;

        public string Input;
        public int StartPos;
        public int EndPos;

        /// <summary>
        /// Skip-list tokens met since the last real token; they are handed to that token and the
        /// list is restarted.
        /// </summary>
        public List<TToken> Skipped;

        public Dictionary<TTokenType, Regex> Patterns;

        private TToken LookAheadToken;
        private List<TTokenType> AllTokenList;
        protected List<TTokenType> SkipList;

        public ScannerBase()
        {
            Patterns = new Dictionary<TTokenType, Regex>();
            AllTokenList = new List<TTokenType>();
            Skipped = new List<TToken>();
            SkipList = new List<TTokenType>();
        }

        /// <summary>
        /// The pattern is wrapped in a group so every alternative, such as both parts of
        /// "&lt;&gt;|!=", is anchored by \G; adding the same type twice throws from Dictionary.Add.
        /// </summary>
        protected void Add(TTokenType type, string pattern)
        {
            // Every pattern is anchored with \G, so it can only match where the scan stands.
            Patterns.Add(type, new Regex(@"\G(?:" + pattern + ")"));
            AllTokenList.Add(type);
        }

        /// <summary>
        /// Resets the positions, the look-ahead cache and the skipped list for new input, so one
        /// scanner can be reused.
        /// </summary>
        public void Init(string input)
        {
            StartPos = 0;
            EndPos = 0;
            LookAheadToken = null;
            Skipped = new List<TToken>();
            Input = input;
        }

        /// <summary>
        /// Builds a token at the current positions with the given type and no text.
        /// </summary>
        public TToken GetToken(TTokenType type)
        {
            return new TToken { StartPos = StartPos, EndPos = EndPos, Type = type };
        }

        /// <summary>
        /// Consumes the looked-ahead token; both positions move to its end, which is past any
        /// skipped tokens before it.
        /// </summary>
        public TToken Scan(params TTokenType[] expectedtokens)
        {
            TToken currenttoken = LookAhead(expectedtokens);
            LookAheadToken = null;
            StartPos = currenttoken.EndPos;
            EndPos = currenttoken.EndPos;
            return currenttoken;
        }

        public TToken LookAhead(params TTokenType[] expectedtokens)
        {
            // A cached token is returned whatever tokens this call expects; only an _UNDETERMINED_
            // or _NONE_ cache is scanned again.
            if (LookAheadToken != null && Order.Compare(LookAheadToken.Type, Undetermined) != 0 && Order.Compare(LookAheadToken.Type, None) != 0)
                return LookAheadToken;

            // With no expected tokens every pattern is tried, the skip-list ones included.
            List<TTokenType> expectedlist = AllTokenList;
            if (expectedtokens.Length > 0)
            {
                expectedlist = new List<TTokenType>(expectedtokens);
                expectedlist.AddRange(SkipList);
            }

            int startpos = StartPos;
            TToken currenttoken;
            do
            {
                int length = -1;
                TTokenType tokentype = Undetermined;
                currenttoken = new TToken { StartPos = startpos, EndPos = startpos };
                foreach (TTokenType type in expectedlist)
                {
                    Match match = Patterns[type].Match(Input, startpos);
                    // At "<=" with COMPARE_LESS and COMPARE_LESS_OR_EQUAL expected, the lengths 1
                    // and 2 pick COMPARE_LESS_OR_EQUAL; starting from -1 lets a zero-length match
                    // such as EOF's \z at the end win.
                    if (match.Success && (match.Length > length || (match.Length == length && Order.Compare(type, tokentype) < 0)))
                    {
                        length = match.Length;
                        tokentype = type;
                    }
                }

                // When nothing matched, EndPos stays equal to StartPos, so a Scan of that token
                // does not advance.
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

                // A skipped token moves the start past itself and the loop tries again; any other
                // token takes the collected list and a fresh one is started.
                if (SkipList.Contains(currenttoken.Type))
                {
                    startpos = currenttoken.EndPos;
                    Skipped.Add(currenttoken);
                }
                else
                {
                    currenttoken.Skipped = Skipped;
                    Skipped = new List<TToken>();
                }
            }
            while (SkipList.Contains(currenttoken.Type));

            // Cached so repeated LookAhead calls and the next Scan get this same token without
            // matching again.
            LookAheadToken = currenttoken;
            return currenttoken;
        }
    }
}
