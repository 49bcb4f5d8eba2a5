/*
 * Turns a script into a parse tree in which the input is a flat run of single-token pieces:
 * text-like tokens, comments, script start and end markers, directives and separators. Parse
 * initialises the scanner with the input. Parse_GlobalScript then hangs one Start node under the
 * tree root and keeps peeking at the next token, handing it to a sub-parser that scans one token
 * and wraps it in a named node. The scanner and the tree being built are held in fields that every
 * method shares, so Parse must set them first, and one instance cannot run two parses at once.
 * Mismatches are added to the tree's Errors list, and a non-EOF token after the run ends the
 * parse.
 */
namespace DordaTro.SqlScript.Parsers.GlobalScript
{
    public class Parser
    {
        /// <summary>
        /// Token source for every method. LookAhead only peeks, Scan consumes, and GetToken
        /// supplies the token that each rule node (Start, Text, Comment and so on) is created from.
        /// </summary>
        private Scanner m_scanner;
        /// <summary>
        /// Tree currently being built, set by Parse before any sub-parser runs. Every Parse_ method
        /// appends its ParseError entries to this tree's Errors list, so it must be the same tree
        /// that is passed down as nodes.
        /// </summary>
        private ParseTree m_tree;

        #region Constructors

        /// <summary>
        /// The scanner is kept for the life of the parser and re-initialised by each Parse call, so
        /// one Parser can parse many inputs one after another but not at the same time.
        /// </summary>
        public Parser(Scanner scanner)
        {
            m_scanner = scanner;
        }

        #endregion


        #region Routines

        /// <summary>
        /// A fresh ParseTree is made on every call, so nodes and errors from earlier parses never
        /// leak into this result.
        /// </summary>
        public ParseTree Parse( string input )
        {
            m_tree = new ParseTree();
            return Parse( input, m_tree );
        }

        /// <summary>
        /// Lets the caller supply the tree to fill. Nothing here clears it, so any nodes or Errors
        /// it already holds are kept and the new Start node and errors are added after them.
        /// </summary>
        public ParseTree Parse( string input, ParseTree tree )
        {
            // Init must come before parsing so the first LookAhead sees the start of this input
            // and not leftover state from a previous call.
            m_scanner.Init(input);
            m_tree = tree;

            // All nodes hang under the given tree, which acts as the root; errors go to m_tree,
            // which was just pointed at the same object.
            Parse_GlobalScript(tree);
            // After parsing, the tree is given the scanner's Skipped collection, so whatever the
            // scanner passed over while reading this input travels with the result.
            tree.Skipped = m_scanner.Skipped;

            return tree;
        }

