/*
 * Defines the token patterns that split a whole SQL script into text, strings, comments,
 * directives, GO separators and embedded "<# ... #>" script blocks. No skip list is set, so
 * whitespace and comments come back as ordinary tokens.
 */
namespace DordaTro.SqlScript.Parsers.GlobalScript
{
    /// <summary>
    /// The scanner of this script language: its skip list and token patterns (see ScannerBase).
    /// </summary>
    public class Scanner : ScannerBase<TokenType, Token>
    {
        public Scanner()
        {
            Add(TokenType.EOF, @"\z");
            Add(TokenType.WHITESPACE, @"\s+");
            Add(TokenType.COMMENTBLOCK, @"/\*[^*]*\*+(?:[^/*][^*]*\*+)*/");
            Add(TokenType.COMMENTLINE, @"--[^\r\n]*");
            // The lookbehind allows only spaces or tabs before "#" on its line, and the token runs
            // to the end of that line, as in "  #define X 1".
            Add(TokenType.DIRECTIVE, @"(?<=(?:^|\n)[ \t]*)#[ \t]*(?i:define|undef|ifdef|ifndef|if|elseif|elif|else|endif|include|region|endregion)\b[^\r\n]*");
            // GO counts only when it stands alone on its line, in any case, followed by nothing
            // but spaces or tabs.
            Add(TokenType.SEPARATOR, @"(?<=(?:^|\n)[ \t]*)(?i:GO)(?=[ \t]*(?:\r?\n|\z))");
            // A text run stops before whitespace, quotes, brackets, "<", "#" or a comment start;
            // "a-b" is one token but "a--b" stops after "a".
            Add(TokenType.TEXT, @"(?:[^\s\'""`\[\]<#/-]|-(?!-)|/(?!\*))+");
            Add(TokenType.IDENT_BRACED, @"\[(?:[^\]]|\]\])*\]");
            Add(TokenType.IDENT_QUOTED, @"""(?:[^""]|"""")*""");
            Add(TokenType.IDENT_STRING, @"'(?:[^']|'')*'");
            Add(TokenType.IDENT_STRING2, @"`(?:[^`]|``)*`");
            // A lone quote or bracket matches only when the full string patterns above cannot
            // close it, since a closed string is always the longer match.
            Add(TokenType.SINGLE_QUOTE, @"'");
            Add(TokenType.DOUBLE_QUOTE, @"""");
            Add(TokenType.SINGLE_QUOTE2, @"`");
            Add(TokenType.SQUAREBRACE_OPEN, @"\[");
            Add(TokenType.SQUAREBRACE_CLOSE, @"\]");
            Add(TokenType.LESSTHAN, @"<");
            Add(TokenType.NUMBER_SIGN, @"#");
            // At "<#", longest match picks this over LESSTHAN.
            Add(TokenType.PYTHIASCRIPT_START, @"<#");
            Add(TokenType.PYTHIASCRIPT_END, @"#>");
        }
    }
}
