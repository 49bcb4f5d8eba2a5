using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using Items;

namespace DordaTro.SqlScript.Parsers.GlobalScript {
	/// <summary>
	/// Node of parsing tree
	/// </summary>
	[Serializable]
	[XmlInclude( typeof( ParseTree ) )]
	public partial class ParseNode {

		public ParseNode( Token token, string text ) {
			this.Token = token;
			this.text = text;
			this.nodes = new List<ParseNode>();
		}

		/// <summary>
		/// text of node
		/// </summary>
		[XmlIgnore]
		public string Text {
			get { return text; }
			set { text = value; }
		}

		/// <summary>
		/// child nodes
		/// </summary>
		public List<ParseNode> Nodes {
			get { return nodes; }
		}

		/// <summary>
		/// text of node
		/// </summary>
		protected string text;

		/// <summary>
		/// child nodes
		/// </summary>
		protected List<ParseNode> nodes;

		/// <summary>
		/// Parent node of this node
		/// </summary>
		[XmlIgnore]
		public ParseNode Parent;

		/// <summary>
		/// token on which node was built
		/// </summary>
		public Token Token;

		/// <summary>
		/// Create a new node and append it to this node
		/// </summary>
		/// <param name="token"></param>
		/// <param name="text"></param>
		/// <returns></returns>
		public virtual ParseNode CreateNode( Token token, string text ) {
			var result = new ParseNode( token, text );
			// Only the Parent link is set here. Result is not added to Nodes by this method.
			result.Parent = this;
			return result;
		}

		/// <summary>
		/// Return token with index and type
		/// </summary>
		/// <param name="tree"></param>
		/// <param name="type"></param>
		/// <param name="index"></param>
		/// <returns></returns>
		protected object GetValue( ParseTree tree, TokenType type, int index ) {
			// The by-ref overload works on this copy, so the caller's index is left unchanged.
			return GetValue( tree, type, ref index );
		}

		/// <summary>
		/// Return token with index and type
		/// </summary>
		/// <param name="tree"></param>
		/// <param name="type"></param>
		/// <param name="index"></param>
		/// <returns></returns>
		protected object GetValue( ParseTree tree, TokenType type, ref int index ) {
			object result = null;

			if ( index >= 0 ) {
				foreach ( ParseNode node in nodes ) {
					// Index counts down only on children of the wanted type, so it is zero-based
					// among those. For example, index 1 over children A, B, A evaluates the second
					// A and leaves index at -1.
					if ( node.Token.Type == type ) {
						index--;
						if ( index < 0 ) {
							result = node.Eval( tree );
							break;
						}
					}

				}
			}
			// Null when index starts negative or fewer matches exist. Then the ref index ends
			// reduced by the number of matches seen, not at -1.
			return result;
		}

		/// <summary>
		/// Evaluate the node depends of Token type
		/// </summary>
		/// <param name="paramlist"></param>
		/// <returns></returns>
		internal object Eval( ParseTree o, params object[] paramlist ) {
			object result = null;
			// Token must be set on every evaluated node, or this switch throws
			// NullReferenceException.
			switch ( Token.Type ) {
				case TokenType.Directive:
					result = EvalDirective( o, paramlist );
					break;
				case TokenType.Separator:
					result = EvalSeparator( o, paramlist );
					break;
				case TokenType.Start:
					result = EvalStart( o, paramlist );
					break;
				case TokenType.Text:
					result = EvalText( o, paramlist );
					break;
				case TokenType.Comment:
					result = EvalComment( o, paramlist );
					break;
				case TokenType.PythiaScriptStart:
					result = EvalPythiaScriptStart( o, paramlist );
					break;
				case TokenType.PythiaScriptEnd:
					result = EvalPythiaScriptEnd( o, paramlist );
					break;
				default:
					// Leaf tokens fall through here and yield their raw text.
					result = Token.Text;
					break;
			}
			return result;
		}

