/*
 * Evaluates the column parse tree into a PythiaScript Column. EvaluateNode picks a rule by token
 * type. GetValue finds the n-th direct child of a given type and evaluates it recursively, which
 * is how EvalColumn collects the name, type, size, expression and properties, and how EvalProperty
 * builds each Property. Parent and Text are excluded from XML serialization, so only the tokens
 * and the downward child list are serialized.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;

using DordaTro.Common;
using DordaTro.SqlScript.Parsers.PythiaScript;

namespace DordaTro.SqlScript.Parsers.ColumnScript
{
	/// <summary>
	/// Node of the column parse tree; evaluation follows the Column rule of the PythiaScript
	/// parser and gives a PythiaScript.Column.
	/// </summary>
	[Serializable]
	[XmlInclude(typeof(ParseTree))]
	public class ParseNode
	{
		protected string text;
		protected List<ParseNode> nodes;
		[XmlIgnore]
		public ParseNode Parent;
		public Token Token;

		public ParseNode(Token token, string text)
		{
			this.Token = token;
			this.text = text;
			this.nodes = new List<ParseNode>();
		}

		public List<ParseNode> Nodes
		{
			get { return nodes; }
		}

		[XmlIgnore]
		public string Text
		{
			get { return text; }
			set { text = value; }
		}

		/// <summary>
		/// Sets the new node's Parent to this node but does not add it to Nodes.
		/// </summary>
		public virtual ParseNode CreateNode(Token token, string text)
		{
			ParseNode node = new ParseNode(token, text);
			node.Parent = this;
			return node;
		}

		/// <summary>
		/// Value of the index-th (zero-based) direct child of the given type, or null.
		/// </summary>
		protected object GetValue(ParseTree tree, TokenType type, int index)
		{
			// The index counts down only on children of the requested type; with Property children
			// at positions 2 and 5, index 1 returns the one at position 5.
			foreach (ParseNode node in nodes)
			{
				if (node.Token.Type == type && index-- == 0)
					return node.EvaluateNode(tree);
			}
			return null;
		}

		/// <summary>
		/// Leaf tokens fall to the default case and give their matched text, and the rules above
		/// them unquote or pass that text on.
		/// </summary>
		internal object EvaluateNode(ParseTree tree, params object[] paramlist)
		{
			switch (Token.Type)
			{
				case TokenType.Start:
					return GetValue(tree, TokenType.Column, 0);
				case TokenType.Column:
					return EvalColumn(tree);
				case TokenType.Property:
					return EvalProperty(tree);
				case TokenType.ObjectName:
				case TokenType.Expression:
				case TokenType.PropertyValue:
					// Only the first child is used, and a node with no children gives null rather
					// than failing.
					return nodes.Count > 0 ? Utils.UnquoteString((string)nodes[0].EvaluateNode(tree)) : null;
				case TokenType.PropertyName:
					return GetValue(tree, TokenType.IDENT, 0);
				default:
					return Token.Text;
			}
		}

		protected virtual object EvalColumn(ParseTree tree)
		{
			// With no ObjectName child, null is passed as the column name.
			Column item = new Column((string)GetValue(tree, TokenType.ObjectName, 0));
			// TYPE is tried first, then TYPE_VAR, so a plain type such as INT and a sized type
			// such as VARCHAR come through the same variable.
			string type = (string)GetValue(tree, TokenType.TYPE, 0) ?? (string)GetValue(tree, TokenType.TYPE_VAR, 0);
			if (type != null)
			{
				// Matching ignores case, so "nvarchar" maps to String; a type name not listed
				// leaves DataType as the Column constructor set it.
				switch (type.ToUpperInvariant())
				{
					case "INTEGER": case "INT": item.DataType = Column.ColumnType.Int32; break;
					case "SINGLE": case "FLOAT": item.DataType = Column.ColumnType.Single; break;
					case "DOUBLE": item.DataType = Column.ColumnType.Double; break;
					case "DATETIME": item.DataType = Column.ColumnType.DateTime; break;
					case "SMALLINTEGER": case "SMALLINT": item.DataType = Column.ColumnType.Int16; break;
					case "BIGINTEGER": case "BIGINT": item.DataType = Column.ColumnType.Int64; break;
					case "UINTEGER": case "UINT": item.DataType = Column.ColumnType.UInt32; break;
					case "USMALLINTEGER": case "USMALLINT": item.DataType = Column.ColumnType.UInt16; break;
					case "UBIGINTEGER": case "UBIGINT": item.DataType = Column.ColumnType.UInt64; break;
					case "BOOLEAN": case "BOOL": case "BIT": item.DataType = Column.ColumnType.Boolean; break;
					case "DECIMAL": item.DataType = Column.ColumnType.Decimal; break;
					case "BYTE": item.DataType = Column.ColumnType.Byte; break;
					case "SBYTE": item.DataType = Column.ColumnType.SByte; break;
					case "TIMESPAN": item.DataType = Column.ColumnType.TimeSpan; break;
					case "VARCHAR": case "CHAR": case "NVARCHAR": case "NCHAR": item.DataType = Column.ColumnType.String; break;
					case "VARBINARY": item.DataType = Column.ColumnType.VarBinary; break;
					case "GUID": case "UNIQUEIDENTIFIER": item.DataType = Column.ColumnType.Guid; break;
				}
				// The size is read only when a type is present: "VARCHAR(50)" gives DataSize 50,
				// and a value beyond the int range throws OverflowException.
				string size = (string)GetValue(tree, TokenType.TYPE_SIZE, 0);
				if (size != null)
					item.DataSize = int.Parse(size, CultureInfo.InvariantCulture);
			}
			// EQUALS marks a DataTable computed column; AS an expression for the table evaluator.
			string expression = (string)GetValue(tree, TokenType.Expression, 0);
			if (expression != null)
			{
				// True only when an EQUALS token is a direct child of the column node.
				item.DataTableComputedColumn = GetValue(tree, TokenType.EQUALS, 0) != null;
				item.Expression = expression;
			}
			// The loop stops at the first index with no Property child; for properties [a,
			// unnamed, b], indexes 0 to 2 add a and b and index 3 ends the loop.
			for (int i = 0; ; i++)
			{
				Property property = (Property)GetValue(tree, TokenType.Property, i);
				if (property == null)
					break;
				if (!string.IsNullOrEmpty(property.Name))
					item.Properties.Add(property);
			}
			return item;
		}

		/// <summary>
		/// A property without a name comes back empty, so the caller's loop goes on and drops it.
		/// </summary>
		protected virtual object EvalProperty(ParseTree tree)
		{
			// An empty Property is returned rather than null, because null is what ends the
			// caller's loop.
			string name = (string)GetValue(tree, TokenType.PropertyName, 0);
			if (name == null)
				return new Property();
			// PropertyValue gives null when the property has no value.
			return new Property(name, (string)GetValue(tree, TokenType.PropertyValue, 0));
		}
	}
}
