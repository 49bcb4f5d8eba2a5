/*
 * Parses one preprocessor-style directive line into a ParseTree by recursive descent, with one
 * private method per grammar rule. Parse resets the shared scanner with the input, and Start walks
 * DIRECTIVE_START, one Directive and EOF. Each rule method creates its own node from a placeholder
 * token, attaches it to the parent, then consumes tokens through Scan or chooses a branch through
 * LookAhead. Mismatches are recorded in the tree's Errors list instead of thrown: code 0x1001 for
 * a wrong scanned token and 0x0002 for an unexpected lookahead. After a child finishes, its text
 * range is merged into the parent's token.
 */
namespace DordaTro.SqlScript.Parsers.DirectiveScript
{
	/// <summary>
	/// Holds per-parse state in its fields, so one instance must not run two parses at the same
	/// time; every rule method reads _scanner and writes errors to _tree.
	/// </summary>
	public class Parser
	{
		/// <summary>
		/// Token source shared by all rule methods; Init in Parse resets it, and every Scan or
		/// LookAhead call advances or peeks its position.
		/// </summary>
		private Scanner							_scanner;
		/// <summary>
		/// Tree that receives parse errors; it must be assigned before Start runs, because every
		/// rule method adds to _tree.Errors.
		/// </summary>
		private ParseTree						_tree;

