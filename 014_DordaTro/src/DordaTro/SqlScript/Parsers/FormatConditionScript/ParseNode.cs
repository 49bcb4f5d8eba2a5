/*
 * Represents one node of a parsed format-condition script and turns the tree into objects.
 * EvaluateNode dispatches on the node's token type to an Eval method, and those methods fetch
 * children by token type and ordinal through GetValue, which evaluates them recursively. The Start
 * node builds a FormatCondition from the object name, the filter expression and every named
 * property. Leaf tokens evaluate to their raw text, and quoted values pass through
 * Utils.UnquoteString.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DordaTro.Common;
using DordaTro.SqlScript.Parsers.PythiaScript;

namespace DordaTro.SqlScript.Parsers.FormatConditionScript
{
    [Serializable]
    [XmlInclude(typeof(ParseTree))]
    public partial class ParseNode
    {
        public ParseNode(Token token, string text)
        {
            this.Token = token;
            this.text = text;
            this.nodes = new List<ParseNode>();
        }

        protected string text;
        protected List<ParseNode> nodes;
        /// <summary>
        /// Kept out of XML serialization because the link points back up the tree and would form a
        /// cycle.
        /// </summary>
        [XmlIgnore]
        public ParseNode Parent;

        public Token Token;

        public List<ParseNode> Nodes
        {
            get
            {
                return nodes;
            }
        }

        [XmlIgnore]
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        /// <summary>
        /// Links the new child to this node through Parent but does not add it to Nodes; the caller
        /// must do that.
        /// </summary>
        public virtual ParseNode CreateNode(Token token, string text)
        {
            ParseNode node = new ParseNode(token, text);
            node.Parent = this;
            return node;
        }

        protected object GetValue(ParseTree tree, TokenType type, int index)
        {
            return GetValue(tree, type, ref index);
        }

        /// <summary>
        /// Evaluates the index-th (zero-based) child of the given token type, or returns null if
        /// the index is negative or there are too few such children. Example: with index 1 and
        /// children Property, IDENT, Property, the index drops to 0 at the first Property and to -1
        /// at the second, which is evaluated. Through ref, the caller sees what is left of the
        /// index.
        /// </summary>
        protected object GetValue(ParseTree tree, TokenType type, ref int index)
        {
            object value = null;
            if (index < 0)
                return value;
            foreach (ParseNode node in nodes)
            {
                if (node.Token.Type != type)
                    continue;
                index--;
                if (index < 0)
                {
                    value = node.EvaluateNode(tree);
                    break;
                }

            }
            return value;
        }

        internal object EvaluateNode(ParseTree o, params object[] paramlist)
        {
            object value;
            switch (Token.Type)
            {
                case TokenType.Start:
                    value = EvalStart(o, paramlist);
                    break;
                case TokenType.ObjectName:
                    value = EvalObjectName(o, paramlist);
                    break;
                case TokenType.Property:
                    value = EvalProperty(o, paramlist);
                    break;
                case TokenType.FormatFilter:
                    value = EvalFormatFilter(o, paramlist);
                    break;
                case TokenType.PropertyName:
                    value = EvalPropertyName(o, paramlist);
                    break;
                case TokenType.PropertyValue:
                    value = EvalPropertyValue(o, paramlist);
                    break;
                // Tokens without their own Eval method, such as identifiers and string literals,
                // evaluate to their matched text.
                default:
                    value = Token.Text;
                    break;
            }
            return value;
        }
        protected virtual object EvalStart(ParseTree tree, params object[] paramlist)
        {
            FormatCondition formatCondition = new FormatCondition(
              (string)GetValue(tree, TokenType.ObjectName, 0),
              (FormatFilter)GetValue(tree, TokenType.FormatFilter, 0)
            );

            // Walks the Property children in order until GetValue returns null past the last one.
            // EvalProperty never returns null, so null only means there are no more children.
            int i = 0;
            Property property;
            for (; ; )
            {
                property = (Property)GetValue(tree, TokenType.Property, i++);
                if (property == null)
                    break;
                // A Property node without a PropertyName child evaluates to an empty Property,
                // which is left out here.
                if (String.IsNullOrEmpty(property.Name))
                {
                    continue;
                }
                formatCondition.Properties.Add(property);
            }
            return formatCondition;
        }
        protected virtual object EvalObjectName(ParseTree tree, params object[] paramlist)
        {
            string objectName;
            // Only the first child is used; with no children the name is null and unquoting is
            // skipped.
            if (nodes.Count > 0)
            {
                objectName = (string)nodes[0].EvaluateNode(tree);
            }
            else
            {
                objectName = null;
            }
            if (objectName != null)
                objectName = Utils.UnquoteString(objectName);
            return objectName;
        }

        protected virtual object EvalFormatFilter(ParseTree tree, params object[] paramlist)
        {
            string filter;
            // The expression comes from the first of these three literal kinds that is present,
            // checked in this order.
            filter = (string)GetValue(tree, TokenType.IDENT_STRING, 0);
            if (filter == null)
                filter = (string)GetValue(tree, TokenType.IDENT_QUOTED, 0);
            if (filter == null)
                filter = (string)GetValue(tree, TokenType.IDENT_STRING2, 0);

            // The whole filter text becomes a single Expression-operator filter with no parameter
            // name and no right operand.
            FormatFilter formatFilter = new FormatFilter(
              null, // parameterName
              ConditionOperator.Expression, // op
              Utils.UnquoteString(filter), // expression
              null // right
            );
            return formatFilter;
        }

        protected virtual object EvalPropertyName(ParseTree tree, params object[] paramlist)
        {
            return (string)GetValue(tree, TokenType.IDENT, 0);
        }
        protected virtual object EvalPropertyValue(ParseTree tree, params object[] paramlist)
        {
            string value = nodes.Count > 0 ? (string)nodes[0].EvaluateNode(tree) : null;
            value = Utils.UnquoteString(value);
            return value;
        }
        protected virtual object EvalProperty(ParseTree tree, params object[] paramlist)
        {
            string propertyName;
            // Without a name, an empty Property is returned, so EvalStart skips it instead of
            // ending its loop.
            propertyName = (string)GetValue(tree, TokenType.PropertyName, 0);
            if (propertyName == null)
            {
                return new Property();
            }

            string value = (string)GetValue(tree, TokenType.PropertyValue, 0);

            Property property = new Property();
            property.Name = propertyName;
            property.Value = Utils.UnquoteString(value);
            return property;
        }
    }
}
