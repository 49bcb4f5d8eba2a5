/*
 * Turns an input string into a ParseTree by recursive descent: each private method matches one
 * grammar rule, adds a node named after that rule under its caller's node, and reads tokens from
 * the one shared scanner in a fixed order. Where a rule has alternatives it picks one with
 * scanner.LookAhead over the token types that can start each alternative, and it takes terminals
 * with scanner.Scan, adding every scanned token as a leaf. Errors are never thrown; they are
 * appended to the Errors list of the tree held in the tree field, and a rule that meets a wrong
 * token returns at once while its callers carry on. A public Parse call must point the tree field
 * at the result tree and initialise the scanner before Start runs, because every rule writes to
 * both.
 */
using System;
using System.Runtime.CompilerServices;

namespace DordaTro.SqlScript.Parsers.PythiaScript
{
	/// <summary>
	/// Parser class.
	/// </summary>
	public class Parser
	{
		#region Private fields

		/// <summary>
		/// Scanner instance.
		/// </summary>
		readonly Scanner scanner = new Scanner();
		/// <summary>
		/// Parsed tree instance.
		/// </summary>
		ParseTree tree;

		#endregion

		/// <summary>
		/// Every rule method reads from this one scanner and writes errors through the tree field,
		/// so two Parse calls on the same instance running at once would write into each other's
		/// state.
		/// </summary>
		public Parser(Scanner scanner)
		{
			// Replaces the instance made by the field initializer; a readonly field may still be
			// assigned inside a constructor, and from here on only the supplied scanner is used.
			this.scanner = scanner;
		}

		/// <summary>
		/// Parse the input string.
		/// </summary>
		/// <param name="input">Input string</param>
		/// <returns>Generated parsed tree</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]public ParseTree Parse(string input)
		{
			// A fresh tree on each call, so nodes and errors from an earlier Parse on this
			// instance do not show up in the new result.
			tree = new ParseTree();
			// The overload below assigns this same tree to the field again and returns it, so the
			// caller gets the object created on the previous line.
			return Parse(input, tree);
		}


		/// <summary>
		/// Parse the input string and use the given tree.
		/// </summary>
		/// <param name="input">Input string</param>
		/// <param name="tree">ParseTree instance</param>
		/// <returns>Generated parsed tree</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]public ParseTree Parse(string input, ParseTree tree)
		{
			// Init has to come before Start, because Start's first GetToken and LookAhead calls,
			// and every rule after them, read through this scanner.
			scanner.Init(input);
			// Rule methods add errors through this field rather than through a parameter, so it
			// must refer to the caller's tree before the first rule runs.
			this.tree = tree;
			// The tree itself is passed as the parent, so the Start node becomes the tree's child
			// and every other node is created below it.
			Start(tree);
			// Copied only after parsing has finished, so it holds what the scanner put in Skipped
			// over the whole input, not just a part of it.
			tree.Skipped = scanner.Skipped;
			return tree;
		}

		/// <summary>
		/// Matches one or more commands followed by end of input. The do/while runs Command at
		/// least once, so even an empty input yields a Command node, and with no command keyword
		/// ahead Command records a code-2 error. Example with token types CREATE TABLE IDENT
		/// BR_OPEN IDENT TYPE BR_CLOSE SEMICOLON DROP TABLE IDENT EOF: the first pass parses the
		/// create statement, LookAhead sees DROP and loops, the second pass parses the drop,
		/// LookAhead sees EOF and the loop ends, and EOF becomes the Start node's last leaf.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private void Start(ParseNode parent)
		{
			Token token;
			ParseNode node, tempNode;

			// Each rule node starts from a token GetToken makes for the rule's own type and is
			// attached to its parent before any input is read, so even a rule that fails on its
			// first token leaves its node in the tree.
			node = parent.CreateNode(scanner.GetToken(TokenType.Start), "Start");
			parent.Nodes.Add(node);
			do
			{
				Command(node);
				// The ten types here repeat the list in Command; keeping the two lists the same
				// ensures that every statement Command can parse can also begin a later pass of
				// this loop.
				token = scanner.LookAhead(TokenType.CREATE, TokenType.DROP, TokenType.TABLE, TokenType.ALTER, TokenType.TITLE, TokenType.EXIT, TokenType.ERROR, TokenType.WAIT, TokenType.EVENT, TokenType.PRAGMA);
			} while (token.Type == TokenType.CREATE || token.Type == TokenType.DROP || token.Type == TokenType.TABLE || token.Type == TokenType.ALTER || token.Type == TokenType.TITLE || token.Type == TokenType.EXIT || token.Type == TokenType.ERROR || token.Type == TokenType.WAIT || token.Type == TokenType.EVENT || token.Type == TokenType.PRAGMA);

			// Whatever token follows the last command is taken here and has to be EOF; a stray
			// token that Command could not dispatch ends up here as the last leaf.
			token = scanner.Scan(TokenType.EOF);
			tempNode = node.CreateNode(token, token.ToString());
			// The EOF token is added to the Start node's range and children before its type is
			// checked, the same order every scanned terminal follows in this class.
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			// On a wrong token the Start node stays in the tree with the stray token as its last
			// child, but the method returns before the root tree's range is widened.
			if (token.Type != TokenType.EOF)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.EOF.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}
			// Reached only when EOF was found, so only a parse that reaches the end of input
			// passes the Start node's range up to the tree.
			parent.Token.UpdateRange(node.Token);
		}