        /// <summary>
        /// Builds root -&gt; Start -&gt; one child per top-level token, then an EOF leaf. For
        /// example, peeked tokens COMMENTLINE, WHITESPACE, TEXT, EOF give Start with children
        /// Comment(COMMENTLINE), Text(WHITESPACE), Text(TEXT) and the EOF leaf. Each Text node
        /// holds exactly one token; neighbouring text tokens are not merged.
        /// </summary>
        private void Parse_GlobalScript(ParseNode node)
        {
            Token token;
            ParseNode child;
            // Top-level pieces are added under this Start node, not under the root itself; the
            // root gets only this one child.
            ParseNode traverser = node.CreateNode(m_scanner.GetToken(TokenType.Start), "Start");
            node.Nodes.Add(traverser);

            // These nineteen types are exactly the ones the while condition accepts and the switch
            // dispatches. Any other type, EOF included, ends the loop. A new token type has to be
            // added to this list, to every copy of it below, to the condition and to the switch
            // together.
            token = m_scanner.LookAhead(TokenType.TEXT, TokenType.IDENT_STRING, TokenType.IDENT_BRACED,
                TokenType.IDENT_QUOTED, TokenType.IDENT_STRING2, TokenType.WHITESPACE,
                TokenType.SINGLE_QUOTE, TokenType.DOUBLE_QUOTE, TokenType.SINGLE_QUOTE2, 
                TokenType.SQUAREBRACE_OPEN, TokenType.SQUAREBRACE_CLOSE, TokenType.LESSTHAN,
                TokenType.NUMBER_SIGN, TokenType.COMMENTBLOCK, TokenType.COMMENTLINE,
                TokenType.PYTHIASCRIPT_START, TokenType.PYTHIASCRIPT_END, TokenType.DIRECTIVE,
                TokenType.SEPARATOR);
            while (token.Type == TokenType.TEXT || token.Type == TokenType.IDENT_STRING || 
                token.Type == TokenType.IDENT_BRACED || token.Type == TokenType.IDENT_QUOTED || 
                token.Type == TokenType.IDENT_STRING2 || token.Type == TokenType.WHITESPACE || 
                token.Type == TokenType.SINGLE_QUOTE || token.Type == TokenType.DOUBLE_QUOTE || 
                token.Type == TokenType.SINGLE_QUOTE2 || token.Type == TokenType.SQUAREBRACE_OPEN || 
                token.Type == TokenType.SQUAREBRACE_CLOSE || token.Type == TokenType.LESSTHAN || 
                token.Type == TokenType.NUMBER_SIGN || token.Type == TokenType.COMMENTBLOCK || 
                token.Type == TokenType.COMMENTLINE || token.Type == TokenType.PYTHIASCRIPT_START || 
                token.Type == TokenType.PYTHIASCRIPT_END || token.Type == TokenType.DIRECTIVE || 
                token.Type == TokenType.SEPARATOR)
            {
                token = m_scanner.LookAhead(TokenType.TEXT, TokenType.IDENT_STRING, TokenType.IDENT_BRACED,
                    TokenType.IDENT_QUOTED, TokenType.IDENT_STRING2, TokenType.WHITESPACE,
                    TokenType.SINGLE_QUOTE, TokenType.DOUBLE_QUOTE, TokenType.SINGLE_QUOTE2, 
                    TokenType.SQUAREBRACE_OPEN, TokenType.SQUAREBRACE_CLOSE, TokenType.LESSTHAN,
                    TokenType.NUMBER_SIGN, TokenType.COMMENTBLOCK, TokenType.COMMENTLINE,
                    TokenType.PYTHIASCRIPT_START, TokenType.PYTHIASCRIPT_END, TokenType.DIRECTIVE,
                    TokenType.SEPARATOR);
                // Thirteen text-like types share Parse_Text. Each other group has its own
                // sub-parser. Each sub-parser scans one token on its success path, which is what
                // moves the loop forward.
                switch (token.Type)
                {
                case TokenType.TEXT:
                case TokenType.IDENT_STRING:
                case TokenType.IDENT_BRACED:
                case TokenType.IDENT_QUOTED:
                case TokenType.IDENT_STRING2:
                case TokenType.WHITESPACE:
                case TokenType.SINGLE_QUOTE:
                case TokenType.DOUBLE_QUOTE:
                case TokenType.SINGLE_QUOTE2:
                case TokenType.SQUAREBRACE_OPEN:
                case TokenType.SQUAREBRACE_CLOSE:
                case TokenType.LESSTHAN:
                case TokenType.NUMBER_SIGN:
                    Parse_Text(traverser);
                    break;
                case TokenType.COMMENTBLOCK:
                case TokenType.COMMENTLINE:
                    Parse_Comment(traverser);
                    break;
                case TokenType.PYTHIASCRIPT_START:
                    Parse_PythiaScriptStart(traverser);
                    break;
                case TokenType.PYTHIASCRIPT_END:
                    Parse_PythiaScriptEnd(traverser);
                    break;
                case TokenType.DIRECTIVE:
                    Parse_Directive(traverser);
                    break;
                case TokenType.SEPARATOR:
                    Parse_Separator(traverser);
                    break;
                // Error code 0x0002 marks a token that matched none of the alternatives, as
                // opposed to 0x1001 for a specific expected token. Newlines are removed from the
                // token text so the message stays on one line.
                default:
                    m_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") +
                        "' found.", 0x0002, 0, token.StartPos, token.StartPos, token.Length));
                    break;
                }
                // Peek again after the sub-parser has consumed its token so the while condition
                // tests the next one.
                token = m_scanner.LookAhead(TokenType.TEXT, TokenType.IDENT_STRING, TokenType.IDENT_BRACED,
                    TokenType.IDENT_QUOTED, TokenType.IDENT_STRING2, TokenType.WHITESPACE,
                    TokenType.SINGLE_QUOTE, TokenType.DOUBLE_QUOTE, TokenType.SINGLE_QUOTE2, 
                    TokenType.SQUAREBRACE_OPEN, TokenType.SQUAREBRACE_CLOSE, TokenType.LESSTHAN,
                    TokenType.NUMBER_SIGN, TokenType.COMMENTBLOCK, TokenType.COMMENTLINE,
                    TokenType.PYTHIASCRIPT_START, TokenType.PYTHIASCRIPT_END, TokenType.DIRECTIVE,
                    TokenType.SEPARATOR);
            }

