namespace DordaTro.SqlScript.Parsers.PythiaScript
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
            Add(TokenType.BR_OPEN, @"\(");
            Add(TokenType.BR_CLOSE, @"\)");
            Add(TokenType.COMMA, @",");
            Add(TokenType.SEMICOLON, @";");
            // Both "=" and "==" give COMPARE_EQUAL.
            Add(TokenType.COMPARE_EQUAL, @"==?");
            // "<>" is two characters, so longest match picks it over COMPARE_LESS at the same
            // position.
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
            // A keyword such as "table" also matches here at the same length, and digits match
            // too, so "50" is both an IDENT and a TYPE_SIZE.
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
            // Alternatives are tried in the order listed and must end at a word boundary:
            // "SMALLINT" fails SMALLINTEGER and then matches SMALLINT, while "INTEGERS" matches
            // nothing.
            Add(TokenType.TYPE, @"(?i)(?:INTEGER|INT|SINGLE|FLOAT|DOUBLE|DATETIME|SMALLINTEGER|SMALLINT|BIGINTEGER|BIGINT|UINTEGER|UINT|USMALLINTEGER|USMALLINT|UBIGINTEGER|UBIGINT|BOOLEAN|BOOL|BIT|DECIMAL|BYTE|SBYTE|TIMESPAN|GUID|UNIQUEIDENTIFIER)\b");
            // These are the types that may take a size, and EvalColumn reads them after TYPE.
            Add(TokenType.TYPE_VAR, @"(?i)(?:VARCHAR|CHAR|NVARCHAR|NCHAR|VARBINARY)\b");
            // Digits only, with no sign or decimal point.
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
    }
}
