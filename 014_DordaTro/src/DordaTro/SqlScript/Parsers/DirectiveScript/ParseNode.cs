/*
 * Represents one node of a directive-script parse tree and reduces it to a value. Evaluate
 * switches on the node's token type to a virtual Eval handler. Handlers fetch their operands
 * through GetValue, which finds the n-th child of a given token type and evaluates it recursively,
 * while token types without a handler fall back to their raw text. Directive handlers return
 * directive objects such as define, undef, ifdef, region and include. Condition handlers fold
 * comparisons into booleans, and the ParseTree argument passed down every call performs each
 * individual comparison.
 */
using System;
using System.Collections.Generic;

namespace DordaTro.SqlScript.Parsers.DirectiveScript
{
    [Serializable()]
    [System.Xml.Serialization.XmlInclude(typeof(DirectiveScript.ParseTree))]
    public partial class ParseNode
    {
        /// <summary>
        /// The child list starts empty and Parent is left unset; only CreateNode assigns a Parent.
        /// </summary>
        public ParseNode(Token token, string text)
        {
            this.Token = token;
            this.text = text;
            this.nodes = new List<ParseNode>();
        }

        protected string text;

        protected List<ParseNode> nodes;

        /// <summary>
        /// Excluded from XML serialization so the child-to-parent link does not form a cycle with
        /// Nodes.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ParseNode Parent;

        public Token Token;

