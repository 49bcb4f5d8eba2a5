namespace DordaTro.SqlScript.Parsers.ColumnScript
{
	using System;

	/// <summary>
	/// Parses one column definition in the form Column.ToString writes it:
	/// COLUMN name (TYPE | TYPE_VAR ( TYPE_SIZE )) [(AS | EQUALS) expression] [WITH property [, property]*] EOF.
	/// The rules are those of the Column rule of the PythiaScript parser, with a leading COLUMN.
	/// Syntax problems never throw; they are added to the tree's Errors.
	/// </summary>
	public class Parser
	{
		private Scanner scanner;
		private ParseTree tree;

		public Parser(Scanner scanner)
		{
			this.scanner = scanner;
		}

		public ParseTree Parse(string input)
		{
			tree = new ParseTree();
			return Parse(input, tree);
		}

		public ParseTree Parse(string input, ParseTree tree)
		{
			scanner.Init(input);
			this.tree = tree;
			Start(tree);
			tree.Skipped = scanner.Skipped;
			return tree;
		}

		/// <summary>
		/// Adds the node of a grammar rule under its parent.
		/// </summary>
		private ParseNode Rule(ParseNode parent, TokenType type)
		{
			ParseNode node = parent.CreateNode(scanner.GetToken(type), type.ToString());
			parent.Nodes.Add(node);
			return node;
		}

		/// <summary>
		/// Scans one token into the node. The token is kept even when it is of the wrong type;
		/// then error 0x1001 is recorded and false returned, so the rule stops.
		/// </summary>
		private bool Expect(ParseNode node, TokenType type)
		{
			Token token = scanner.Scan(type);
			node.Nodes.Add(node.CreateNode(token, token.ToString()));
			node.Token.UpdateRange(token);
			if (token.Type == type)
				return true;
			tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + type.ToString(), 0x1001, 0, token.StartPos, token.StartPos, token.Length));
			return false;
		}

		/// <summary>
		/// Scans whichever of the alternatives comes next. When none does, error 2 is recorded,
		/// nothing is consumed and the rule goes on.
		/// </summary>
		private bool ExpectOneOf(ParseNode node, params TokenType[] types)
		{
			Token token = scanner.LookAhead(types);
			if (Array.IndexOf(types, token.Type) >= 0)
				return Expect(node, token.Type);
			tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found.", 2, 0, token.StartPos, token.StartPos, token.Length));
			return true;
		}

		private void Start(ParseNode parent)
		{
			ParseNode node = Rule(parent, TokenType.Start);
			if (!Expect(node, TokenType.COLUMN))
				return;
			Column(node);
			if (!Expect(node, TokenType.EOF))
				return;
			parent.Token.UpdateRange(node.Token);
		}

		private void Column(ParseNode parent)
		{
			ParseNode node = Rule(parent, TokenType.Column);
			ObjectName(node);

			if (scanner.LookAhead(TokenType.TYPE, TokenType.TYPE_VAR).Type == TokenType.TYPE_VAR)
			{
				if (!Expect(node, TokenType.TYPE_VAR) || !Expect(node, TokenType.BR_OPEN) ||
					!Expect(node, TokenType.TYPE_SIZE) || !Expect(node, TokenType.BR_CLOSE))
					return;
			}
			else if (!ExpectOneOf(node, TokenType.TYPE))
				return;

			Token token = scanner.LookAhead(TokenType.AS, TokenType.EQUALS);
			if (token.Type == TokenType.AS || token.Type == TokenType.EQUALS)
			{
				if (!Expect(node, token.Type))
					return;
				Value(node, TokenType.Expression, TokenType.IDENT_STRING, TokenType.IDENT_QUOTED, TokenType.IDENT_STRING2);
			}

			if (scanner.LookAhead(TokenType.WITH).Type == TokenType.WITH)
			{
				if (!Expect(node, TokenType.WITH))
					return;
				Property(node);
				while (scanner.LookAhead(TokenType.COMMA).Type == TokenType.COMMA)
				{
					if (!Expect(node, TokenType.COMMA))
						return;
					Property(node);
				}
			}
			parent.Token.UpdateRange(node.Token);
		}

		private void ObjectName(ParseNode parent)
		{
			Value(parent, TokenType.ObjectName, TokenType.IDENT, TokenType.IDENT_BRACED, TokenType.IDENT_QUOTED, TokenType.IDENT_STRING2);
		}

		private void Property(ParseNode parent)
		{
			ParseNode node = Rule(parent, TokenType.Property);
			Value(node, TokenType.PropertyName, TokenType.IDENT);
			if (!Expect(node, TokenType.COMPARE_EQUAL))
				return;
			Value(node, TokenType.PropertyValue, TokenType.IDENT, TokenType.IDENT_STRING, TokenType.IDENT_QUOTED, TokenType.IDENT_STRING2);
			parent.Token.UpdateRange(node.Token);
		}

		/// <summary>
		/// A rule made of one token out of the given alternatives (object name, expression,
		/// property name or value).
		/// </summary>
		private void Value(ParseNode parent, TokenType rule, params TokenType[] types)
		{
			ParseNode node = Rule(parent, rule);
			if (ExpectOneOf(node, types))
				parent.Token.UpdateRange(node.Token);
		}
	}
}
