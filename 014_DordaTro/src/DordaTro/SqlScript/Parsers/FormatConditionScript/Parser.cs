/*
 * Parses a format-condition script into a ParseTree by recursive descent: the keywords FORMAT and
 * CONDITION, an object name, FOR, a filter, WITH, then one or more "name = value" properties.
 * Parse hands the input to the scanner and calls ParseStart, which descends into the helper
 * methods. Each helper adds a named node under its parent, appends every scanned token as a child,
 * and widens the parent's token range to cover the result. Mismatches are recorded in the tree's
 * Errors list instead of thrown; the method that hit one returns early, but its callers carry on.
 * The helpers reach the tree through the shared _tree field, so each Parse call replaces it.
 */
using System;

namespace DordaTro.SqlScript.Parsers.FormatConditionScript
{
	#region Parser
	
	public class Parser
	{
		/// <summary>
		/// Reused by every Parse call; Init is called with each new input before parsing begins.
		/// </summary>
		private Scanner _scanner;
		/// <summary>
		/// The tree currently being built, kept in a field so that nested helpers can add errors
		/// without taking it as a parameter.
		/// </summary>
		private ParseTree _tree;

		public Parser(Scanner scanner)
		{
			_scanner = scanner;
		}

		/// <summary>
		/// Builds the result into a new ParseTree, so errors and nodes from earlier calls are not
		/// carried over.
		/// </summary>
		public ParseTree Parse(string input)
		{
			_tree = new ParseTree();
			return Parse(input, _tree);
		}

		/// <summary>
		/// Fills a tree supplied by the caller. _tree must be set before ParseStart runs because
		/// every helper writes its errors through that field.
		/// </summary>
		public ParseTree Parse(string input, ParseTree tree)
		{
			_scanner.Init(input);
			_tree = tree;
			ParseStart(tree);
			// Copied only after ParseStart returns, so the tree gets the scanner's Skipped value
			// as it stands at the end of the whole run.
			tree.Skipped = _scanner.Skipped;
			return tree;
		}