		/// <summary>
		/// Dispatches on the next token to one statement rule and then takes an optional semicolon.
		/// The default branch consumes nothing, so an unknown token is still next when Start's loop
		/// checks for another command; the loop then stops and Start's EOF scan meets the same
		/// token, giving a code-2 error from here and a 4097 error from Start for one bad token.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private void Command(ParseNode parent)
		{
			Token token;
			ParseNode node, tempNode;

			node = parent.CreateNode(scanner.GetToken(TokenType.Command), "Command");
			parent.Nodes.Add(node);

			// LookAhead gets the same ten types as Start's loop, so both methods agree on which
			// tokens can begin a command.
			token = scanner.LookAhead(TokenType.CREATE, TokenType.DROP, TokenType.TABLE, TokenType.ALTER, TokenType.TITLE, TokenType.EXIT, TokenType.ERROR, TokenType.WAIT, TokenType.EVENT, TokenType.PRAGMA);
			switch (token.Type)
			{
				// CREATE must be followed by TABLE inside CreateTable; any other word after CREATE
				// is reported there rather than here.
				case TokenType.CREATE:
					CreateTable(node);
					break;
				case TokenType.DROP:
					DropTable(node);
					break;
				// A statement that begins with TABLE and no verb goes to the Table rule, which
				// takes a name and an optional WITH property list.
				case TokenType.TABLE:
					Table(node);
					break;
				case TokenType.ALTER:
					AlterTable(node);
					break;
				case TokenType.TITLE:
					Title(node);
					break;
				case TokenType.EXIT:
					Exit(node);
					break;
				case TokenType.ERROR:
					Error(node);
					break;
				case TokenType.WAIT:
					Wait(node);
					break;
				case TokenType.EVENT:
					Event(node);
					break;
				case TokenType.PRAGMA:
					Pragma(node);
					break;
				// Throughout this class code 2 marks that none of the listed alternatives was
				// ahead, and 4097 marks that Scan returned a type other than the one requested.
				default:
					tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found.", 2, 0, token.StartPos, token.StartPos, token.Length));
					break;
			}

			// The semicolon is optional, so two commands with no separator still parse, since
			// Start's loop only checks whether the next token is a command keyword.
			token = scanner.LookAhead(TokenType.SEMICOLON);
			if (token.Type == TokenType.SEMICOLON)
			{
				token = scanner.Scan(TokenType.SEMICOLON);
				tempNode = node.CreateNode(token, token.ToString());
				node.Token.UpdateRange(token);
				node.Nodes.Add(tempNode);
				if (token.Type != TokenType.SEMICOLON)
				{
					tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.SEMICOLON.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
					return;
				}
			}

			// Only a failed semicolon scan returns before this line, so the Command node's range
			// is passed up even when the statement rule inside it recorded errors.
			parent.Token.UpdateRange(node.Token);
		}

		/// <summary>
		/// Matches CREATE TABLE name ( column {, column} ). Token types CREATE TABLE IDENT BR_OPEN
		/// IDENT TYPE COMMA IDENT TYPE BR_CLOSE give, under one CreateTable node and in input
		/// order, the CREATE and TABLE leaves, an ObjectName node, the BR_OPEN leaf, two Column
		/// nodes with a COMMA leaf between them, and the BR_CLOSE leaf.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private void CreateTable(ParseNode parent)
		{
			Token token;
			ParseNode node, tempNode;

			node = parent.CreateNode(scanner.GetToken(TokenType.CreateTable), "CreateTable");
			parent.Nodes.Add(node);

			token = scanner.Scan(TokenType.CREATE);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			// Each terminal is added to the tree before its type is checked, so a wrong token
			// still shows up as a leaf; the early return then skips the rest of the rule, leaving
			// later tokens to the callers.
			if (token.Type != TokenType.CREATE)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.CREATE.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			token = scanner.Scan(TokenType.TABLE);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			if (token.Type != TokenType.TABLE)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.TABLE.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			// ObjectName reports its own errors and never makes this method return, so after a bad
			// table name parsing still goes on to the opening bracket.
			ObjectName(node);

			token = scanner.Scan(TokenType.BR_OPEN);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			if (token.Type != TokenType.BR_OPEN)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.BR_OPEN.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			// At least one column is required: with BR_OPEN directly followed by BR_CLOSE,
			// Column's ObjectName and its type choice each record a code-2 error, and then the
			// closing bracket below is matched normally.
			Column(node);

			// The loop runs while the next token is a comma, so a trailing comma before the
			// closing bracket leads Column into the same empty-column path as above.
			token = scanner.LookAhead(TokenType.COMMA);
			while (token.Type == TokenType.COMMA)
			{
				token = scanner.Scan(TokenType.COMMA);
				tempNode = node.CreateNode(token, token.ToString());
				node.Token.UpdateRange(token);
				node.Nodes.Add(tempNode);
				if (token.Type != TokenType.COMMA)
				{
					tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.COMMA.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
					return;
				}

				Column(node);
				token = scanner.LookAhead(TokenType.COMMA);
			}

			// Without a closing bracket the rule returns before passing its range up to the
			// Command node.
			token = scanner.Scan(TokenType.BR_CLOSE);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			if (token.Type != TokenType.BR_CLOSE)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.BR_CLOSE.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			// Only a statement that matched to its last token widens the Command node's range;
			// every early return above skips this step.
			parent.Token.UpdateRange(node.Token);
		}

		/// <summary>
		/// Matches DROP TABLE name and nothing more; any token after the name is left for Command's
		/// semicolon check and Start's loop.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private void DropTable(ParseNode parent)
		{
			Token token;
			ParseNode node, tempNode;

			node = parent.CreateNode(scanner.GetToken(TokenType.DropTable), "DropTable");
			parent.Nodes.Add(node);

			token = scanner.Scan(TokenType.DROP);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			if (token.Type != TokenType.DROP)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.DROP.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			token = scanner.Scan(TokenType.TABLE);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			if (token.Type != TokenType.TABLE)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.TABLE.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			ObjectName(node);

			parent.Token.UpdateRange(node.Token);
		}