            // Once the loop stops, the only token accepted is EOF. The leaf is created and added
            // before the type check, so an offending token still appears in the tree under Start.
            token = m_scanner.Scan(TokenType.EOF);
            child = traverser.CreateNode(token, token.ToString());
            traverser.Token.UpdateRange(token);
            traverser.Nodes.Add(child);
            // Any token outside the nineteen loop types lands here. It is reported once, and
            // parsing ends without trying to recover or continue past it.
            if (token.Type != TokenType.EOF)
            {
                m_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") +
                    "' found. Expected " + TokenType.EOF.ToString(), 0x1001,
                    0, token.StartPos, token.StartPos, token.Length));
                // Returning here skips the range update below, so on this error the root's range
                // is not updated from Start.
                return;
            }

            // Reached only on clean EOF; the root's range is updated from the Start node, whose
            // range has just been updated with the EOF token.
            node.Token.UpdateRange(traverser.Token);
        }

        /// <parser input="text | IDENT_STRING | IDENT_BRACED | IDENT_QUOTED | IDENT_STRING2 | 
        /// WHITESPACE | SINGLE_QUOTE | DOUBLE_QUOTE | SINGLE_QUOTE2 | SQUAREBRACE_OPEN | 
        /// SQUAREBRACE_CLOSE | LESSTHAN | NUMBER_SIGN"/>
        private void Parse_Text(ParseNode node)
        {
            Token token;
            ParseNode traverser;
            // The Text wrapper node is added to the parent first and filled afterwards, so it
            // appears in the tree even when its token turns out to be wrong.
            ParseNode child = node.CreateNode(m_scanner.GetToken(TokenType.Text), "Text");
            node.Nodes.Add(child);

            // Peeks among the same thirteen types that Parse_GlobalScript routes here; the two
            // lists must stay in step or valid text would fall into the default branch.
            token = m_scanner.LookAhead(TokenType.TEXT, TokenType.IDENT_STRING, TokenType.IDENT_BRACED,
                TokenType.IDENT_QUOTED, TokenType.IDENT_STRING2, TokenType.WHITESPACE,
                TokenType.SINGLE_QUOTE, TokenType.DOUBLE_QUOTE, TokenType.SINGLE_QUOTE2,
                TokenType.SQUAREBRACE_OPEN, TokenType.SQUAREBRACE_CLOSE, TokenType.LESSTHAN,
                TokenType.NUMBER_SIGN);
            // Every case follows one pattern: scan the peeked type, add it as a leaf, update the
            // Text node's range, then report 0x1001 and return if Scan gave back a different type.
            switch (token.Type)
            {
            case TokenType.TEXT:
                // Scan is asked for the type LookAhead just reported, so the mismatch check below
                // fires only if the scanner reads differently on the consuming pass.
                token = m_scanner.Scan(TokenType.TEXT);
                traverser = child.CreateNode(token, token.ToString());
                child.Token.UpdateRange(token);
                child.Nodes.Add(traverser);
                // On a mismatch the leaf has already been added, so the unexpected token is kept
                // in the tree next to the error.
                if (token.Type != TokenType.TEXT)
                {
                    m_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") +
                        "' found. Expected " + TokenType.TEXT.ToString(), 0x1001,
                        0, token.StartPos, token.StartPos, token.Length));
                    // Returning here skips the parent's range update at the end of the method, so
                    // the parent's range does not take in a failed Text node.
                    return;
                }
                break;

            case TokenType.IDENT_STRING:
                token = m_scanner.Scan(TokenType.IDENT_STRING);
                traverser = child.CreateNode(token, token.ToString());
                child.Token.UpdateRange(token);
                child.Nodes.Add(traverser);
                if (token.Type != TokenType.IDENT_STRING)
                {
                    m_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") +
                        "' found. Expected " + TokenType.IDENT_STRING.ToString(), 0x1001,
                        0, token.StartPos, token.StartPos, token.Length));
                    return;
                }
                break;

            case TokenType.IDENT_BRACED:
                token = m_scanner.Scan(TokenType.IDENT_BRACED);
                traverser = child.CreateNode(token, token.ToString());
                child.Token.UpdateRange(token);
                child.Nodes.Add(traverser);
                if (token.Type != TokenType.IDENT_BRACED)
                {
                    m_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") +
                        "' found. Expected " + TokenType.IDENT_BRACED.ToString(), 0x1001,
                        0, token.StartPos, token.StartPos, token.Length));
                    return;
                }
                break;

            case TokenType.IDENT_QUOTED:
                token = m_scanner.Scan(TokenType.IDENT_QUOTED);
                traverser = child.CreateNode(token, token.ToString());
                child.Token.UpdateRange(token);
                child.Nodes.Add(traverser);
                if (token.Type != TokenType.IDENT_QUOTED)
                {
                    m_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") +
                        "' found. Expected " + TokenType.IDENT_QUOTED.ToString(), 
                        0x1001, 0, token.StartPos, token.StartPos, token.Length));
                    return;
                }
                break;

            case TokenType.IDENT_STRING2:
                token = m_scanner.Scan(TokenType.IDENT_STRING2);
                traverser = child.CreateNode(token, token.ToString());
                child.Token.UpdateRange(token);
                child.Nodes.Add(traverser);
                if (token.Type != TokenType.IDENT_STRING2)
                {
                    m_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") +
                        "' found. Expected " + TokenType.IDENT_STRING2.ToString(), 0x1001,
                        0, token.StartPos, token.StartPos, token.Length));
                    return;
                }
                break;

            case TokenType.WHITESPACE:
                token = m_scanner.Scan(TokenType.WHITESPACE);
                traverser = child.CreateNode(token, token.ToString());
                child.Token.UpdateRange(token);
                child.Nodes.Add(traverser);
                if (token.Type != TokenType.WHITESPACE)
                {
                    m_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") +
                        "' found. Expected " + TokenType.WHITESPACE.ToString(), 0x1001,
                        0, token.StartPos, token.StartPos, token.Length));
                    return;
                }
                break;

            case TokenType.SINGLE_QUOTE:
                token = m_scanner.Scan(TokenType.SINGLE_QUOTE);
                traverser = child.CreateNode(token, token.ToString());
                child.Token.UpdateRange(token);
                child.Nodes.Add(traverser);
                if (token.Type != TokenType.SINGLE_QUOTE)
                {
                    m_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") +
                        "' found. Expected " + TokenType.SINGLE_QUOTE.ToString(), 
                        0x1001, 0, token.StartPos, token.StartPos, token.Length));
                    return;
                }
                break;

            case TokenType.DOUBLE_QUOTE:
                token = m_scanner.Scan(TokenType.DOUBLE_QUOTE);
                traverser = child.CreateNode(token, token.ToString());
                child.Token.UpdateRange(token);
                child.Nodes.Add(traverser);
                if (token.Type != TokenType.DOUBLE_QUOTE)
                {
                    m_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") +
                        "' found. Expected " + TokenType.DOUBLE_QUOTE.ToString(), 0x1001,
                        0, token.StartPos, token.StartPos, token.Length));
                    return;
                }
                break;

            case TokenType.SINGLE_QUOTE2:
                token = m_scanner.Scan(TokenType.SINGLE_QUOTE2);
                traverser = child.CreateNode(token, token.ToString());
                child.Token.UpdateRange(token);
                child.Nodes.Add(traverser);
                if (token.Type != TokenType.SINGLE_QUOTE2)
                {
                    m_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") +
                        "' found. Expected " + TokenType.SINGLE_QUOTE2.ToString(), 
                        0x1001, 0, token.StartPos, token.StartPos, token.Length));
                    return;
                }
                break;

            case TokenType.SQUAREBRACE_OPEN:
                token = m_scanner.Scan(TokenType.SQUAREBRACE_OPEN);
                traverser = child.CreateNode(token, token.ToString());
                child.Token.UpdateRange(token);
                child.Nodes.Add(traverser);
                if (token.Type != TokenType.SQUAREBRACE_OPEN)
                {
                    m_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") +
                        "' found. Expected " + TokenType.SQUAREBRACE_OPEN.ToString(), 
                        0x1001, 0, token.StartPos, token.StartPos, token.Length));
                    return;
                }
                break;

            case TokenType.SQUAREBRACE_CLOSE:
                token = m_scanner.Scan(TokenType.SQUAREBRACE_CLOSE);
                traverser = child.CreateNode(token, token.ToString());
                child.Token.UpdateRange(token);
                child.Nodes.Add(traverser);
                if (token.Type != TokenType.SQUAREBRACE_CLOSE)
                {
                    m_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") +
                        "' found. Expected " + TokenType.SQUAREBRACE_CLOSE.ToString(), 
                        0x1001, 0, token.StartPos, token.StartPos, token.Length));
                    return;
                }
                break;

            case TokenType.LESSTHAN:
                token = m_scanner.Scan(TokenType.LESSTHAN);
                traverser = child.CreateNode(token, token.ToString());
                child.Token.UpdateRange(token);
                child.Nodes.Add(traverser);
                if (token.Type != TokenType.LESSTHAN)
                {
                    m_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") +
                        "' found. Expected " + TokenType.LESSTHAN.ToString(), 0x1001,
                        0, token.StartPos, token.StartPos, token.Length));
                    return;
                }
                break;

            case TokenType.NUMBER_SIGN:
                token = m_scanner.Scan(TokenType.NUMBER_SIGN);
                traverser = child.CreateNode(token, token.ToString());
                child.Token.UpdateRange(token);
                child.Nodes.Add(traverser);
                if (token.Type != TokenType.NUMBER_SIGN)
                {
                    m_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") +
                        "' found. Expected " + TokenType.NUMBER_SIGN.ToString(), 0x1001,
                        0, token.StartPos, token.StartPos, token.Length));
                    return;
                }
                break;

            // No token is consumed here. The empty Text node stays in the tree and the parent's
            // range is still updated from it below.
            default:
                m_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") +
                    "' found.", 0x0002, 0, token.StartPos, token.StartPos, token.Length));
                break;
            }

            // Updates the parent's range from the Text node's range, which was updated from the
            // single scanned token.
            node.Token.UpdateRange(child.Token);
        }

        /// <parser input="COMMENTBLOCK | COMMENTLINE"/>
        private void Parse_Comment(ParseNode node)
        {
            Token token;
            ParseNode traverser;
            // Same shape as Parse_Text with two alternatives; the Comment node is attached before
            // its token is known.
            ParseNode child = node.CreateNode(m_scanner.GetToken(TokenType.Comment), "Comment");
            node.Nodes.Add(child);

            // Only block and line comments are peeked, matching the two cases that
            // Parse_GlobalScript sends here.
            token = m_scanner.LookAhead(TokenType.COMMENTBLOCK, TokenType.COMMENTLINE);
            switch (token.Type)
            {
            // Each comment kind becomes one leaf under its Comment node, so a block comment and a
            // line comment differ only in the leaf's token type.
            case TokenType.COMMENTBLOCK:
                token = m_scanner.Scan(TokenType.COMMENTBLOCK);
                traverser = child.CreateNode(token, token.ToString());
                child.Token.UpdateRange(token);
                child.Nodes.Add(traverser);
                if (token.Type != TokenType.COMMENTBLOCK)
                {
                    m_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") +
                        "' found. Expected " + TokenType.COMMENTBLOCK.ToString(), 0x1001,
                        0, token.StartPos, token.StartPos, token.Length));
                    return;
                }
                break;
            case TokenType.COMMENTLINE:
                token = m_scanner.Scan(TokenType.COMMENTLINE);
                traverser = child.CreateNode(token, token.ToString());
                child.Token.UpdateRange(token);
                child.Nodes.Add(traverser);
                if (token.Type != TokenType.COMMENTLINE)
                {
                    m_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") +
                        "' found. Expected " + TokenType.COMMENTLINE.ToString(), 0x1001,
                        0, token.StartPos, token.StartPos, token.Length));
                    return;
                }
                break;
            // Reports 0x0002 without consuming a token, leaving an empty Comment node in the tree.
            default:
                m_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found.",
                    0x0002, 0, token.StartPos, token.StartPos, token.Length));
                break;
            }

            // As in Parse_Text, a 0x1001 mismatch returns before this line, so the parent's range
            // is then not updated.
            node.Token.UpdateRange(child.Token);
        }

        /// <parser input="PYTHIASCRIPT_START"/>
        private void Parse_PythiaScriptStart(ParseNode node)
        {
            Token token;
            ParseNode child;
            ParseNode traverser;
            // Single-token rules need no lookahead: the caller has already peeked
            // PYTHIASCRIPT_START, so this method scans it directly.
            child = node.CreateNode(m_scanner.GetToken(TokenType.PythiaScriptStart), "PythiaScriptStart");
            node.Nodes.Add(child);

            // Scan is called with the one expected type; whatever it returns is added as a leaf
            // before being checked.
            token = m_scanner.Scan(TokenType.PYTHIASCRIPT_START);
            traverser = child.CreateNode(token, token.ToString());
            child.Token.UpdateRange(token);
            child.Nodes.Add(traverser);

            // A different token type is reported with 0x1001 and the method returns before
            // updating the parent's range, like the other sub-parsers.
            if (token.Type != TokenType.PYTHIASCRIPT_START)
            {
                m_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") +
                	"' found. Expected " + TokenType.PYTHIASCRIPT_START.ToString(),
                    0x1001, 0, token.StartPos, token.StartPos, token.Length));
                return;
            }
            // The Start node's range is updated only on success.
            node.Token.UpdateRange(child.Token);
        }

        /// <parser input="PYTHIASCRIPT_END"/>
        private void Parse_PythiaScriptEnd(ParseNode node)
        {
            Token token;
            ParseNode child;
            ParseNode traverser;
            // Mirror of Parse_PythiaScriptStart for the closing marker. Start and end markers are
            // separate siblings under Start, and nothing here checks that they pair up or nest.
            child = node.CreateNode(m_scanner.GetToken(TokenType.PythiaScriptEnd),
                "PythiaScriptEnd");
            node.Nodes.Add(child);

            // Scans the end marker that Parse_GlobalScript has already peeked.
            token = m_scanner.Scan(TokenType.PYTHIASCRIPT_END);
            traverser = child.CreateNode(token, token.ToString());
            child.Token.UpdateRange(token);
            child.Nodes.Add(traverser);

            // On a type mismatch, 0x1001 is reported and the method returns, skipping the parent's
            // range update.
            if (token.Type != TokenType.PYTHIASCRIPT_END)
            {
                m_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") +
                    "' found. Expected " + TokenType.PYTHIASCRIPT_END.ToString(), 0x1001,
                    0, token.StartPos, token.StartPos, token.Length));
                return;
            }
            node.Token.UpdateRange(child.Token);
        }

        /// <parser input="DIRECTIVE"/>
        private void Parse_Directive(ParseNode node)
        {
            ParseNode child;
            Token token;
            // A directive is kept as a single opaque token; no structure inside it is parsed here.
            child = node.CreateNode(m_scanner.GetToken(TokenType.Directive), "Directive");
            node.Nodes.Add(child);

            // Consumes the DIRECTIVE token peeked by the caller and adds it as the only leaf of
            // the Directive node.
            token = m_scanner.Scan(TokenType.DIRECTIVE);
            ParseNode traverser = child.CreateNode(token, token.ToString());
            child.Token.UpdateRange(token);
            child.Nodes.Add(traverser);

            // A mismatch reports 0x1001 and returns before the parent's range update.
            if (token.Type != TokenType.DIRECTIVE)
            {
                m_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") +
                    "' found. Expected " + TokenType.DIRECTIVE.ToString(), 0x1001,
                    0, token.StartPos, token.StartPos, token.Length));
                return;
            }
            
            node.Token.UpdateRange(child.Token);
        }

        /// <parser input="SEPARATOR"/>
        private void Parse_Separator(ParseNode node)
        {
            Token token;
            ParseNode child;
            ParseNode traverser;
            // A separator becomes its own sibling under Start; the tree is not split into batches
            // here, so grouping by separator is left to code that walks the tree.
            child = node.CreateNode(m_scanner.GetToken(TokenType.Separator), "Separator");
            node.Nodes.Add(child);

            // Consumes the SEPARATOR token peeked by the caller and adds it as the Separator
            // node's only leaf.
            token = m_scanner.Scan(TokenType.SEPARATOR);
            traverser = child.CreateNode(token, token.ToString());
            child.Token.UpdateRange(token);
            child.Nodes.Add(traverser);

            if (token.Type != TokenType.SEPARATOR)
            {
                m_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") +
                    "' found. Expected " + TokenType.SEPARATOR.ToString(), 0x1001,
                    0, token.StartPos, token.StartPos, token.Length));
                return;
            }
            // Reached only when the scanned token really was a SEPARATOR; the Start node's range
            // is then updated from this node.
            node.Token.UpdateRange(child.Token);
        }

        #endregion
    }
}
