/*
 * Defines the token patterns of the format condition language (FORMAT, CONDITION, WITH, FOR,
 * identifiers, strings and "="). Whitespace, "--" line comments and block comments are skipped and
 * never reach the parser.
 */
namespace DordaTro.SqlScript.Parsers.FormatConditionScript
{
    /// <summary>
    /// The scanner of this script language: its skip list and token patterns (see ScannerBase).
    /// </summary>
    public class Scanner : ScannerBase<TokenType, Token>
    {
        public Scanner()
        {
            SkipList.Add(TokenType.WHITESPACE);
            SkipList.Add(TokenType.COMMENTLINE);
            SkipList.Add(TokenType.COMMENTBLOCK);
            Add(TokenType.EOF, @"\z");
            Add(TokenType.WHITESPACE, @"\s+");
            Add(TokenType.COMMENTLINE, @"--[^\r\n]*");
            Add(TokenType.COMMENTBLOCK, @"/\*[^*]*\*+(?:[^/*][^*]*\*+)*/");
            Add(TokenType.COMMA, @",");
            Add(TokenType.IDENT, @"[\w\.]+");
            Add(TokenType.IDENT_BRACED, @"\[(?:[^\]]|\]\])*\]");
            Add(TokenType.IDENT_QUOTED, @"""(?:[^""]|"""")*""");
            Add(TokenType.IDENT_STRING, @"'(?:[^']|'')*'");
            Add(TokenType.IDENT_STRING2, @"`(?:[^`]|``)*`");
            // Accepts only a single "=", unlike the "==?" pattern of the directive and
            // PythiaScript scanners.
            Add(TokenType.COMPARE_EQUAL, @"=");
            Add(TokenType.FORMAT, @"(?i)format\b");
            Add(TokenType.CONDITION, @"(?i)condition\b");
            Add(TokenType.WITH, @"(?i)with\b");
            Add(TokenType.FOR, @"(?i)for\b");
        }
    }
}
