/*
 * Defines the token patterns of the directive language: #define, #undef, #if and its branches,
 * #region, #include, and the comparisons used in conditions. Only whitespace is skipped. Ties are
 * settled by TokenType order and not by the order of the Add calls, so reordering these lines does
 * not change which token wins.
 */
namespace DordaTro.SqlScript.Parsers.DirectiveScript
{
    /// <summary>
    /// The scanner of this script language: its skip list and token patterns (see ScannerBase).
    /// </summary>
    public class Scanner : ScannerBase<TokenType, Token>
    {
        public Scanner()
        {
            SkipList.Add(TokenType.WHITESPACE);
            Add(TokenType.EOF, @"\z");
            Add(TokenType.WHITESPACE, @"\s+");
            // A leading minus and dots are allowed, so "-1" and "a.b" are single tokens; a keyword
            // such as "if" matches IDENT at the same length.
            Add(TokenType.IDENT, @"-?[\w\.]+");
            // In this and the next three patterns the closing character is escaped by doubling it,
            // so [a]]b], "a""b", 'it''s' and `x``y` are each one token.
            Add(TokenType.IDENT_BRACED, @"\[(?:[^\]]|\]\])*\]");
            Add(TokenType.IDENT_QUOTED, @"""(?:[^""]|"""")*""");
            Add(TokenType.IDENT_STRING, @"'(?:[^']|'')*'");
            Add(TokenType.IDENT_STRING2, @"`(?:[^`]|``)*`");
            Add(TokenType.BR_OPEN, @"\(");
            Add(TokenType.BR_CLOSE, @"\)");
            Add(TokenType.DIRECTIVE_START, @"#");
            // Both "=" and "==" give COMPARE_EQUAL.
            Add(TokenType.COMPARE_EQUAL, @"==?");
            Add(TokenType.COMPARE_NOT_EQUAL, @"<>|!=");
            Add(TokenType.COMPARE_LESS, @"<");
            Add(TokenType.COMPARE_GREATER, @">");
            // At "<=", longest match picks this type over COMPARE_LESS.
            Add(TokenType.COMPARE_LESS_OR_EQUAL, @"<=");
            Add(TokenType.COMPARE_GREATER_OR_EQUAL, @">=");
            // An optional "not" prefix becomes part of the same token, so "NOT BETWEEN" is one
            // token.
            Add(TokenType.COMPARE_BETWEEN, @"(?i)(?:not\s+)?between\b");
            Add(TokenType.COMPARE_CONTAINS, @"(?i)(?:not\s+)?contains\b");
            Add(TokenType.COMPARE_STARTS, @"(?i)(?:not\s+)?starts(?:\s+with)?\b");
            Add(TokenType.COMPARE_ENDS, @"(?i)(?:not\s+)?ends(?:\s+with)?\b");
            Add(TokenType.COMPARE_MATCHES, @"(?i)(?:not\s+)?matches\b");
            Add(TokenType.AND, @"(?i)and\b");
            Add(TokenType.OR, @"(?i)or\b");
            Add(TokenType.IF, @"(?i)if\b");
            Add(TokenType.ELSEIF, @"(?i)elseif\b");
            Add(TokenType.ELIF, @"(?i)elif\b");
            Add(TokenType.ENDIF, @"(?i)endif\b");
            Add(TokenType.ELSE, @"(?i)else\b");
            Add(TokenType.UNDEF, @"(?i)undef\b");
            Add(TokenType.DEFINE, @"(?i)define\b");
            // Takes the rest of the line without leading or trailing blanks, so "x = 1  " gives "x
            // = 1"; because it usually outmatches other patterns by length, the parser's expected
            // list decides when it is tried.
            Add(TokenType.DEFINE_VALUE, @"\S(?:[^\r\n]*\S)?");
            Add(TokenType.IFDEF, @"(?i)ifdef\b");
            Add(TokenType.IFNDEF, @"(?i)ifndef\b");
            Add(TokenType.REGION, @"(?i)region\b");
            Add(TokenType.ENDREGION, @"(?i)endregion\b");
            // Same rest-of-line form as DEFINE_VALUE.
            Add(TokenType.REGION_DESCRIPTION, @"\S(?:[^\r\n]*\S)?");
            Add(TokenType.INCLUDE, @"(?i)include\b");
        }
    }
}