		/// <summary>
		/// Matches a column definition: a name, then a plain TYPE or a TYPE_VAR with a bracketed
		/// TYPE_SIZE, then an optional AS or EQUALS expression, then an optional WITH property
		/// list. CreateTable, AddTableObject and AlterTableObject all call it, so a change here
		/// changes all three. Example: IDENT TYPE_VAR BR_OPEN TYPE_SIZE BR_CLOSE EQUALS
		/// IDENT_STRING gives an ObjectName node, four type leaves, the EQUALS leaf and an
		/// Expression node, in that order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private void Column(ParseNode parent)
		{
			Token token;
			ParseNode node, tempNode;

			node = parent.CreateNode(scanner.GetToken(TokenType.Column), "Column");
			parent.Nodes.Add(node);

			ObjectName(node);

			// The type is required: if neither TYPE nor TYPE_VAR follows the name, a code-2 error
			// is added but the optional parts below are still tried.
			token = scanner.LookAhead(TokenType.TYPE, TokenType.TYPE_VAR);
			switch (token.Type)
			{
				case TokenType.TYPE:
					token = scanner.Scan(TokenType.TYPE);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.TYPE)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.TYPE.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.TYPE_VAR:
					token = scanner.Scan(TokenType.TYPE_VAR);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.TYPE_VAR)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.TYPE_VAR.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}

					// TYPE_VAR must be followed by a size in brackets; a missing bracket or size
					// returns at once, skipping the optional AS/EQUALS and WITH parts.
					token = scanner.Scan(TokenType.BR_OPEN);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.BR_OPEN)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.BR_OPEN.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}

					token = scanner.Scan(TokenType.TYPE_SIZE);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.TYPE_SIZE)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.TYPE_SIZE.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}

					token = scanner.Scan(TokenType.BR_CLOSE);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.BR_CLOSE)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.BR_CLOSE.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				default:
					tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found.", 2, 0, token.StartPos, token.StartPos, token.Length));
					break;
			}

			// AS and EQUALS are both accepted in front of the Expression, and whichever appears is
			// kept as its own leaf just before the Expression node.
			token = scanner.LookAhead(TokenType.AS, TokenType.EQUALS);
			if (token.Type == TokenType.AS || token.Type == TokenType.EQUALS)
			{
				token = scanner.LookAhead(TokenType.AS, TokenType.EQUALS);
				switch (token.Type)
				{
					case TokenType.AS:
						token = scanner.Scan(TokenType.AS);
						tempNode = node.CreateNode(token, token.ToString());
						node.Token.UpdateRange(token);
						node.Nodes.Add(tempNode);
						if (token.Type != TokenType.AS)
						{
							tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.AS.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
							return;
						}
						break;
					case TokenType.EQUALS:
						token = scanner.Scan(TokenType.EQUALS);
						tempNode = node.CreateNode(token, token.ToString());
						node.Token.UpdateRange(token);
						node.Nodes.Add(tempNode);
						if (token.Type != TokenType.EQUALS)
						{
							tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.EQUALS.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
							return;
						}
						break;
					default:
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found.", 2, 0, token.StartPos, token.StartPos, token.Length));
						break;
				}

				Expression(node);
			}

			// The WITH clause needs at least one Property; more properties follow only after
			// commas.
			token = scanner.LookAhead(TokenType.WITH);
			if (token.Type == TokenType.WITH)
			{
				token = scanner.Scan(TokenType.WITH);
				tempNode = node.CreateNode(token, token.ToString());
				node.Token.UpdateRange(token);
				node.Nodes.Add(tempNode);
				if (token.Type != TokenType.WITH)
				{
					tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.WITH.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
					return;
				}

				Property(node);

				token = scanner.LookAhead(TokenType.COMMA);
				while (token.Type == TokenType.COMMA)
				{
					token = scanner.Scan(TokenType.COMMA);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.COMMA)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.COMMA.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}

					Property(node);
					token = scanner.LookAhead(TokenType.COMMA);
				}
			}

			// Reached even when the type or expression choice failed with a code-2 error, since
			// those default branches do not return.
			parent.Token.UpdateRange(node.Token);
		}

		/// <summary>
		/// Matches TABLE name with an optional WITH list of comma-separated properties; without
		/// WITH the rule ends right after the name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private void Table(ParseNode parent)
		{
			Token token;
			ParseNode node, tempNode;

			node = parent.CreateNode(scanner.GetToken(TokenType.Table), "Table");
			parent.Nodes.Add(node);

			token = scanner.Scan(TokenType.TABLE);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			if (token.Type != TokenType.TABLE)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.TABLE.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			ObjectName(node);

			token = scanner.LookAhead(TokenType.WITH);
			if (token.Type == TokenType.WITH)
			{
				token = scanner.Scan(TokenType.WITH);
				tempNode = node.CreateNode(token, token.ToString());
				node.Token.UpdateRange(token);
				node.Nodes.Add(tempNode);
				if (token.Type != TokenType.WITH)
				{
					tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.WITH.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
					return;
				}

				Property(node);

				token = scanner.LookAhead(TokenType.COMMA);
				while (token.Type == TokenType.COMMA)
				{
					token = scanner.Scan(TokenType.COMMA);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.COMMA)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.COMMA.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}

					Property(node);
					token = scanner.LookAhead(TokenType.COMMA);
				}
			}

			parent.Token.UpdateRange(node.Token);
		}

		/// <summary>
		/// Matches EVENT followed by one object name, with no further parts.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private void Event(ParseNode parent)
		{
			Token token;
			ParseNode node, tempNode;

			node = parent.CreateNode(scanner.GetToken(TokenType.Event), "Event");
			parent.Nodes.Add(node);

			token = scanner.Scan(TokenType.EVENT);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			if (token.Type != TokenType.EVENT)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.EVENT.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			ObjectName(node);

			parent.Token.UpdateRange(node.Token);
		}

		/// <summary>
		/// A property name must be a bare IDENT; the bracketed and quoted forms that ObjectName
		/// accepts get a 4097 error here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private void PropertyName(ParseNode parent)
		{
			Token token;
			ParseNode node, tempNode;

			node = parent.CreateNode(scanner.GetToken(TokenType.PropertyName), "PropertyName");
			parent.Nodes.Add(node);

			token = scanner.Scan(TokenType.IDENT);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			if (token.Type != TokenType.IDENT)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			parent.Token.UpdateRange(node.Token);
		}

		/// <summary>
		/// Accepts IDENT or one of the three string-like types IDENT_STRING, IDENT_QUOTED and
		/// IDENT_STRING2, that is, the set Expression accepts plus IDENT.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private void PropertyValue(ParseNode parent)
		{
			Token token;
			ParseNode node, tempNode;

			node = parent.CreateNode(scanner.GetToken(TokenType.PropertyValue), "PropertyValue");
			parent.Nodes.Add(node);

			token = scanner.LookAhead(TokenType.IDENT, TokenType.IDENT_STRING, TokenType.IDENT_QUOTED, TokenType.IDENT_STRING2);
			switch (token.Type)
			{
				case TokenType.IDENT:
					token = scanner.Scan(TokenType.IDENT);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.IDENT)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.IDENT_STRING:
					token = scanner.Scan(TokenType.IDENT_STRING);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.IDENT_STRING)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT_STRING.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.IDENT_QUOTED:
					token = scanner.Scan(TokenType.IDENT_QUOTED);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.IDENT_QUOTED)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT_QUOTED.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.IDENT_STRING2:
					token = scanner.Scan(TokenType.IDENT_STRING2);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.IDENT_STRING2)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT_STRING2.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				// With no valid value the error is recorded without consuming a token, so the
				// token after the equals sign is still the next one the caller sees.
				default:
					tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found.", 2, 0, token.StartPos, token.StartPos, token.Length));
					break;
			}

			parent.Token.UpdateRange(node.Token);
		}

		/// <summary>
		/// Matches name COMPARE_EQUAL value and is used inside the WITH lists of Table, Column and
		/// FormatCondition. Example: IDENT COMPARE_EQUAL IDENT_STRING gives a Property node holding
		/// a PropertyName node with the IDENT leaf, the COMPARE_EQUAL leaf, and a PropertyValue
		/// node with the IDENT_STRING leaf.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private void Property(ParseNode parent)
		{
			Token token;
			ParseNode node, tempNode;

			node = parent.CreateNode(scanner.GetToken(TokenType.Property), "Property");
			parent.Nodes.Add(node);

			// PropertyName's errors do not end this method, so the equals sign is always scanned
			// next, even after a bad name.
			PropertyName(node);

			token = scanner.Scan(TokenType.COMPARE_EQUAL);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			// A missing equals sign returns before PropertyValue, so no PropertyValue node is
			// created for this property and its range is not passed to the caller.
			if (token.Type != TokenType.COMPARE_EQUAL)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.COMPARE_EQUAL.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			PropertyValue(node);

			parent.Token.UpdateRange(node.Token);
		}

		/// <summary>
		/// Matches ALTER TABLE name followed by exactly one ADD, ALTER or DROP action. The inner
		/// ALTER is a second ALTER keyword after the table name; it leads to AlterTableObject,
		/// which scans that ALTER itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private void AlterTable(ParseNode parent)
		{
			Token token;
			ParseNode node, tempNode;

			node = parent.CreateNode(scanner.GetToken(TokenType.AlterTable), "AlterTable");
			parent.Nodes.Add(node);

			token = scanner.Scan(TokenType.ALTER);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			if (token.Type != TokenType.ALTER)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.ALTER.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			// TABLE is required after ALTER; any other token ends the statement here with a 4097
			// error.
			token = scanner.Scan(TokenType.TABLE);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			if (token.Type != TokenType.TABLE)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.TABLE.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			ObjectName(node);

			// The action keyword is only peeked at here; each action rule scans it itself, so that
			// leaf sits under the action's node, not under AlterTable.
			token = scanner.LookAhead(TokenType.ADD, TokenType.ALTER, TokenType.DROP);
			switch (token.Type)
			{
				case TokenType.ADD:
					AddTableObject(node);
					break;
				case TokenType.ALTER:
					AlterTableObject(node);
					break;
				case TokenType.DROP:
					DropTableObject(node);
					break;
				default:
					tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found.", 2, 0, token.StartPos, token.StartPos, token.Length));
					break;
			}

			parent.Token.UpdateRange(node.Token);
		}

		/// <summary>
		/// After ADD comes COLUMN with a full Column definition, CONSTRAINT with a Constraint, or a
		/// FormatCondition.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private void AddTableObject(ParseNode parent)
		{
			Token token;
			ParseNode node, tempNode;

			node = parent.CreateNode(scanner.GetToken(TokenType.AddTableObject), "AddTableObject");
			parent.Nodes.Add(node);

			token = scanner.Scan(TokenType.ADD);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			if (token.Type != TokenType.ADD)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.ADD.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			// The same three choices as in DropTableObject, but here each one goes on to parse a
			// full definition instead of just a name.
			token = scanner.LookAhead(TokenType.COLUMN, TokenType.CONSTRAINT, TokenType.FORMAT);
			switch (token.Type)
			{
				case TokenType.COLUMN:
					token = scanner.Scan(TokenType.COLUMN);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.COLUMN)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.COLUMN.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}

					Column(node);
					break;
				case TokenType.CONSTRAINT:
					token = scanner.Scan(TokenType.CONSTRAINT);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.CONSTRAINT)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.CONSTRAINT.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}

					Constraint(node);
					break;
				// FORMAT is not scanned here because FormatCondition scans FORMAT as its own first
				// token; scanning it here too would leave FormatCondition looking at CONDITION
				// when it expects FORMAT.
				case TokenType.FORMAT:
					FormatCondition(node);
					break;
				default:
					tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found.", 2, 0, token.StartPos, token.StartPos, token.Length));
					break;
			}

			parent.Token.UpdateRange(node.Token);
		}

		/// <summary>
		/// Only columns can be altered: ALTER COLUMN followed by a full column definition, the same
		/// rule CreateTable uses for each column.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private void AlterTableObject(ParseNode parent)
		{
			Token token;
			ParseNode node, tempNode;

			node = parent.CreateNode(scanner.GetToken(TokenType.AlterTableObject), "AlterTableObject");
			parent.Nodes.Add(node);

			token = scanner.Scan(TokenType.ALTER);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			if (token.Type != TokenType.ALTER)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.ALTER.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			// COLUMN is required here, so ALTER CONSTRAINT or ALTER FORMAT after the table name
			// gets a 4097 error.
			token = scanner.Scan(TokenType.COLUMN);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			if (token.Type != TokenType.COLUMN)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.COLUMN.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			Column(node);

			parent.Token.UpdateRange(node.Token);
		}

		/// <summary>
		/// Matches DROP followed by COLUMN, CONSTRAINT or FORMAT CONDITION, then the object's name;
		/// unlike AddTableObject, no definition is parsed after the kind keyword, only the name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private void DropTableObject(ParseNode parent)
		{
			Token token;
			ParseNode node, tempNode;

			node = parent.CreateNode(scanner.GetToken(TokenType.DropTableObject), "DropTableObject");
			parent.Nodes.Add(node);

			token = scanner.Scan(TokenType.DROP);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			if (token.Type != TokenType.DROP)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.DROP.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			token = scanner.LookAhead(TokenType.COLUMN, TokenType.CONSTRAINT, TokenType.FORMAT);
			switch (token.Type)
			{
				case TokenType.COLUMN:
					token = scanner.Scan(TokenType.COLUMN);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.COLUMN)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.COLUMN.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.CONSTRAINT:
					token = scanner.Scan(TokenType.CONSTRAINT);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.CONSTRAINT)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.CONSTRAINT.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				// FORMAT and CONDITION are scanned directly here because a drop has no
				// FormatCondition body after them.
				case TokenType.FORMAT:
					token = scanner.Scan(TokenType.FORMAT);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.FORMAT)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.FORMAT.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}

					token = scanner.Scan(TokenType.CONDITION);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.CONDITION)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.CONDITION.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				default:
					tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found.", 2, 0, token.StartPos, token.StartPos, token.Length));
					break;
			}

			// The name is parsed even after an unmatched kind keyword, since the default branch
			// above does not return.
			ObjectName(node);

			parent.Token.UpdateRange(node.Token);
		}

		/// <summary>
		/// Matches a constraint name followed by a key definition. PRIMARY and UNIQUE both go to
		/// UniqueKey, which peeks again to pick which of the two to scan, and FOREIGN goes to
		/// ForeignKey; this rule scans no terminal itself, so it needs no leaf variable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private void Constraint(ParseNode parent)
		{
			Token token;
			ParseNode node;

			node = parent.CreateNode(scanner.GetToken(TokenType.Constraint), "Constraint");
			parent.Nodes.Add(node);

			ObjectName(node);

			token = scanner.LookAhead(TokenType.PRIMARY, TokenType.UNIQUE, TokenType.FOREIGN);
			switch (token.Type)
			{
				case TokenType.PRIMARY:
				case TokenType.UNIQUE:
					UniqueKey(node);
					break;
				case TokenType.FOREIGN:
					ForeignKey(node);
					break;
				default:
					tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found.", 2, 0, token.StartPos, token.StartPos, token.Length));
					break;
			}

			parent.Token.UpdateRange(node.Token);
		}

		/// <summary>
		/// Example: PRIMARY KEY BR_OPEN IDENT COMMA IDENT BR_CLOSE gives the PRIMARY and KEY leaves
		/// followed by a ListNames node that holds two ObjectName nodes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private void UniqueKey(ParseNode parent)
		{
			Token token;
			ParseNode node, tempNode;

			node = parent.CreateNode(scanner.GetToken(TokenType.UniqueKey), "UniqueKey");
			parent.Nodes.Add(node);

			token = scanner.LookAhead(TokenType.PRIMARY, TokenType.UNIQUE);
			switch (token.Type)
			{
				case TokenType.PRIMARY:
					token = scanner.Scan(TokenType.PRIMARY);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.PRIMARY)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.PRIMARY.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.UNIQUE:
					token = scanner.Scan(TokenType.UNIQUE);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.UNIQUE)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.UNIQUE.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				default:
					tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found.", 2, 0, token.StartPos, token.StartPos, token.Length));
					break;
			}

			// KEY is optional, so PRIMARY or UNIQUE followed directly by the bracketed list also
			// parses.
			token = scanner.LookAhead(TokenType.KEY);
			if (token.Type == TokenType.KEY)
			{
				token = scanner.Scan(TokenType.KEY);
				tempNode = node.CreateNode(token, token.ToString());
				node.Token.UpdateRange(token);
				node.Nodes.Add(tempNode);
				if (token.Type != TokenType.KEY)
				{
					tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.KEY.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
					return;
				}
			}

			// The bracketed column list is required; ListNames reports a missing BR_OPEN with a
			// 4097 error.
			ListNames(node);

			parent.Token.UpdateRange(node.Token);
		}

		/// <summary>
		/// Matches FOREIGN KEY (columns) REFERENCES table (columns) followed by any number of ON
		/// actions. Unlike in UniqueKey, KEY is required here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private void ForeignKey(ParseNode parent)
		{
			Token token;
			ParseNode node, tempNode;

			node = parent.CreateNode(scanner.GetToken(TokenType.ForeignKey), "ForeignKey");
			parent.Nodes.Add(node);

			token = scanner.Scan(TokenType.FOREIGN);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			if (token.Type != TokenType.FOREIGN)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.FOREIGN.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			token = scanner.Scan(TokenType.KEY);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			if (token.Type != TokenType.KEY)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.KEY.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			ListNames(node);

			token = scanner.Scan(TokenType.REFERENCES);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			if (token.Type != TokenType.REFERENCES)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.REFERENCES.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			// The referenced table's name and its column list are parsed one after the other; that
			// list must be bracketed too, since ListNames starts with BR_OPEN.
			ObjectName(node);
			ListNames(node);

			// Zero or more actions: the loop runs while the next token is ON, so an update action
			// and a delete action can both follow in either order, and repeats of the same kind
			// are parsed as well.
			token = scanner.LookAhead(TokenType.ON);
			while (token.Type == TokenType.ON)
			{
				ForeignKeyAction(node);
				token = scanner.LookAhead(TokenType.ON);
			}

			parent.Token.UpdateRange(node.Token);
		}

		/// <summary>
		/// Matches ON, an event keyword (UPDATE, DELETE or ACCEPT), then an action (CASCADE, NONE,
		/// or SET followed by DEFAULT or NULL). Example: ON DELETE SET NULL gives four leaves under
		/// one ForeignKeyAction node.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private void ForeignKeyAction(ParseNode parent)
		{
			Token token;
			ParseNode node, tempNode;

			node = parent.CreateNode(scanner.GetToken(TokenType.ForeignKeyAction), "ForeignKeyAction");
			parent.Nodes.Add(node);

			token = scanner.Scan(TokenType.ON);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			if (token.Type != TokenType.ON)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.ON.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			token = scanner.LookAhead(TokenType.UPDATE, TokenType.DELETE, TokenType.ACCEPT);
			switch (token.Type)
			{
				case TokenType.UPDATE:
					token = scanner.Scan(TokenType.UPDATE);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.UPDATE)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.UPDATE.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.DELETE:
					token = scanner.Scan(TokenType.DELETE);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.DELETE)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.DELETE.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.ACCEPT:
					token = scanner.Scan(TokenType.ACCEPT);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.ACCEPT)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.ACCEPT.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				default:
					tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found.", 2, 0, token.StartPos, token.StartPos, token.Length));
					break;
			}

			// The action part is required; ON UPDATE with nothing after it gets a code-2 error,
			// but the node's range is still passed up because that branch does not return.
			token = scanner.LookAhead(TokenType.CASCADE, TokenType.NONE, TokenType.SET);
			switch (token.Type)
			{
				case TokenType.CASCADE:
					token = scanner.Scan(TokenType.CASCADE);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.CASCADE)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.CASCADE.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.NONE:
					token = scanner.Scan(TokenType.NONE);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.NONE)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.NONE.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.SET:
					token = scanner.Scan(TokenType.SET);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.SET)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.SET.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}

					// SET on its own is not accepted; DEFAULT or NULL must follow, and whichever
					// appears becomes the next leaf.
					token = scanner.LookAhead(TokenType.DEFAULT, TokenType.NULL);
					switch (token.Type)
					{
						case TokenType.DEFAULT:
							token = scanner.Scan(TokenType.DEFAULT);
							tempNode = node.CreateNode(token, token.ToString());
							node.Token.UpdateRange(token);
							node.Nodes.Add(tempNode);
							if (token.Type != TokenType.DEFAULT)
							{
								tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.DEFAULT.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
								return;
							}
							break;
						case TokenType.NULL:
							token = scanner.Scan(TokenType.NULL);
							tempNode = node.CreateNode(token, token.ToString());
							node.Token.UpdateRange(token);
							node.Nodes.Add(tempNode);
							if (token.Type != TokenType.NULL)
							{
								tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.NULL.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
								return;
							}
							break;
						default:
							tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found.", 2, 0, token.StartPos, token.StartPos, token.Length));
							break;
					}
					break;
				default:
					tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found.", 2, 0, token.StartPos, token.StartPos, token.Length));
					break;
			}

			parent.Token.UpdateRange(node.Token);
		}

		/// <summary>
		/// Matches FORMAT CONDITION name FOR filter WITH property {, property}. Here WITH is
		/// required, while Table and Column treat it as optional, so a well-formed format condition
		/// always has at least one Property node.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private void FormatCondition(ParseNode parent)
		{
			Token token;
			ParseNode node, tempNode;

			node = parent.CreateNode(scanner.GetToken(TokenType.FormatCondition), "FormatCondition");
			parent.Nodes.Add(node);

			token = scanner.Scan(TokenType.FORMAT);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			if (token.Type != TokenType.FORMAT)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.FORMAT.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			token = scanner.Scan(TokenType.CONDITION);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			if (token.Type != TokenType.CONDITION)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.CONDITION.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			ObjectName(node);

			token = scanner.Scan(TokenType.FOR);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			if (token.Type != TokenType.FOR)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.FOR.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			// FormatFilter accepts only the three string-like types, so a bare identifier after
			// FOR gets a code-2 error.
			FormatFilter(node);

			token = scanner.Scan(TokenType.WITH);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			if (token.Type != TokenType.WITH)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.WITH.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			Property(node);

			token = scanner.LookAhead(TokenType.COMMA);
			while (token.Type == TokenType.COMMA)
			{
				token = scanner.Scan(TokenType.COMMA);
				tempNode = node.CreateNode(token, token.ToString());
				node.Token.UpdateRange(token);
				node.Nodes.Add(tempNode);
				if (token.Type != TokenType.COMMA)
				{
					tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.COMMA.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
					return;
				}

				Property(node);
				token = scanner.LookAhead(TokenType.COMMA);
			}

			parent.Token.UpdateRange(node.Token);
		}

		/// <summary>
		/// Has the same three alternatives as Expression but its own node type, so a filter and a
		/// column expression appear under different rule names in the tree.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private void FormatFilter(ParseNode parent)
		{
			Token token;
			ParseNode node, tempNode;

			node = parent.CreateNode(scanner.GetToken(TokenType.FormatFilter), "FormatFilter");
			parent.Nodes.Add(node);

			token = scanner.LookAhead(TokenType.IDENT_STRING, TokenType.IDENT_QUOTED, TokenType.IDENT_STRING2);
			switch (token.Type)
			{
				case TokenType.IDENT_STRING:
					token = scanner.Scan(TokenType.IDENT_STRING);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.IDENT_STRING)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT_STRING.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.IDENT_QUOTED:
					token = scanner.Scan(TokenType.IDENT_QUOTED);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.IDENT_QUOTED)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT_QUOTED.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.IDENT_STRING2:
					token = scanner.Scan(TokenType.IDENT_STRING2);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.IDENT_STRING2)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT_STRING2.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				default:
					tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found.", 2, 0, token.StartPos, token.StartPos, token.Length));
					break;
			}

			parent.Token.UpdateRange(node.Token);
		}

		/// <summary>
		/// Takes exactly one string-like token with no operators or nesting, so an Expression node
		/// holds a single leaf.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private void Expression(ParseNode parent)
		{
			Token token;
			ParseNode node, tempNode;

			node = parent.CreateNode(scanner.GetToken(TokenType.Expression), "Expression");
			parent.Nodes.Add(node);

			token = scanner.LookAhead(TokenType.IDENT_STRING, TokenType.IDENT_QUOTED, TokenType.IDENT_STRING2);
			switch (token.Type)
			{
				case TokenType.IDENT_STRING:
					token = scanner.Scan(TokenType.IDENT_STRING);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.IDENT_STRING)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT_STRING.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.IDENT_QUOTED:
					token = scanner.Scan(TokenType.IDENT_QUOTED);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.IDENT_QUOTED)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT_QUOTED.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.IDENT_STRING2:
					token = scanner.Scan(TokenType.IDENT_STRING2);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.IDENT_STRING2)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT_STRING2.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				default:
					tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found.", 2, 0, token.StartPos, token.StartPos, token.Length));
					break;
			}

			parent.Token.UpdateRange(node.Token);
		}

		/// <summary>
		/// Matches TITLE followed by a bare IDENT or an IDENT_STRING; one of the two is required.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private void Title(ParseNode parent)
		{
			Token token;
			ParseNode node, tempNode;

			node = parent.CreateNode(scanner.GetToken(TokenType.Title), "Title");
			parent.Nodes.Add(node);

			token = scanner.Scan(TokenType.TITLE);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			if (token.Type != TokenType.TITLE)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.TITLE.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			token = scanner.LookAhead(TokenType.IDENT, TokenType.IDENT_STRING);
			switch (token.Type)
			{
				case TokenType.IDENT:
					token = scanner.Scan(TokenType.IDENT);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.IDENT)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.IDENT_STRING:
					token = scanner.Scan(TokenType.IDENT_STRING);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.IDENT_STRING)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT_STRING.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				default:
					tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found.", 2, 0, token.StartPos, token.StartPos, token.Length));
					break;
			}

			parent.Token.UpdateRange(node.Token);
		}

		/// <summary>
		/// Matches EXIT with an optional IDENT_STRING after it; without one the node holds only the
		/// keyword.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private void Exit(ParseNode parent)
		{
			Token token;
			ParseNode node, tempNode;

			node = parent.CreateNode(scanner.GetToken(TokenType.Exit), "Exit");
			parent.Nodes.Add(node);

			token = scanner.Scan(TokenType.EXIT);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			if (token.Type != TokenType.EXIT)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.EXIT.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			// Only an IDENT_STRING counts as the message; any other token is left for Command's
			// semicolon check.
			token = scanner.LookAhead(TokenType.IDENT_STRING);
			if (token.Type == TokenType.IDENT_STRING)
			{
				token = scanner.Scan(TokenType.IDENT_STRING);
				tempNode = node.CreateNode(token, token.ToString());
				node.Token.UpdateRange(token);
				node.Nodes.Add(tempNode);
				if (token.Type != TokenType.IDENT_STRING)
				{
					tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT_STRING.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
					return;
				}
			}

			parent.Token.UpdateRange(node.Token);
		}

		/// <summary>
		/// Same shape as Exit: ERROR and an optional IDENT_STRING. This rule builds a tree node and
		/// adds to tree.Errors only when its own tokens do not match.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private void Error(ParseNode parent)
		{
			Token token;
			ParseNode node, tempNode;

			node = parent.CreateNode(scanner.GetToken(TokenType.Error), "Error");
			parent.Nodes.Add(node);

			token = scanner.Scan(TokenType.ERROR);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			if (token.Type != TokenType.ERROR)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.ERROR.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			token = scanner.LookAhead(TokenType.IDENT_STRING);
			if (token.Type == TokenType.IDENT_STRING)
			{
				token = scanner.Scan(TokenType.IDENT_STRING);
				tempNode = node.CreateNode(token, token.ToString());
				node.Token.UpdateRange(token);
				node.Nodes.Add(tempNode);
				if (token.Type != TokenType.IDENT_STRING)
				{
					tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT_STRING.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
					return;
				}
			}

			parent.Token.UpdateRange(node.Token);
		}

		/// <summary>
		/// Matches WAIT, then TABLE or EVENT, then the object name; the kind keyword is the leaf
		/// just before the ObjectName node.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private void Wait(ParseNode parent)
		{
			Token token;
			ParseNode node, tempNode;

			node = parent.CreateNode(scanner.GetToken(TokenType.Wait), "Wait");
			parent.Nodes.Add(node);

			token = scanner.Scan(TokenType.WAIT);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			if (token.Type != TokenType.WAIT)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.WAIT.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			token = scanner.LookAhead(TokenType.TABLE, TokenType.EVENT);
			switch (token.Type)
			{
				case TokenType.TABLE:
					token = scanner.Scan(TokenType.TABLE);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.TABLE)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.TABLE.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.EVENT:
					token = scanner.Scan(TokenType.EVENT);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.EVENT)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.EVENT.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				default:
					tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found.", 2, 0, token.StartPos, token.StartPos, token.Length));
					break;
			}

			ObjectName(node);

			parent.Token.UpdateRange(node.Token);
		}

		/// <summary>
		/// Matches a bracketed, comma-separated list of one or more object names. Example: BR_OPEN
		/// IDENT COMMA IDENT_QUOTED BR_CLOSE gives five children: the BR_OPEN leaf, an ObjectName
		/// node, the COMMA leaf, a second ObjectName node and the BR_CLOSE leaf. UniqueKey uses it
		/// for key columns and ForeignKey for both of its column lists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private void ListNames(ParseNode parent)
		{
			Token token;
			ParseNode node, tempNode;

			node = parent.CreateNode(scanner.GetToken(TokenType.ListNames), "ListNames");
			parent.Nodes.Add(node);

			token = scanner.Scan(TokenType.BR_OPEN);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			if (token.Type != TokenType.BR_OPEN)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.BR_OPEN.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			// At least one name is needed; BR_OPEN directly followed by BR_CLOSE gives an empty
			// ObjectName node with a code-2 error, and the closing bracket is then matched
			// normally.
			ObjectName(node);

			token = scanner.LookAhead(TokenType.COMMA);
			while (token.Type == TokenType.COMMA)
			{
				token = scanner.Scan(TokenType.COMMA);
				tempNode = node.CreateNode(token, token.ToString());
				node.Token.UpdateRange(token);
				node.Nodes.Add(tempNode);
				if (token.Type != TokenType.COMMA)
				{
					tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.COMMA.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
					return;
				}

				ObjectName(node);
				token = scanner.LookAhead(TokenType.COMMA);
			}

			token = scanner.Scan(TokenType.BR_CLOSE);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			if (token.Type != TokenType.BR_CLOSE)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.BR_CLOSE.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			parent.Token.UpdateRange(node.Token);
		}

		/// <summary>
		/// Accepts IDENT, IDENT_BRACED, IDENT_QUOTED or IDENT_STRING2 but not IDENT_STRING, so an
		/// IDENT_STRING where a name is expected gets a code-2 error. The ObjectName node is
		/// attached before the check, so a bad name still leaves an empty ObjectName node behind.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private void ObjectName(ParseNode parent)
		{
			Token token;
			ParseNode node, tempNode;

			node = parent.CreateNode(scanner.GetToken(TokenType.ObjectName), "ObjectName");
			parent.Nodes.Add(node);

			token = scanner.LookAhead(TokenType.IDENT, TokenType.IDENT_BRACED, TokenType.IDENT_QUOTED, TokenType.IDENT_STRING2);
			switch (token.Type)
			{
				case TokenType.IDENT:
					token = scanner.Scan(TokenType.IDENT);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.IDENT)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.IDENT_BRACED:
					token = scanner.Scan(TokenType.IDENT_BRACED);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.IDENT_BRACED)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT_BRACED.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.IDENT_QUOTED:
					token = scanner.Scan(TokenType.IDENT_QUOTED);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.IDENT_QUOTED)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT_QUOTED.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.IDENT_STRING2:
					token = scanner.Scan(TokenType.IDENT_STRING2);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.IDENT_STRING2)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT_STRING2.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				// Nothing is consumed on this path, so the unexpected token is still next for the
				// caller; in CreateTable the Scan for BR_OPEN then meets it and records a second
				// error.
				default:
					tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found.", 2, 0, token.StartPos, token.StartPos, token.Length));
					break;
			}

			parent.Token.UpdateRange(node.Token);
		}

		/// <summary>
		/// Matches one comparison token out of ten and adds it as the only leaf of an Operator
		/// node.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private void Operator(ParseNode parent)
		{
			Token token;
			ParseNode node, tempNode;

			node = parent.CreateNode(scanner.GetToken(TokenType.Operator), "Operator");
			parent.Nodes.Add(node);

			// LookAhead and the switch below list the same ten types; a type in only one of the
			// two would either never be chosen or land in the code-2 branch.
			token = scanner.LookAhead(TokenType.COMPARE_EQUAL, TokenType.COMPARE_NOT_EQUAL, TokenType.COMPARE_LESS, TokenType.COMPARE_GREATER, TokenType.COMPARE_LESS_OR_EQUAL, TokenType.COMPARE_GREATER_OR_EQUAL, TokenType.COMPARE_CONTAINS, TokenType.COMPARE_STARTS, TokenType.COMPARE_ENDS, TokenType.COMPARE_MATCHES);
			switch (token.Type)
			{
				case TokenType.COMPARE_EQUAL:
					token = scanner.Scan(TokenType.COMPARE_EQUAL);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.COMPARE_EQUAL)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.COMPARE_EQUAL.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.COMPARE_NOT_EQUAL:
					token = scanner.Scan(TokenType.COMPARE_NOT_EQUAL);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.COMPARE_NOT_EQUAL)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.COMPARE_NOT_EQUAL.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.COMPARE_LESS:
					token = scanner.Scan(TokenType.COMPARE_LESS);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.COMPARE_LESS)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.COMPARE_LESS.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.COMPARE_GREATER:
					token = scanner.Scan(TokenType.COMPARE_GREATER);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.COMPARE_GREATER)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.COMPARE_GREATER.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.COMPARE_LESS_OR_EQUAL:
					token = scanner.Scan(TokenType.COMPARE_LESS_OR_EQUAL);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.COMPARE_LESS_OR_EQUAL)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.COMPARE_LESS_OR_EQUAL.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.COMPARE_GREATER_OR_EQUAL:
					token = scanner.Scan(TokenType.COMPARE_GREATER_OR_EQUAL);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.COMPARE_GREATER_OR_EQUAL)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.COMPARE_GREATER_OR_EQUAL.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.COMPARE_CONTAINS:
					token = scanner.Scan(TokenType.COMPARE_CONTAINS);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.COMPARE_CONTAINS)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.COMPARE_CONTAINS.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.COMPARE_STARTS:
					token = scanner.Scan(TokenType.COMPARE_STARTS);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.COMPARE_STARTS)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.COMPARE_STARTS.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.COMPARE_ENDS:
					token = scanner.Scan(TokenType.COMPARE_ENDS);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.COMPARE_ENDS)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.COMPARE_ENDS.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.COMPARE_MATCHES:
					token = scanner.Scan(TokenType.COMPARE_MATCHES);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.COMPARE_MATCHES)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.COMPARE_MATCHES.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				default:
					tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found.", 2, 0, token.StartPos, token.StartPos, token.Length));
					break;
			}

			parent.Token.UpdateRange(node.Token);
		}

		/// <summary>
		/// Matches the single COMPARE_BETWEEN token under its own node type, separate from the ten
		/// types Operator handles.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private void BetweenOperator(ParseNode parent)
		{
			Token token;
			ParseNode node, tempNode;

			node = parent.CreateNode(scanner.GetToken(TokenType.BetweenOperator), "BetweenOperator");
			parent.Nodes.Add(node);

			token = scanner.Scan(TokenType.COMPARE_BETWEEN);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			if (token.Type != TokenType.COMPARE_BETWEEN)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.COMPARE_BETWEEN.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			parent.Token.UpdateRange(node.Token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]private void Pragma(ParseNode parent)
		{
			Token token;
			ParseNode node, tempNode;

			node = parent.CreateNode(scanner.GetToken(TokenType.Pragma), "Pragma");
			parent.Nodes.Add(node);

			token = scanner.Scan(TokenType.PRAGMA);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			if (token.Type != TokenType.PRAGMA)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.PRAGMA.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			ObjectName(node);

			token = scanner.Scan(TokenType.COMPARE_EQUAL);
			tempNode = node.CreateNode(token, token.ToString());
			node.Token.UpdateRange(token);
			node.Nodes.Add(tempNode);
			if (token.Type != TokenType.COMPARE_EQUAL)
			{
				tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.COMPARE_EQUAL.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			// The value is required; a token of any other type gets a code-2 error without being
			// consumed.
			token = scanner.LookAhead(TokenType.IDENT, TokenType.IDENT_STRING);
			switch (token.Type)
			{
				case TokenType.IDENT:
					token = scanner.Scan(TokenType.IDENT);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.IDENT)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.IDENT_STRING:
					token = scanner.Scan(TokenType.IDENT_STRING);
					tempNode = node.CreateNode(token, token.ToString());
					node.Token.UpdateRange(token);
					node.Nodes.Add(tempNode);
					if (token.Type != TokenType.IDENT_STRING)
					{
						tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT_STRING.ToString(), 4097, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				default:
					tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found.", 2, 0, token.StartPos, token.StartPos, token.Length));
					break;
			}

			parent.Token.UpdateRange(node.Token);
		}
	}
}