		/// <summary>
		/// Evalute the start node
		/// </summary>
		/// <param name="paramlist"></param>
		/// <returns></returns>
		protected virtual object EvalStart( ParseTree tree, params object[] paramlist ) {
			var result = new Cursors.CursorCollection();
			foreach ( var node in nodes ) {
				// Paramlist is not passed on, so children see only the tree.
				var subresult = node.Eval( tree );
				// Text, comment and directive nodes with no children give null and are skipped.
				// Results that are not IndexedItem are dropped, and order is kept.
				if ( subresult == null ) continue;
				if ( subresult is IndexedItem ) {
					result.Add( (IndexedItem)subresult );
				}
			}
			return result;
		}

		/// <summary>
		/// Evaluate the text node
		/// </summary>
		/// <param name="paramlist"></param>
		/// <returns></returns>
		protected virtual object EvalText( ParseTree tree, params object[] paramlist ) {
			if ( nodes.Count > 0 ) {
				// The cast expects the first child to reach the default branch and return its
				// Token.Text. A child of a handled type returns a non-string and throws
				// InvalidCastException.
				return new TextValue( (string)nodes[0].Eval( tree ), Token.StartPos );
			} else {
				return null;
			}
		}

		/// <summary>
		/// Evaluate the comment node
		/// </summary>
		/// <param name="paramlist"></param>
		/// <returns></returns>
		protected virtual object EvalComment( ParseTree tree, params object[] paramlist ) {
			if ( nodes.Count > 0 ) {
				return new CommentValue( (string)nodes[0].Eval( tree ), Token.StartPos );
			} else {
				return null;
			}
		}

		/// <summary>
		/// Evaluate the Pythia script start node
		/// </summary>
		/// <param name="paramlist"></param>
		/// <returns></returns>
		protected virtual object EvalPythiaScriptStart( ParseTree tree, params object[] paramlist ) {
			// Only the start position is kept, and any child nodes are ignored.
			return new PythiaScriptStartValue( Token.StartPos );
		}

		/// <summary>
		/// Evaluate the Pythia script end node
		/// </summary>
		/// <param name="paramlist"></param>
		/// <returns></returns>
		protected virtual object EvalPythiaScriptEnd( ParseTree tree, params object[] paramlist ) {
			return new PythiaScriptEndValue( Token.StartPos );
		}

		/// <summary>
		/// Evaluate the directive node type
		/// </summary>
		/// <param name="paramlist"></param>
		/// <returns></returns>
		protected virtual object EvalDirective( ParseTree tree, params object[] paramlist ) {
			if ( nodes.Count > 0 ) {
				return new Predicates.BooleanProbes( (string)nodes[0].Eval( tree ), Token.StartPos );
			} else {
				return null;
			}
		}

		/// <summary>
		/// Evaluate the separator node type
		/// </summary>
		/// <param name="paramlist"></param>
		/// <returns></returns>
		protected virtual object EvalSeparator( ParseTree tree, params object[] paramlist ) {
			return new global::Nodes.IndexedNode( Token.StartPos );
		}
	}

	/// <summary>
	/// Parsing tree of SQL script
	/// </summary>
	[Serializable]
	public class ParseTree : ParseNode {
		public ParseTree() : base( new Token(), "ParseTree" ) {
			Token.Type = TokenType.Start;
			Token.Text = "Root";
			Errors = new ParseErrors();
		}

		/// <summary>
		/// Print parse tree into a string
		/// </summary>
		public string PrintTree() {
			StringBuilder sb = null;
			int level = 0;
			sb = new StringBuilder();
			PrintTreeNode( sb, this, level );
			return sb.ToString();

		}
		void PrintTreeNode( StringBuilder sb, ParseNode node, int level ) {
			string pad = "".PadLeft( level, ' ' );

			sb.AppendLine( pad + node.Text );
			foreach ( var subnode in node.Nodes ) {
				// Each level indents two more spaces, so a node at depth 2 gets 4.
				PrintTreeNode( sb, subnode, level + 2 );
			}
		}


		/// <summary>
		/// evaluate parse tree
		/// </summary>
		/// <param name="paramlist"></param>
		/// <returns></returns>
		public object Eval( params object[] paramlist ) {
			object result;
			// Only the first child is evaluated. An empty Nodes list throws
			// ArgumentOutOfRangeException.
			result = Nodes[0].Eval( this, paramlist );
			return result;
		}

		public ParseErrors Errors;
		public List<Token> Skipped;
	}

}