		public Parser(Scanner scanner)
		{
			_scanner = scanner;
		}
		/// <summary>
		/// Convenience overload that starts from an empty tree; the second overload assigns _tree
		/// again with the same instance.
		/// </summary>
		public ParseTree Parse(string input)
		{
			_tree	= new ParseTree();
			return Parse(input, _tree);
		}
		/// <summary>
		/// Fills a caller-supplied tree and returns that same instance; errors are collected in
		/// tree.Errors and are never thrown, so callers must check that list.
		/// </summary>
		public ParseTree Parse(string input, ParseTree tree)
		{
			// The scanner has to be reset before Start, otherwise scanning would continue from
			// where a previous parse stopped.
			_scanner.Init( input);
			_tree = tree;
			Start( tree);
			// Copied after parsing so the tree keeps whatever the scanner skipped during this run.
			tree.Skipped = _scanner.Skipped;
			return tree;
		}
		/// <summary>
		/// Top rule: DIRECTIVE_START, then a Directive, then EOF; the input is expected to hold
		/// exactly one directive.
		/// </summary>
		private void Start(ParseNode o)
		{
			Token t;
			ParseNode n, t2;
			n = o.CreateNode( _scanner.GetToken(TokenType.Start), "Start");
			o.Nodes.Add(n);
			// The scanned token is added as a child before its type is checked, so a wrong token
			// still appears in the tree next to the error that reports it.
			t = _scanner.Scan( TokenType.DIRECTIVE_START);
			t2 = n.CreateNode( t, t.ToString());
			n.Token.UpdateRange(t);
			n.Nodes.Add(t2);
			// On a missing start marker the rule gives up at once; Directive is not attempted, and
			// the root's range is never widened.
			if (t.Type != TokenType.DIRECTIVE_START)
			{
				_tree.Errors.Add(new ParseError( "Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " + TokenType.DIRECTIVE_START.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
				return;
			}
			// Errors raised inside Directive do not stop this method; it still scans for EOF, so
			// one bad directive can produce more than one error.
			Directive(n);
			// Any text left after the directive, such as a second keyword, surfaces here as a
			// 0x1001 error expecting EOF.
			t = _scanner.Scan( TokenType.EOF);
			t2 = n.CreateNode(t, t.ToString());
			n.Token.UpdateRange(t);
			n.Nodes.Add(t2);
			if (t.Type != TokenType.EOF)
			{
				_tree.Errors.Add(new ParseError( "Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " + TokenType.EOF.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
				return;
			}
			// Reached only when both checked tokens matched; the root token's range then grows to
			// cover the Start node.
			o.Token.UpdateRange(n.Token);
		}
		/// <summary>
		/// Dispatches on the directive keyword to one rule method; every branch adds its node
		/// beneath a shared Directive node.
		/// </summary>
		private void Directive(ParseNode o)
		{
			Token r1, r2;
			ParseNode t;
			r2 = _scanner.GetToken(TokenType.Directive);
			t = o.CreateNode(r2, "Directive");
			o.Nodes.Add(t);
			// Peeks without consuming, so the chosen sub-rule can Scan the keyword itself and
			// record it as its own first child.
			r1 = _scanner.LookAhead( TokenType.DEFINE,
				TokenType.IF, TokenType.ELSEIF, TokenType.ELIF, TokenType.ENDIF, TokenType.ELSE,
				TokenType.UNDEF, TokenType.IFDEF, TokenType.IFNDEF, TokenType.INCLUDE,
				TokenType.REGION, TokenType.ENDREGION);
			switch (r1.Type)
			{
				case TokenType.DEFINE:
					Define(t);
					break;
				case TokenType.IF:
				// ELSEIF and ELIF share IfBlock with IF, so all three take a condition expression;
				// IfBlock records which keyword was used as its first child.
				case TokenType.ELSEIF:
				case TokenType.ELIF:
					IfBlock(t);
					break;
				case TokenType.IFDEF:
					IfDef(t);
					break;
				case TokenType.IFNDEF:
					IfNDef(t);
					break;
				case TokenType.INCLUDE:
					Include(t);
					break;
				case TokenType.ENDIF:
					EndIf(t);
					break;
				case TokenType.ELSE:
					Else(t);
					break;
				case TokenType.UNDEF:
					Undef(t);
					break;
				case TokenType.REGION:
					Region(t);
					break;
				case TokenType.ENDREGION:
					EndRegion(t);
					break;
				// An unknown keyword is logged with code 0x0002 without consuming input, and Start
				// then reports the same token again when it expects EOF.
				default:
					_tree.Errors.Add(new ParseError( "Unexpected token '" + r1.Text.Replace("\n","") + "' found.", 0x0002, 0, r1.StartPos, r1.StartPos, r1.Length));
					break;
			}
			// Runs even after the default branch, so the Directive node's range is always merged
			// into its parent.
			o.Token.UpdateRange(t.Token);
		}
		/// <summary>
		/// Grammar: DEFINE IDENT DEFINE_VALUE, in that order; the first token that does not match
		/// ends the rule, and the remaining tokens are not scanned.
		/// </summary>
		private void Define(ParseNode o)
		{
			Token t;
			ParseNode n, t2;
			n = o.CreateNode( _scanner.GetToken(TokenType.Define), "Define");
			o.Nodes.Add(n);
			t = _scanner.Scan( TokenType.DEFINE);
			t2 = n.CreateNode(t, t.ToString());
			n.Token.UpdateRange(t);
			n.Nodes.Add(t2);
			if (t.Type != TokenType.DEFINE)
			{
				_tree.Errors.Add(new ParseError( "Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " + TokenType.DEFINE.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
				return;
			}
			t = _scanner.Scan( TokenType.IDENT);
			t2 = n.CreateNode(t, t.ToString());
			n.Token.UpdateRange(t);
			n.Nodes.Add(t2);
			if (t.Type != TokenType.IDENT)
			{
				_tree.Errors.Add(new ParseError( "Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " + TokenType.IDENT.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
				return;
			}
			t = _scanner.Scan( TokenType.DEFINE_VALUE);
			t2 = n.CreateNode(t, t.ToString());
			n.Token.UpdateRange(t);
			n.Nodes.Add(t2);
			if (t.Type != TokenType.DEFINE_VALUE)
			{
				_tree.Errors.Add(new ParseError("Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " + TokenType.DEFINE_VALUE.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
				return;
			}
			o.Token.UpdateRange(n.Token);
		}
		/// <summary>
		/// Grammar: IFDEF followed by one ObjectName; any of the four identifier forms accepted by
		/// ObjectName may follow.
		/// </summary>
		private void IfDef(ParseNode o)
		{
			Token t;
			ParseNode n, t2;
			n = o.CreateNode(_scanner.GetToken(TokenType.IfDef), "IfDef");
			o.Nodes.Add(n);
			t = _scanner.Scan( TokenType.IFDEF);
			t2 = n.CreateNode(t, t.ToString());
			n.Token.UpdateRange(t);
			n.Nodes.Add(t2);
			if (t.Type != TokenType.IFDEF)
			{
				_tree.Errors.Add(new ParseError( "Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " + TokenType.IFDEF.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
				return;
			}
			ObjectName(n);
			o.Token.UpdateRange(n.Token);
		}
		/// <summary>
		/// Same shape as IfDef, but built on the IFNDEF keyword and producing an IfNDef node.
		/// </summary>
		private void IfNDef(ParseNode o)
		{
			Token t;
			ParseNode n, t2;
			n = o.CreateNode( _scanner.GetToken(TokenType.IfNDef), "IfNDef");
			o.Nodes.Add(n);
			t = _scanner.Scan( TokenType.IFNDEF);
			t2 = n.CreateNode(t, t.ToString());
			n.Token.UpdateRange(t);
			n.Nodes.Add(t2);
			if (t.Type != TokenType.IFNDEF)
			{
				_tree.Errors.Add(new ParseError( "Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " + TokenType.IFNDEF.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
				return;
			}
			ObjectName(n);
			o.Token.UpdateRange(n.Token);
		}
		/// <summary>
		/// Same shape as IfDef, with the UNDEF keyword; the name is parsed by ObjectName, so quoted
		/// and braced names are allowed here too.
		/// </summary>
		private void Undef(ParseNode o)
		{
			ParseNode n = o.CreateNode( _scanner.GetToken(TokenType.Undef), "Undef");
			o.Nodes.Add(n);
			Token t = _scanner.Scan( TokenType.UNDEF);
			ParseNode t2 = n.CreateNode(t, t.ToString());
			n.Token.UpdateRange(t);
			n.Nodes.Add(t2);
			if (t.Type != TokenType.UNDEF)
			{
				_tree.Errors.Add(new ParseError( "Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " + TokenType.UNDEF.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
				return;
			}
			ObjectName(n);
			o.Token.UpdateRange(n.Token);
		}
		/// <summary>
		/// Grammar: one of IF, ELSEIF or ELIF, then one or more ExpressionBlockPart items separated
		/// by AND or OR.
		/// </summary>
		private void IfBlock(ParseNode o)
		{
			Token t;
			ParseNode n, t2;
			n = o.CreateNode(_scanner.GetToken(TokenType.IfBlock), "IfBlock");
			o.Nodes.Add(n);
			// The same three keywords that led Directive here are peeked again, so in normal flow
			// the default branch is not reached.
			t = _scanner.LookAhead( TokenType.IF, TokenType.ELSEIF, TokenType.ELIF);
			switch (t.Type)
			{
				case TokenType.IF:
					t = _scanner.Scan( TokenType.IF);
					t2 = n.CreateNode(t, t.ToString());
					n.Token.UpdateRange(t);
					n.Nodes.Add(t2);
					if (t.Type != TokenType.IF)
					{
						_tree.Errors.Add(new ParseError( "Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " + TokenType.IF.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
						return;
					}
					break;
				case TokenType.ELSEIF:
					t = _scanner.Scan( TokenType.ELSEIF);
					t2 = n.CreateNode(t, t.ToString());
					n.Token.UpdateRange(t);
					n.Nodes.Add(t2);
					if (t.Type != TokenType.ELSEIF)
					{
						_tree.Errors.Add(new ParseError( "Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " + TokenType.ELSEIF.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
						return;
					}
					break;
				case TokenType.ELIF:
					t = _scanner.Scan( TokenType.ELIF);
					t2 = n.CreateNode(t, t.ToString());
					n.Token.UpdateRange(t);
					n.Nodes.Add(t2);
					if (t.Type != TokenType.ELIF)
					{
						_tree.Errors.Add(new ParseError( "Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " + TokenType.ELIF.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
						return;
					}
					break;
				// Unlike a Scan mismatch, this branch does not return; parsing goes on to the
				// condition.
				default:
					_tree.Errors.Add(new ParseError( "Unexpected token '" + t.Text.Replace("\n","") + "' found.", 0x0002, 0, t.StartPos, t.StartPos, t.Length));
					break;
			}

			// The condition stays flat: parts and AndOr nodes are siblings under IfBlock, so AND
			// and OR get no precedence in the tree, and grouping comes only from parentheses.
			ExpressionBlockPart(n);
			t = _scanner.LookAhead( TokenType.AND, TokenType.OR);
			// The loop continues as long as the next token is AND or OR; for "a = 1 or b = 2 and
			// c" it adds three parts and two AndOr nodes.
			while (t.Type == TokenType.AND || t.Type == TokenType.OR)
			{
				AndOr(n);
				ExpressionBlockPart(n);
				t = _scanner.LookAhead( TokenType.AND, TokenType.OR);
			}
			o.Token.UpdateRange(n.Token);
		}
		/// <summary>
		/// One operand of a condition: a plain expression starting with a name, or a parenthesised
		/// group.
		/// </summary>
		private void ExpressionBlockPart(ParseNode o)
		{
			Token t;
			ParseNode n;
			n = o.CreateNode( _scanner.GetToken(TokenType.ExpressionBlockPart), "ExpressionBlockPart");
			o.Nodes.Add(n);
			t = _scanner.LookAhead( TokenType.IDENT,
				TokenType.IDENT_BRACED, TokenType.IDENT_QUOTED, TokenType.IDENT_STRING2, TokenType.BR_OPEN);
			switch (t.Type)
			{
				case TokenType.IDENT:
				case TokenType.IDENT_BRACED:
				case TokenType.IDENT_QUOTED:
				case TokenType.IDENT_STRING2:
					Expression(n);
					break;
				// An opening parenthesis leads through BracedExpression and ExpressionBlock back
				// into this method, so nesting depth is limited only by the call stack.
				case TokenType.BR_OPEN:
					BracedExpression(n);
					break;
				default:
					_tree.Errors.Add(new ParseError("Unexpected token '" + t.Text.Replace("\n","") + "' found.", 0x0002, 0, t.StartPos, t.StartPos, t.Length));
					break;
			}
			o.Token.UpdateRange(n.Token);
		}

		/// <summary>
		/// Grammar: ObjectName, optionally followed by a comparison; a bare name such as "DEBUG" is
		/// a complete expression.
		/// </summary>
		private void Expression(ParseNode o)
		{
			Token t;
			ParseNode n, n2;
			n = o.CreateNode( _scanner.GetToken(TokenType.Expression), "Expression");
			o.Nodes.Add(n);
			ObjectName(n);
			t = _scanner.LookAhead( TokenType.COMPARE_EQUAL,
				TokenType.COMPARE_NOT_EQUAL, TokenType.COMPARE_LESS, TokenType.COMPARE_GREATER, TokenType.COMPARE_LESS_OR_EQUAL,
				TokenType.COMPARE_GREATER_OR_EQUAL, TokenType.COMPARE_CONTAINS, TokenType.COMPARE_STARTS, TokenType.COMPARE_ENDS,
				TokenType.COMPARE_MATCHES, TokenType.COMPARE_BETWEEN);
			// With no comparison operator ahead, the expression ends after the name and nothing
			// more is consumed.
			if (t.Type == TokenType.COMPARE_EQUAL || t.Type == TokenType.COMPARE_NOT_EQUAL || t.Type == TokenType.COMPARE_LESS ||
				t.Type == TokenType.COMPARE_GREATER || t.Type == TokenType.COMPARE_LESS_OR_EQUAL ||
				t.Type == TokenType.COMPARE_GREATER_OR_EQUAL || t.Type == TokenType.COMPARE_CONTAINS ||
				t.Type == TokenType.COMPARE_STARTS || t.Type == TokenType.COMPARE_ENDS ||
				t.Type == TokenType.COMPARE_MATCHES || t.Type == TokenType.COMPARE_BETWEEN)
			{
				// Peeks the same token and set again to choose the branch; the if above has
				// already guaranteed a match, so the default branch cannot be reached from here.
				t = _scanner.LookAhead( TokenType.COMPARE_EQUAL,
					TokenType.COMPARE_NOT_EQUAL, TokenType.COMPARE_LESS, TokenType.COMPARE_GREATER, TokenType.COMPARE_LESS_OR_EQUAL,
					TokenType.COMPARE_GREATER_OR_EQUAL, TokenType.COMPARE_CONTAINS, TokenType.COMPARE_STARTS, TokenType.COMPARE_ENDS,
					TokenType.COMPARE_MATCHES, TokenType.COMPARE_BETWEEN);
				switch (t.Type)
				{
					case TokenType.COMPARE_EQUAL:
					case TokenType.COMPARE_NOT_EQUAL:
					case TokenType.COMPARE_LESS:
					case TokenType.COMPARE_GREATER:
					case TokenType.COMPARE_LESS_OR_EQUAL:
					case TokenType.COMPARE_GREATER_OR_EQUAL:
					case TokenType.COMPARE_CONTAINS:
					case TokenType.COMPARE_STARTS:
					case TokenType.COMPARE_ENDS:
					case TokenType.COMPARE_MATCHES:
						Operator(n);
						ExpressionValue(n);
						break;
					// BETWEEN takes two values joined by AND, and that AND is consumed here; for
					// "x between 1 and 5 and y" this branch takes "between 1 and 5", and the
					// second AND is left to the AND/OR loop in the caller.
					case TokenType.COMPARE_BETWEEN:
						BetweenOperator(n);
						ExpressionValue(n);
						t = _scanner.Scan( TokenType.AND);
						n2 = n.CreateNode(t, t.ToString());
						n.Token.UpdateRange(t);
						n.Nodes.Add(n2);
						if (t.Type != TokenType.AND)
						{
							_tree.Errors.Add(new ParseError("Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " + TokenType.AND.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
							return;
						}
						ExpressionValue(n);
						break;
					default:
						_tree.Errors.Add(new ParseError("Unexpected token '" + t.Text.Replace("\n","") + "' found.", 0x0002, 0, t.StartPos, t.StartPos, t.Length));
						break;
				}
			}
			o.Token.UpdateRange(n.Token);
		}
		/// <summary>
		/// Grammar: BR_OPEN, ExpressionBlock, BR_CLOSE; the parenthesised contents become a single
		/// operand for the enclosing condition.
		/// </summary>
		private void BracedExpression(ParseNode o)
		{
			Token t;
			ParseNode n, n2;
			n = o.CreateNode( _scanner.GetToken(TokenType.BracedExpression), "BracedExpression");
			o.Nodes.Add(n);

			t = _scanner.Scan( TokenType.BR_OPEN);
			n2 = n.CreateNode(t, t.ToString());
			n.Token.UpdateRange(t);
			n.Nodes.Add(n2);
			if (t.Type != TokenType.BR_OPEN)
			{
				_tree.Errors.Add(new ParseError("Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " + TokenType.BR_OPEN.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
				return;
			}

			// Errors inside the group do not return early, so the closing parenthesis is still
			// checked afterwards.
			ExpressionBlock(n);

			t = _scanner.Scan( TokenType.BR_CLOSE);
			n2 = n.CreateNode(t, t.ToString());
			n.Token.UpdateRange(t);
			n.Nodes.Add(n2);
			if (t.Type != TokenType.BR_CLOSE)
			{
				_tree.Errors.Add(new ParseError("Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " + TokenType.BR_CLOSE.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
				return;
			}
			o.Token.UpdateRange(n.Token);
		}
		/// <summary>
		/// Same part-and-connector loop as IfBlock, but without a leading keyword; used only for
		/// the contents of parentheses.
		/// </summary>
		private void ExpressionBlock(ParseNode o)
		{
			Token t;
			ParseNode n;
			n = o.CreateNode( _scanner.GetToken(TokenType.ExpressionBlock), "ExpressionBlock");
			o.Nodes.Add(n);
			ExpressionBlockPart(n);
			t = _scanner.LookAhead( TokenType.AND, TokenType.OR);
			while (t.Type == TokenType.AND || t.Type == TokenType.OR)
			{
				AndOr(n);
				ExpressionBlockPart(n);
				t = _scanner.LookAhead( TokenType.AND, TokenType.OR);
			}
			o.Token.UpdateRange(n.Token);
		}
		/// <summary>
		/// Grammar: INCLUDE followed by exactly one IDENT_QUOTED token; the identifier forms that
		/// ObjectName accepts are not used here.
		/// </summary>
		private void Include(ParseNode o)
		{
			ParseNode n = o.CreateNode( _scanner.GetToken(TokenType.Include), "Include");
			o.Nodes.Add(n);
			Token t = _scanner.Scan( TokenType.INCLUDE);
			ParseNode n2 = n.CreateNode(t, t.ToString());
			n.Token.UpdateRange(t);
			n.Nodes.Add(n2);
			if (t.Type != TokenType.INCLUDE)
			{
				_tree.Errors.Add(new ParseError( "Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " + TokenType.INCLUDE.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
				return;
			}
			t = _scanner.Scan( TokenType.IDENT_QUOTED);
			n2 = n.CreateNode(t, t.ToString());
			n.Token.UpdateRange(t);
			n.Nodes.Add(n2);
			if (t.Type != TokenType.IDENT_QUOTED)
			{
				_tree.Errors.Add(new ParseError("Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " + TokenType.IDENT_QUOTED.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
				return;
			}
			o.Token.UpdateRange(n.Token);
		}
		/// <summary>
		/// Grammar: REGION then REGION_DESCRIPTION; the names are swapped compared with the other
		/// rules, with n2 holding the Region node and n holding each token node.
		/// </summary>
		private void Region(ParseNode o)
		{
			Token t;
			ParseNode n;
			ParseNode n2 = o.CreateNode( _scanner.GetToken(TokenType.Region), "Region");
			o.Nodes.Add(n2);
			t = _scanner.Scan( TokenType.REGION);
			n = n2.CreateNode(t, t.ToString());
			n2.Token.UpdateRange(t);
			n2.Nodes.Add(n);
			if (t.Type != TokenType.REGION)
			{
				_tree.Errors.Add(new ParseError( "Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " + TokenType.REGION.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
				return;
			}
			t = _scanner.Scan( TokenType.REGION_DESCRIPTION);
			n = n2.CreateNode(t, t.ToString());
			n2.Token.UpdateRange(t);
			n2.Nodes.Add(n);
			if (t.Type != TokenType.REGION_DESCRIPTION)
			{
				_tree.Errors.Add(new ParseError( "Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " + TokenType.REGION_DESCRIPTION.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
				return;
			}
			o.Token.UpdateRange(n2.Token);
		}
		/// <summary>
		/// Grammar: the ENDREGION keyword alone; no description token is read.
		/// </summary>
		private void EndRegion(ParseNode o)
		{
			Token t;
			ParseNode n, n2;
			n = o.CreateNode(_scanner.GetToken(TokenType.EndRegion), "EndRegion");
			o.Nodes.Add(n);
			t = _scanner.Scan( TokenType.ENDREGION);
			n2 = n.CreateNode(t, t.ToString());
			n.Token.UpdateRange(t);
			n.Nodes.Add(n2);
			if (t.Type != TokenType.ENDREGION)
			{
				_tree.Errors.Add(new ParseError( "Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " + TokenType.ENDREGION.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
				return;
			}
			o.Token.UpdateRange(n.Token);
		}
		/// <summary>
		/// Grammar: the ELSE keyword alone; pairing with an earlier IF is not checked, because each
		/// parse sees only one directive.
		/// </summary>
		private void Else(ParseNode o)
		{
			Token t;
			ParseNode n, n2;
			n2 = o.CreateNode(_scanner.GetToken(TokenType.Else), "Else");
			o.Nodes.Add(n2);
			t = _scanner.Scan( TokenType.ELSE);
			n = n2.CreateNode(t, t.ToString());
			n2.Token.UpdateRange(t);
			n2.Nodes.Add(n);
			if (t.Type != TokenType.ELSE)
			{
				_tree.Errors.Add(new ParseError( "Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " + TokenType.ELSE.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
				return;
			}
			o.Token.UpdateRange(n2.Token);
		}
		/// <summary>
		/// Grammar: the ENDIF keyword alone; like Else, it is accepted without checking for a
		/// matching IF.
		/// </summary>
		private void EndIf(ParseNode o)
		{
			Token t;
			ParseNode n, n2;
			n2 = o.CreateNode(_scanner.GetToken(TokenType.EndIf), "EndIf");
			o.Nodes.Add(n2);
			t = _scanner.Scan( TokenType.ENDIF);
			n = n2.CreateNode(t, t.ToString());
			n2.Token.UpdateRange(t);
			n2.Nodes.Add(n);
			if (t.Type != TokenType.ENDIF)
			{
				_tree.Errors.Add(new ParseError( "Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " + TokenType.ENDIF.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
				return;
			}
			o.Token.UpdateRange(n2.Token);
		}
		/// <summary>
		/// Accepts one of four identifier token types and wraps it in an ObjectName node; the order
		/// of the cases has no effect because LookAhead has already chosen the type.
		/// </summary>
		private void ObjectName(ParseNode o)
		{
			ParseNode n = o.CreateNode( _scanner.GetToken(TokenType.ObjectName), "ObjectName");
			o.Nodes.Add(n);
			Token t = _scanner.LookAhead( TokenType.IDENT, TokenType.IDENT_BRACED, TokenType.IDENT_QUOTED, TokenType.IDENT_STRING2);
			ParseNode n2;
			switch (t.Type)
			{
				case TokenType.IDENT_BRACED:
					t = _scanner.Scan( TokenType.IDENT_BRACED);
					n2 = n.CreateNode(t, t.ToString());
					n.Token.UpdateRange(t);
					n.Nodes.Add(n2);
					if (t.Type != TokenType.IDENT_BRACED)
					{
						_tree.Errors.Add(new ParseError("Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " + TokenType.IDENT_BRACED.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
						return;
					}
					break;
				case TokenType.IDENT_QUOTED:
					t = _scanner.Scan( TokenType.IDENT_QUOTED);
					n2 = n.CreateNode(t, t.ToString());
					n.Token.UpdateRange(t);
					n.Nodes.Add(n2);
					if (t.Type != TokenType.IDENT_QUOTED)
					{
						_tree.Errors.Add(new ParseError("Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " + TokenType.IDENT_QUOTED.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
						return;
					}
					break;
				case TokenType.IDENT_STRING2:
					t = _scanner.Scan( TokenType.IDENT_STRING2);
					n2 = n.CreateNode(t, t.ToString());
					n.Token.UpdateRange(t);
					n.Nodes.Add(n2);
					if (t.Type != TokenType.IDENT_STRING2)
					{
						_tree.Errors.Add(new ParseError("Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " + TokenType.IDENT_STRING2.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
						return;
					}
					break;
				case TokenType.IDENT:
					t = _scanner.Scan( TokenType.IDENT);
					n2 = n.CreateNode(t, t.ToString());
					n.Token.UpdateRange(t);
					n.Nodes.Add(n2);
					if (t.Type != TokenType.IDENT)
					{
						_tree.Errors.Add(new ParseError("Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " + TokenType.IDENT.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
						return;
					}
					break;
				default:
					// A token that is not a name is reported without being consumed, so the
					// caller's next Scan or LookAhead sees it again.
					_tree.Errors.Add(new ParseError("Unexpected token '" + t.Text.Replace("\n","") + "' found.", 0x0002, 0, t.StartPos, t.StartPos, t.Length));
					break;
			}
			o.Token.UpdateRange(n.Token);
		}
		
		/// <summary>
		/// Consumes only the BETWEEN keyword; the two bounds and the AND between them are parsed by
		/// Expression.
		/// </summary>
		private void BetweenOperator(ParseNode o)
		{
			ParseNode n = o.CreateNode( _scanner.GetToken(TokenType.BetweenOperator), "BetweenOperator");
			o.Nodes.Add(n);
			Token t = _scanner.Scan( TokenType.COMPARE_BETWEEN);
			ParseNode n2 = n.CreateNode(t, t.ToString());
			n.Token.UpdateRange(t);
			n.Nodes.Add(n2);
			if (t.Type != TokenType.COMPARE_BETWEEN)
			{
				_tree.Errors.Add(new ParseError("Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " +
					TokenType.COMPARE_BETWEEN.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
				return;
			}
			o.Token.UpdateRange(n.Token);
		}
		/// <summary>
		/// Handles every comparison except BETWEEN, which Expression sends to BetweenOperator,
		/// because it needs a second value.
		/// </summary>
		private void Operator(ParseNode o)
		{
			Token t;
			ParseNode n, n2;
			n = o.CreateNode( _scanner.GetToken(TokenType.Operator), "Operator");
			o.Nodes.Add(n);
			// COMPARE_BETWEEN is left out of this set, so if it reached here it would fall into
			// the default branch.
			t = _scanner.LookAhead( TokenType.COMPARE_EQUAL, TokenType.COMPARE_NOT_EQUAL,
				TokenType.COMPARE_LESS, TokenType.COMPARE_GREATER, TokenType.COMPARE_LESS_OR_EQUAL,
				TokenType.COMPARE_GREATER_OR_EQUAL, TokenType.COMPARE_CONTAINS, TokenType.COMPARE_STARTS,
				TokenType.COMPARE_ENDS, TokenType.COMPARE_MATCHES);
			switch (t.Type)
			{
				case TokenType.COMPARE_EQUAL:
					t = _scanner.Scan( TokenType.COMPARE_EQUAL);
					n2 = n.CreateNode(t, t.ToString());
					n.Token.UpdateRange(t);
					n.Nodes.Add(n2);
					if (t.Type != TokenType.COMPARE_EQUAL)
					{
						_tree.Errors.Add(new ParseError("Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " +
							TokenType.COMPARE_EQUAL.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
						return;
					}
					break;
				case TokenType.COMPARE_NOT_EQUAL:
					t = _scanner.Scan( TokenType.COMPARE_NOT_EQUAL);
					n2 = n.CreateNode(t, t.ToString());
					n.Token.UpdateRange(t);
					n.Nodes.Add(n2);
					if (t.Type != TokenType.COMPARE_NOT_EQUAL)
					{
						_tree.Errors.Add(new ParseError("Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " +
							TokenType.COMPARE_NOT_EQUAL.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
						return;
					}
					break;
				case TokenType.COMPARE_LESS:
					t = _scanner.Scan( TokenType.COMPARE_LESS);
					n2 = n.CreateNode(t, t.ToString());
					n.Token.UpdateRange(t);
					n.Nodes.Add(n2);
					if (t.Type != TokenType.COMPARE_LESS)
					{
						_tree.Errors.Add(new ParseError("Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " +
							TokenType.COMPARE_LESS.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
						return;
					}
					break;
				case TokenType.COMPARE_LESS_OR_EQUAL:
					t = _scanner.Scan( TokenType.COMPARE_LESS_OR_EQUAL);
					n2 = n.CreateNode(t, t.ToString());
					n.Token.UpdateRange(t);
					n.Nodes.Add(n2);
					if (t.Type != TokenType.COMPARE_LESS_OR_EQUAL)
					{
						_tree.Errors.Add(new ParseError("Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " + TokenType.COMPARE_LESS_OR_EQUAL.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
						return;
					}
					break;
				case TokenType.COMPARE_GREATER:
					t = _scanner.Scan( TokenType.COMPARE_GREATER);
					n2 = n.CreateNode(t, t.ToString());
					n.Token.UpdateRange(t);
					n.Nodes.Add(n2);
					if (t.Type != TokenType.COMPARE_GREATER)
					{
						_tree.Errors.Add(new ParseError("Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " +
							TokenType.COMPARE_GREATER.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
						return;
					}
					break;
				case TokenType.COMPARE_GREATER_OR_EQUAL:
					t = _scanner.Scan( TokenType.COMPARE_GREATER_OR_EQUAL);
					n2 = n.CreateNode(t, t.ToString());
					n.Token.UpdateRange(t);
					n.Nodes.Add(n2);
					if (t.Type != TokenType.COMPARE_GREATER_OR_EQUAL)
					{
						_tree.Errors.Add(new ParseError("Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " +
							TokenType.COMPARE_GREATER_OR_EQUAL.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
						return;
					}
					break;
				case TokenType.COMPARE_CONTAINS:
					t = _scanner.Scan( TokenType.COMPARE_CONTAINS);
					n2 = n.CreateNode(t, t.ToString());
					n.Token.UpdateRange(t);
					n.Nodes.Add(n2);
					if (t.Type != TokenType.COMPARE_CONTAINS)
					{
						_tree.Errors.Add(new ParseError("Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " +
							TokenType.COMPARE_CONTAINS.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
						return;
					}
					break;
				case TokenType.COMPARE_STARTS:
					t = _scanner.Scan( TokenType.COMPARE_STARTS);
					n2 = n.CreateNode(t, t.ToString());
					n.Token.UpdateRange(t);
					n.Nodes.Add(n2);
					if (t.Type != TokenType.COMPARE_STARTS)
					{
						_tree.Errors.Add(new ParseError("Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " +
							TokenType.COMPARE_STARTS.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
						return;
					}
					break;
				case TokenType.COMPARE_ENDS:
					t = _scanner.Scan( TokenType.COMPARE_ENDS);
					n2 = n.CreateNode(t, t.ToString());
					n.Token.UpdateRange(t);
					n.Nodes.Add(n2);
					if (t.Type != TokenType.COMPARE_ENDS)
					{
						_tree.Errors.Add(new ParseError("Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " + TokenType.COMPARE_ENDS.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
						return;
					}
					break;
				case TokenType.COMPARE_MATCHES:
					t = _scanner.Scan( TokenType.COMPARE_MATCHES);
					n2 = n.CreateNode(t, t.ToString());
					n.Token.UpdateRange(t);
					n.Nodes.Add(n2);
					if (t.Type != TokenType.COMPARE_MATCHES)
					{
						_tree.Errors.Add(new ParseError("Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " +
							TokenType.COMPARE_MATCHES.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
						return;
					}
					break;
				default:
					_tree.Errors.Add(new ParseError("Unexpected token '" + t.Text.Replace("\n","") + "' found.", 0x0002, 0, t.StartPos, t.StartPos, t.Length));
					break;
			}
			o.Token.UpdateRange(n.Token);
		}
		
		/// <summary>
		/// Consumes one AND or OR and records it as its own node; callers only enter after a
		/// lookahead has seen one of these tokens.
		/// </summary>
		private void AndOr(ParseNode o)
		{
			ParseNode n, n2;
			Token t;
			n = o.CreateNode( _scanner.GetToken(TokenType.AndOr), "AndOr");
			o.Nodes.Add(n);
			t = _scanner.LookAhead( TokenType.AND, TokenType.OR);
			switch (t.Type)
			{
				case TokenType.AND:
					t = _scanner.Scan( TokenType.AND);
					n2 = n.CreateNode(t, t.ToString());
					n.Token.UpdateRange(t);
					n.Nodes.Add(n2);
					if (t.Type != TokenType.AND)
					{
						_tree.Errors.Add(new ParseError("Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " +
							TokenType.AND.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
						return;
					}
					break;
				case TokenType.OR:
					t = _scanner.Scan( TokenType.OR);
					n2 = n.CreateNode(t, t.ToString());
					n.Token.UpdateRange(t);
					n.Nodes.Add(n2);
					if (t.Type != TokenType.OR)
					{
						_tree.Errors.Add(new ParseError("Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " +
							TokenType.OR.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
						return;
					}
					break;
				default:
					_tree.Errors.Add(new ParseError("Unexpected token '" + t.Text.Replace("\n","") + "' found.", 0x0002, 0, t.StartPos, t.StartPos, t.Length));
					break;
			}
			o.Token.UpdateRange(n.Token);

		}

		/// <summary>
		/// Right-hand side of a comparison: a bare IDENT or an IDENT_STRING, which is a different
		/// set of token types from the names ObjectName accepts.
		/// </summary>
		private void ExpressionValue(ParseNode o)
		{
			Token t;
			ParseNode n, t2;
			n = o.CreateNode( _scanner.GetToken(TokenType.ExpressionValue), "ExpressionValue");
			o.Nodes.Add(n);
			// A braced or quoted identifier after an operator is not in this set, so it falls to
			// the default branch and produces a 0x0002 error.
			t = _scanner.LookAhead( TokenType.IDENT, TokenType.IDENT_STRING);
			switch (t.Type)
			{
				case TokenType.IDENT:
					t = _scanner.Scan( TokenType.IDENT);
					t2 = n.CreateNode(t, t.ToString());
					n.Token.UpdateRange(t);
					n.Nodes.Add(t2);
					if (t.Type != TokenType.IDENT)
					{
						_tree.Errors.Add(new ParseError("Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " +
							TokenType.IDENT.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
						return;
					}
					break;
				case TokenType.IDENT_STRING:
					t = _scanner.Scan( TokenType.IDENT_STRING);
					t2 = n.CreateNode(t, t.ToString());
					n.Token.UpdateRange(t);
					n.Nodes.Add(t2);
					if (t.Type != TokenType.IDENT_STRING)
					{
						_tree.Errors.Add(new ParseError("Unexpected token '" + t.Text.Replace("\n","") + "' found. Expected " +
							TokenType.IDENT_STRING.ToString(), 0x1001, 0, t.StartPos, t.StartPos, t.Length));
						return;
					}
					break;
				default:
					_tree.Errors.Add(new ParseError("Unexpected token '" + t.Text.Replace("\n","") + "' found.", 0x0002, 0, t.StartPos, t.StartPos, t.Length));
					break;
			}
			o.Token.UpdateRange(n.Token);
		}
	}
}