        public List<ParseNode> Nodes
        {
            get
            {
                return nodes;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string Text
        {
            get
            {
                return text;
            }

            set
            {
                text = value;
            }
        }

        /// <summary>
        /// Builds a child whose Parent is this node but does not add it to Nodes, so the caller
        /// must append it. It is virtual so a subclass can return its own node type.
        /// </summary>
        public virtual ParseNode CreateNode(Token token, string text)
        {
            ParseNode node;

            node = new ParseNode(token, text);
            node.Parent = this;
            return node;
        }

        /// <summary>
        /// Same lookup as the ref overload, but the caller's index is left untouched.
        /// </summary>
        protected object GetValue(ParseTree tree, TokenType type, int index)
        {
            return this.GetValue(tree, type, ref index);
        }

        /// <summary>
        /// Returns the value of the index-th child (zero-based) whose token type matches, or null
        /// when there are fewer matches. Each match decrements index. For example, with index 1 and
        /// children [X, Y, X] of type X, the first X takes index to 0, Y is skipped, and the second
        /// X is evaluated as index drops to -1. A matching child that evaluates to null cannot be
        /// told apart from a missing one.
        /// </summary>
        protected object GetValue(ParseTree tree, TokenType type, ref int index)
        {
            object ret = null;

            // A negative index asks for nothing, so null is returned without scanning.
            if (index < 0)
            {
                return ret;
            }

            foreach (ParseNode node in nodes)
            {
                // Cleared on every pass, so the only non-null result is the one evaluated in the
                // pass that then breaks.
                ret = null;

                if (node.Token.Type == type)
                {
                    if (index <= 0)
                    {
                        ret = node.Evaluate(tree);
                    }

                    index--;
                }

                // Stops right after the requested match is evaluated, so later children are never
                // scanned or evaluated.
                if (index < 0)
                {
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Central dispatcher that every child evaluation goes through. paramlist reaches the
        /// chosen handler, but handlers evaluate children without passing it on.
        /// </summary>
        internal object Evaluate(ParseTree tree, params object[] paramlist)
        {
            object ret=null;

            switch (this.Token.Type)
            {
                case TokenType.Start:
                    ret = EvalStart(tree, paramlist);
                    break;
                case TokenType.BetweenOperator:
                    ret = EvalBetweenOperator(tree, paramlist);
                    break;
                case TokenType.ExpressionValue:
                    ret = EvalExpressionValue(tree, paramlist);
                    break;
                case TokenType.Expression:
                    ret = EvalExpression(tree, paramlist);
                    break;
                case TokenType.ExpressionBlockPart:
                    ret = EvalExpressionBlockPart(tree, paramlist);
                    break;

                case TokenType.IfBlock:
                    ret = EvalIfBlock(tree, paramlist);
                    break;

                case TokenType.EndIf:
                    ret = EvalEndIf(tree, paramlist);
                    break;

                case TokenType.Else:
                    ret = EvalElse(tree, paramlist);
                    break;

                case TokenType.Undef:
                    ret = EvalUndef(tree, paramlist);
                    break;

                case TokenType.IfDef:
                    ret = EvalIfDef(tree, paramlist);
                    break;

                case TokenType.IfNDef:
                    ret = EvalIfNDef(tree, paramlist);
                    break;

                case TokenType.Region:
                    ret = EvalRegion(tree, paramlist);
                    break;

                case TokenType.EndRegion:
                    ret = EvalEndRegion(tree, paramlist);
                    break;

                case TokenType.Directive:
                    ret = EvalDirective(tree, paramlist);
                    break;

                case TokenType.Define:
                    ret = EvalDefine(tree, paramlist);
                    break;

                case TokenType.ObjectName:
                    ret = EvalObjectName(tree, paramlist);
                    break;
                case TokenType.AndOr:
                    ret = EvalAndOr(tree, paramlist);
                    break;
                case TokenType.Operator:
                    ret = EvalOperator(tree, paramlist);
                    break;
                case TokenType.Include:
                    ret = EvalInclude(tree, paramlist);
                    break;

                case TokenType.ExpressionBlock:
                    ret = EvalExpressionBlock(tree, paramlist);
                    break;

                case TokenType.BracedExpression:
                    ret = EvalBracedExpression(tree, paramlist);
                    break;

                default:
                    // Unhandled token types evaluate to their text, so handlers can test whether a
                    // keyword token is present by comparing GetValue with null.
                    ret = this.Token.Text;
                    break;
            }

            return ret;
        }

        protected virtual object EvalStart(ParseTree tree, params object[] paramlist)
        {
            // The script's value is that of its first Directive child, or null if it has none.
            return GetValue(tree, TokenType.Directive, 0);
        }

        protected virtual object EvalDirective(ParseTree tree, params object[] paramlist)
        {
            // Takes the value of the first child, or null when there are no children.
            return nodes.Count > 0 ? nodes[0].Evaluate(tree) : null;
        }

        protected virtual object EvalDefine(ParseTree tree, params object[] paramlist)
        {
            string ident, value;

            // Either part is null when its child is missing, and DefineDirective receives it that
            // way.
            ident = (string)GetValue(tree, TokenType.IDENT, 0);
            value = (string)GetValue(tree, TokenType.DEFINE_VALUE, 0);

            return new DefineDirective(ident, value);
        }

        protected virtual object EvalObjectName(ParseTree tree, params object[] paramlist)
        {
            // The cast requires the first child's value to be a string, which holds when that
            // child falls back to token text.
            return nodes.Count > 0 ? (string)nodes[0].Evaluate(tree) : null;
        }

        protected virtual object EvalAndOr(ParseTree tree, params object[] paramlist)
        {
            // And is chosen only when an AND child exists; any other connective, including none at
            // all, is read as Or.
            return (AndOr)(
                GetValue(tree, TokenType.AND, 0) != null
                ? (int)(AndOr.And)
                : (int)(AndOr.Or)
                );
        }

        protected virtual object EvalOperator(ParseTree tree, params object[] paramlist)
        {
            ConditionOperator op;

            // Tokens are tested in this fixed order and the first one present wins; if none is
            // present, the result is Unknown.
            if (GetValue(tree, TokenType.COMPARE_EQUAL, 0) != null)
            {
                op = ConditionOperator.Equal;
            }
            else if (GetValue(tree, TokenType.COMPARE_NOT_EQUAL, 0) != null)
            {
                op = ConditionOperator.NotEqual;
            }
            else if (GetValue(tree, TokenType.COMPARE_LESS, 0) != null)
            {
                op = ConditionOperator.Less;
            }
            else if (GetValue(tree, TokenType.COMPARE_LESS_OR_EQUAL, 0) != null)
            {
                op = ConditionOperator.LessOrEqual;
            }
            else if (GetValue(tree, TokenType.COMPARE_GREATER, 0) != null)
            {
                op = ConditionOperator.Greater;
            }
            else if (GetValue(tree, TokenType.COMPARE_GREATER_OR_EQUAL, 0) != null)
            {
                op = ConditionOperator.GreaterOrEqual;
            }
            else if (GetValue(tree, TokenType.COMPARE_CONTAINS, 0) != null)
            {
                // The token text selects the negated form: text starting with NOT in any letter
                // case gives NotContains, anything else gives Contains. The same pattern applies
                // to starts, ends and matches below.
                op = ((string)GetValue(tree, TokenType.COMPARE_CONTAINS, 0)).StartsWith("NOT", StringComparison.InvariantCultureIgnoreCase)
                    ? ConditionOperator.NotContains
                    : ConditionOperator.Contains
                    ;
            }
            else if (GetValue(tree, TokenType.COMPARE_STARTS, 0) != null)
            {
                op = ((string)GetValue(tree, TokenType.COMPARE_STARTS, 0)).StartsWith("NOT", StringComparison.InvariantCultureIgnoreCase)
                    ? ConditionOperator.NotStarts
                    : ConditionOperator.Starts
                    ;
            }
            else if (GetValue(tree, TokenType.COMPARE_ENDS, 0) != null)
            {
                op = ((string)GetValue(tree, TokenType.COMPARE_ENDS, 0)).StartsWith("NOT", StringComparison.InvariantCultureIgnoreCase)
                    ? ConditionOperator.NotEnds
                    : ConditionOperator.Ends
                    ;
            }
            else if (GetValue(tree, TokenType.COMPARE_MATCHES, 0) != null)
            {
                op = ((string)GetValue(tree, TokenType.COMPARE_MATCHES, 0)).StartsWith("NOT", StringComparison.InvariantCultureIgnoreCase)
                    ? ConditionOperator.NotMatches
                    : ConditionOperator.Matches
                    ;
            }
            else
            {
                op = ConditionOperator.Unknown;
            }


            return op;
        }

        protected virtual object EvalBetweenOperator(ParseTree tree, params object[] paramlist)
        {
            string between;

            between = (string)GetValue(tree, TokenType.COMPARE_BETWEEN, 0);

            // A missing COMPARE_BETWEEN child yields Between, not null.
            return between != null && between.StartsWith("NOT", StringComparison.InvariantCultureIgnoreCase)
                ? ConditionOperator.NotBetween
                : ConditionOperator.Between
                ;
        }

        /// <summary>
        /// Folds the parts strictly left to right with no precedence between And and Or. For
        /// example, true OR false AND false becomes (true || false) &amp;&amp; false, which is
        /// false.
        /// </summary>
        protected virtual object EvalExpressionBlock(ParseTree tree, params object[] paramlist)
        {
            bool result;

            // The first part's value must be a bool, because unboxing null to bool throws.
            result = (bool)GetValue(tree, TokenType.ExpressionBlockPart, 0);  // initial value

            for(int i=0; ; i++)
            {
                AndOr op;
                object val_obj, andOrObj;
                bool val;

                andOrObj=GetValue(tree, TokenType.AndOr, i);
                // The fold ends at the first missing connective; any parts beyond it are ignored.
                if (andOrObj == null)
                {
                    break;
                }
                op = (AndOr)andOrObj;

                // Part i+1 is the right operand of connective i, so the children interleave as
                // part0 op0 part1 op1 part2.
                val_obj = GetValue(tree, TokenType.ExpressionBlockPart, i + 1);
                if (val_obj == null)
                {
                    break;
                }
                else
                {
                    val = (bool)val_obj;
                }

                switch (op)
                {
                    case AndOr.Or:
                        // The short-circuit has no effect here, because val was already evaluated
                        // through GetValue.
                        result = result || val;
                        break;

                    case AndOr.And:
                        result = result && val;
                        break;
                }
            }

            return result;
        }

        protected virtual object EvalBracedExpression(ParseTree tree, params object[] paramlist)
        {
           // Grouping comes only from nesting: the inner block is folded on its own, and its bool
           // becomes a single operand of the enclosing block.
           return GetValue(tree, TokenType.ExpressionBlock, 0);
        }

        protected virtual object EvalExpressionValue(ParseTree tree, params object[] paramlist)
        {
            return nodes.Count > 0 ? nodes[0].Evaluate(tree) : null;
        }

        /// <summary>
        /// Collects the object name, the operator and one or two values, then lets the tree decide
        /// the comparison's truth.
        /// </summary>
        protected virtual object EvalExpression(ParseTree tree, params object[] paramlist)
        {
            string obj;
            ConditionOperator op;
            string val;
            string val2 = null;

            // The loop runs once and serves only as a block to break out of. A plain Operator is
            // tried before BetweenOperator.
            while(true)
            {
                object op2;

                op = ConditionOperator.Unknown;
                val = null;

                op2 = GetValue(tree, TokenType.Operator, 0);
                if (op2 != null)
                {
                    op = (ConditionOperator)(op2);
                    val = (string)GetValue(tree, TokenType.ExpressionValue, 0);

                    break;
                }

                op2 = GetValue(tree, TokenType.BetweenOperator, 0);
                if (op2 != null)
                {
                    op = (ConditionOperator)(op2);
                    val = (string)GetValue(tree, TokenType.ExpressionValue, 0);
                    // Only the between form reads a second value; in every other case val2 stays
                    // null.
                    val2 = (string)GetValue(tree, TokenType.ExpressionValue, 1);

                    break;
                }


                // With neither operator present, op stays Unknown and val stays null, and the call
                // to the tree still happens.
                break;
            }

            obj = (string)GetValue(tree, TokenType.ObjectName, 0);

            // The tree receives a null obj if no ObjectName child exists.
            return tree.EvaluateExpression(obj, op, val, val2);
        }

        protected virtual object EvalExpressionBlockPart(ParseTree tree, params object[] paramlist)
        {
            return nodes.Count > 0 ? nodes[0].Evaluate(tree) : null;
        }

        /// <summary>
        /// Evaluates an if or else-if condition with the same left-to-right fold as
        /// EvalExpressionBlock. The result is returned in a ConditionalBlock, together with a flag
        /// saying whether the line carried an ELSEIF or ELIF token.
        /// </summary>
        protected virtual object EvalIfBlock(ParseTree tree, params object[] paramlist)
        {
            bool isElse = (GetValue(tree, TokenType.ELSEIF, 0) != null) || (GetValue(tree, TokenType.ELIF, 0) != null);

            bool result;

            result = (bool)GetValue(tree, TokenType.ExpressionBlockPart, 0);  // initial value

            for (int i = 0; ; i++)
            {
                AndOr op, op_last;
                object val_obj, andOrObj;
                bool val;

                andOrObj = GetValue(tree, TokenType.AndOr, i);
                if (andOrObj == null)
                {
                    break;
                }
                op = (AndOr)andOrObj;

                val_obj = GetValue(tree, TokenType.ExpressionBlockPart, i + 1);
                if (val_obj == null)
                {
                    break;
                }
                else
                {
                    val = (bool)val_obj;
                }

                op_last = op;
                switch (op_last)
                {
                    case AndOr.Or:
                        // The compound |= and &= do not short-circuit, but both operands are
                        // already computed, so the result matches || and &&.
                        result |= val;
                        break;

                    case AndOr.And:
                        result &= val;
                        break;
                }
            }


            return new ConditionalBlock(isElse, result);
        }

        protected virtual object EvalEndIf(ParseTree tree, params object[] paramlist)
        {
            return new EndIfDirective();
        }

        protected virtual object EvalElse(ParseTree tree, params object[] paramlist)
        {
            return new ElseDirective();
        }

        protected virtual object EvalUndef(ParseTree tree, params object[] paramlist)
        {
            string ident;

            // Undef, IfDef and IfNDef read their name from an ObjectName child, while Define reads
            // an IDENT token directly. A missing name arrives as null.
            ident = (string)GetValue(tree, TokenType.ObjectName, 0);

            return new UndefDirective(ident);
        }

        protected virtual object EvalIfDef(ParseTree tree, params object[] paramlist)
        {
            string ident;

            ident = (string)GetValue(tree, TokenType.ObjectName, 0);

            return new IfDefDirective(ident);
        }

        protected virtual object EvalIfNDef(ParseTree tree, params object[] paramlist)
        {
            string ident;

            ident = (string)GetValue(tree, TokenType.ObjectName, 0);

            return new IfNDefDirective(ident);
        }

        protected virtual object EvalRegion(ParseTree tree, params object[] paramlist)
        {
            string desc;

            // The description is null when the region has no REGION_DESCRIPTION token.
            desc = (string)GetValue(tree, TokenType.REGION_DESCRIPTION, 0);

            return new RegionDirective(desc);
        }

        protected virtual object EvalEndRegion(ParseTree tree, params object[] paramlist)
        {
            return new EndRegionDirective();
        }

        protected virtual object EvalInclude(ParseTree tree, params object[] paramlist)
        {
            string fileName;

            // The file name is the IDENT_QUOTED token's text, passed on unchanged, or null if that
            // token is missing.
            fileName=(string)GetValue(tree, TokenType.IDENT_QUOTED, 0);

            return new IncludeDirective(fileName);
        }
    }
}