		/// <summary>
		/// Builds the Start node under the tree root and parses the whole statement into it.
		/// </summary>
		private void ParseStart(ParseNode root)
		{
			Token token;
			ParseNode node;
			// The nonterminal's token comes from GetToken; UpdateRange then widens it with each
			// token consumed below, so the node's range spans its children.
			ParseNode formatCondition = root.CreateNode(_scanner.GetToken(TokenType.Start), "Start");
			root.Nodes.Add(formatCondition);

			token = _scanner.Scan(TokenType.FORMAT);
			// The scanned token is added to the tree even when its type is wrong, so the
			// unexpected text still appears as a child node.
			node = formatCondition.CreateNode(token, token.ToString());
			formatCondition.Token.UpdateRange(token);
			formatCondition.Nodes.Add(node);
			if (token.Type != TokenType.FORMAT)
			{
				// Code 0x1001 marks a specific expected token that was missing. Returning here
				// stops the statement, and the root range update at the end of the method is
				// skipped.
				_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.FORMAT.ToString(), 0x1001, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			token = _scanner.Scan(TokenType.CONDITION);
			node = formatCondition.CreateNode(token, token.ToString());
			formatCondition.Token.UpdateRange(token);
			formatCondition.Nodes.Add(node);
			if (token.Type != TokenType.CONDITION)
			{
				_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.CONDITION.ToString(), 0x1001, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			ParseObjectName(formatCondition);

			token = _scanner.Scan(TokenType.FOR);
			node = formatCondition.CreateNode(token, token.ToString());
			formatCondition.Token.UpdateRange(token);
			formatCondition.Nodes.Add(node);
			if (token.Type != TokenType.FOR)
			{
				_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.FOR.ToString(), 0x1001, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			ParseFormatFilter(formatCondition);

			token = _scanner.Scan(TokenType.WITH);
			node = formatCondition.CreateNode(token, token.ToString());
			formatCondition.Token.UpdateRange(token);
			formatCondition.Nodes.Add(node);
			if (token.Type != TokenType.WITH)
			{
				_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.WITH.ToString(), 0x1001, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			// At least one property is always attempted, even if nothing follows WITH. The loop
			// continues while the next token is an IDENT, because a property name must be an
			// IDENT. Commas are consumed inside ParseProperty, so "a = 1 b = 2" also yields two
			// properties.
			do
			{
				ParseProperty(formatCondition);
				token = _scanner.LookAhead(TokenType.IDENT);
			} while (token.Type == TokenType.IDENT);

			// Reached only when every keyword matched; the root range then covers the whole
			// statement.
			root.Token.UpdateRange(formatCondition.Token);
		}
		
		/// <summary>
		/// Accepts any of four identifier kinds as the object name. LookAhead peeks at the next
		/// token and the switch picks which type to Scan.
		/// </summary>
		private void ParseObjectName(ParseNode parent)
		{
			Token token;
			ParseNode node;
			ParseNode objectName = parent.CreateNode(_scanner.GetToken(TokenType.ObjectName), "ObjectName");
			parent.Nodes.Add(objectName);

			token = _scanner.LookAhead(TokenType.IDENT, TokenType.IDENT_BRACED, TokenType.IDENT_QUOTED, TokenType.IDENT_STRING2);
			switch (token.Type)
			{
				case TokenType.IDENT:
					token = _scanner.Scan(TokenType.IDENT);
					node = objectName.CreateNode(token, token.ToString());
					objectName.Token.UpdateRange(token);
					objectName.Nodes.Add(node);
					if (token.Type != TokenType.IDENT)
					{
						_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT.ToString(), 0x1001, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.IDENT_BRACED:
					token = _scanner.Scan(TokenType.IDENT_BRACED);
					node = objectName.CreateNode(token, token.ToString());
					objectName.Token.UpdateRange(token);
					objectName.Nodes.Add(node);
					if (token.Type != TokenType.IDENT_BRACED)
					{
						_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT_BRACED.ToString(), 0x1001, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.IDENT_QUOTED:
					token = _scanner.Scan(TokenType.IDENT_QUOTED);
					node = objectName.CreateNode(token, token.ToString());
					objectName.Token.UpdateRange(token);
					objectName.Nodes.Add(node);
					if (token.Type != TokenType.IDENT_QUOTED)
					{
						_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT_QUOTED.ToString(), 0x1001, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.IDENT_STRING2:
					token = _scanner.Scan(TokenType.IDENT_STRING2);
					node = objectName.CreateNode(token, token.ToString());
					objectName.Token.UpdateRange(token);
					objectName.Nodes.Add(node);
					if (token.Type != TokenType.IDENT_STRING2)
					{
						_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT_STRING2.ToString(), 0x1001, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				default:
					// Code 0x0002 is a generic unexpected-token error that lists no expected type.
					// Nothing is consumed here, so ParseStart goes on to look for FOR at the same
					// position.
					_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found.", 0x0002, 0, token.StartPos, token.StartPos, token.Length));
					break;
			}

			// Skipped when a case branch returns early, so the parent range then does not include
			// this node.
			parent.Token.UpdateRange(objectName.Token);
		}

		/// <summary>
		/// Parses the filter that follows FOR. It accepts IDENT_STRING, IDENT_QUOTED or
		/// IDENT_STRING2, but not the plain IDENT or IDENT_BRACED forms that the object name
		/// allows.
		/// </summary>
		private void ParseFormatFilter(ParseNode parent)
		{
			Token token;
			ParseNode node;
			ParseNode formatFilter = parent.CreateNode(_scanner.GetToken(TokenType.FormatFilter), "FormatFilter");
			parent.Nodes.Add(formatFilter);

			token = _scanner.LookAhead(TokenType.IDENT_STRING, TokenType.IDENT_QUOTED, TokenType.IDENT_STRING2);
			switch (token.Type)
			{
				case TokenType.IDENT_STRING:
					token = _scanner.Scan(TokenType.IDENT_STRING);
					node = formatFilter.CreateNode(token, token.ToString());
					formatFilter.Token.UpdateRange(token);
					formatFilter.Nodes.Add(node);
					if (token.Type != TokenType.IDENT_STRING)
					{
						_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT_STRING.ToString(), 0x1001, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.IDENT_QUOTED:
					token = _scanner.Scan(TokenType.IDENT_QUOTED);
					node = formatFilter.CreateNode(token, token.ToString());
					formatFilter.Token.UpdateRange(token);
					formatFilter.Nodes.Add(node);
					if (token.Type != TokenType.IDENT_QUOTED)
					{
						_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT_QUOTED.ToString(), 0x1001, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.IDENT_STRING2:
					token = _scanner.Scan(TokenType.IDENT_STRING2);
					node = formatFilter.CreateNode(token, token.ToString());
					formatFilter.Token.UpdateRange(token);
					formatFilter.Nodes.Add(node);
					if (token.Type != TokenType.IDENT_STRING2)
					{
						_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT_STRING2.ToString(), 0x1001, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				default:
					// As in ParseObjectName, no token is consumed, so the next Scan for WITH
					// starts at the offending token.
					_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found.", 0x0002, 0, token.StartPos, token.StartPos, token.Length));
					break;
			}

			parent.Token.UpdateRange(formatFilter.Token);
		}
		
		/// <summary>
		/// A property name must be a plain IDENT. This matches the IDENT look-ahead that decides
		/// whether the loop in ParseStart parses another property.
		/// </summary>
		private void ParsePropertyName(ParseNode parent)
		{
			Token token;
			ParseNode node;
			ParseNode propertyName = parent.CreateNode(_scanner.GetToken(TokenType.PropertyName), "PropertyName");
			parent.Nodes.Add(propertyName);

			token = _scanner.Scan(TokenType.IDENT);
			node = propertyName.CreateNode(token, token.ToString());
			propertyName.Token.UpdateRange(token);
			propertyName.Nodes.Add(node);
			// On a mismatch the error is recorded but ParseProperty still goes on to expect
			// COMPARE_EQUAL, because only this method returns early.
			if (token.Type != TokenType.IDENT)
			{
				_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT.ToString(), 0x1001, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			parent.Token.UpdateRange(propertyName.Token);
		}

		/// <summary>
		/// Unlike the name, a value may be any of the four identifier or string kinds, including a
		/// bare IDENT.
		/// </summary>
		private void ParsePropertyValue(ParseNode parent)
		{
			Token token;
			ParseNode node;
			ParseNode propertyValue = parent.CreateNode(_scanner.GetToken(TokenType.PropertyValue), "PropertyValue");
			parent.Nodes.Add(propertyValue);

			token = _scanner.LookAhead(TokenType.IDENT, TokenType.IDENT_STRING, TokenType.IDENT_QUOTED, TokenType.IDENT_STRING2);
			switch (token.Type)
			{
				case TokenType.IDENT:
					token = _scanner.Scan(TokenType.IDENT);
					node = propertyValue.CreateNode(token, token.ToString());
					propertyValue.Token.UpdateRange(token);
					propertyValue.Nodes.Add(node);
					if (token.Type != TokenType.IDENT)
					{
						_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT.ToString(), 0x1001, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.IDENT_STRING:
					token = _scanner.Scan(TokenType.IDENT_STRING);
					node = propertyValue.CreateNode(token, token.ToString());
					propertyValue.Token.UpdateRange(token);
					propertyValue.Nodes.Add(node);
					if (token.Type != TokenType.IDENT_STRING)
					{
						_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT_STRING.ToString(), 0x1001, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.IDENT_QUOTED:
					token = _scanner.Scan(TokenType.IDENT_QUOTED);
					node = propertyValue.CreateNode(token, token.ToString());
					propertyValue.Token.UpdateRange(token);
					propertyValue.Nodes.Add(node);
					if (token.Type != TokenType.IDENT_QUOTED)
					{
						_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT_QUOTED.ToString(), 0x1001, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				case TokenType.IDENT_STRING2:
					token = _scanner.Scan(TokenType.IDENT_STRING2);
					node = propertyValue.CreateNode(token, token.ToString());
					propertyValue.Token.UpdateRange(token);
					propertyValue.Nodes.Add(node);
					if (token.Type != TokenType.IDENT_STRING2)
					{
						_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.IDENT_STRING2.ToString(), 0x1001, 0, token.StartPos, token.StartPos, token.Length));
						return;
					}
					break;
				default:
					_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found.", 0x0002, 0, token.StartPos, token.StartPos, token.Length));
					break;
			}

			parent.Token.UpdateRange(propertyValue.Token);
		}

		/// <summary>
		/// Parses one "name = value" pair with an optional trailing comma, adding a single Property
		/// node under the Start node.
		/// </summary>
		private void ParseProperty(ParseNode parent)
		{
			Token token;
			ParseNode node;
			ParseNode property = parent.CreateNode(_scanner.GetToken(TokenType.Property), "Property");
			parent.Nodes.Add(property);

			ParsePropertyName(property);

			token = _scanner.Scan(TokenType.COMPARE_EQUAL);
			node = property.CreateNode(token, token.ToString());
			property.Token.UpdateRange(token);
			property.Nodes.Add(node);
			// If the equals sign is missing, the value and comma are not parsed and the Start
			// node's range is not widened for this property; the loop in ParseStart then decides
			// from the next token whether to try again.
			if (token.Type != TokenType.COMPARE_EQUAL)
			{
				_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.COMPARE_EQUAL.ToString(), 0x1001, 0, token.StartPos, token.StartPos, token.Length));
				return;
			}

			ParsePropertyValue(property);

			// The comma is optional and is stored as a child of the property it follows. For "a =
			// 1, b = 2" the first Property node holds a, =, 1 and the comma, and the second holds
			// b, = and 2. A comma after the last property is also accepted.
			token = _scanner.LookAhead(TokenType.COMMA);
			if (token.Type == TokenType.COMMA)
			{
				token = _scanner.Scan(TokenType.COMMA);
				node = property.CreateNode(token, token.ToString());
				property.Token.UpdateRange(token);
				property.Nodes.Add(node);
				if (token.Type != TokenType.COMMA)
				{
					_tree.Errors.Add(new ParseError("Unexpected token '" + token.Text.Replace("\n", "") + "' found. Expected " + TokenType.COMMA.ToString(), 0x1001, 0, token.StartPos, token.StartPos, token.Length));
					return;
				}
			}

			// Widening the parent with the property's range extends the Start node across every
			// parsed property in turn.
			parent.Token.UpdateRange(property.Token);
		}
	}

	#endregion
}
