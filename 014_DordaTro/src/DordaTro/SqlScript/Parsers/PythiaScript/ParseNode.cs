/*
 * Turns a parsed script tree into command objects by evaluating it recursively. EvaluateNode picks
 * an Eval method from the node's token type. Each Eval method reads its children through GetValue,
 * which finds the n-th direct child of a given token type and evaluates that child in turn.
 * Objects are built from the bottom up: names and values first, then properties, columns and
 * constraints, then commands, and EvalStart gathers the command list. A child that is absent
 * yields null, and the repeating lists stop at the first null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Xml.Serialization;

using DordaTro.Common;

namespace DordaTro.SqlScript.Parsers.PythiaScript
{
    [Serializable]
    [XmlInclude(typeof(ParseTree))]
    public partial class ParseNode
    {
        /// <summary>
        /// Nodes starts as an empty list, and Parent is left unset here; CreateNode is what sets
        /// Parent.
        /// </summary>
        public ParseNode(Token token, string text)
        {
            this.Token = token;
            this.text = text;
            this.nodes = new List<ParseNode>();
        }

        /// <summary>
        /// Backing field for Text. It is protected and Text is XmlIgnore, so XmlSerializer writes
        /// neither; only the public Token field and the Nodes collection are serialized.
        /// </summary>
        protected string text;
        protected List<ParseNode> nodes;
        /// <summary>
        /// Parent points back up the tree, so serializing it would form a cycle, which
        /// XmlSerializer cannot handle; XmlIgnore keeps it out.
        /// </summary>
        [XmlIgnore]
        public ParseNode Parent;
        public Token Token;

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
        /// Sets the new node's Parent to this node but does not add it to Nodes, so the caller must
        /// add the returned node itself. It is virtual so a subclass can return its own node type.
        /// </summary>
        public virtual ParseNode CreateNode(Token token, string text)
        {
            ParseNode node = new ParseNode(token, text);
            node.Parent = this;
            return node;
        }

        /// <summary>
        /// Takes index by value, so the caller's counter is not changed by the ref overload's
        /// decrementing.
        /// </summary>
        protected object GetValue(ParseTree tree, TokenType type, int index)
        {
            return GetValue(tree, type, ref index);
        }

        /// <summary>
        /// index is a zero-based position among the direct children whose token type matches; only
        /// this node's own children are searched, not deeper descendants. Each match decrements
        /// index, and the match that drives it below zero is evaluated. Example: with children
        /// [ObjectName, Column, Column], looking for Column with index 1 gives 0 at the first
        /// Column and -1 at the second, so the second is evaluated. The result is null for a
        /// negative index, for too few matches, or when the matched child itself evaluates to null,
        /// and callers cannot tell these cases apart.
        /// </summary>
        protected object GetValue(ParseTree tree, TokenType type, ref int index)
        {
            if (index < 0)
            {
                return null;
            }
            else
            {
                foreach (ParseNode node in this.nodes)
                {
                    if (node.Token.Type == type)
                    {
                        index -= 1;
                        if (index < 0)
                        {
                            return node.EvaluateNode(tree);
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// paramlist is passed through to the Eval method unchanged. Token types with no case here,
        /// such as IDENT, TYPE, EQUALS and the COMPARE_ tokens, return Token.Text and not the
        /// node's Text. Presence checks elsewhere rely on that text being non-null.
        /// </summary>
        internal object EvaluateNode(ParseTree o, params object[] paramlist)
        {
            switch (this.Token.Type)
            {
                case TokenType.PropertyName:
                    return EvalPropertyName(o, paramlist);
                case TokenType.PropertyValue:
                    return EvalPropertyValue(o, paramlist);
                case TokenType.Property:
                    return EvalProperty(o, paramlist);
                case TokenType.AlterTable:
                    return EvalAlterTable(o, paramlist);
                case TokenType.AddTableObject:
                    return EvalAddTableObject(o, paramlist);
                case TokenType.ForeignKeyAction:
                    return EvalForeignKeyAction(o, paramlist);
                case TokenType.FormatCondition:
                    return EvalFormatCondition(o, paramlist);
                case TokenType.Command:
                    return EvalCommand(o, paramlist);
                case TokenType.Start:
                    return EvalStart(o, paramlist);
                case TokenType.FormatFilter:
                    return EvalFormatFilter(o, paramlist);
                case TokenType.Expression:
                    return EvalExpression(o, paramlist);
                case TokenType.Title:
                    return EvalTitle(o, paramlist);
                case TokenType.Exit:
                    return EvalExit(o, paramlist);
                case TokenType.Error:
                    return EvalError(o, paramlist);
                case TokenType.Wait:
                    return EvalWait(o, paramlist);
                case TokenType.ListNames:
                    return EvalListNames(o, paramlist);
                case TokenType.ObjectName:
                    return EvalObjectName(o, paramlist);
                case TokenType.Operator:
                    return EvalOperator(o, paramlist);
                case TokenType.BetweenOperator:
                    return EvalBetweenOperator(o, paramlist);
                case TokenType.Pragma:
                    return EvalPragma(o, paramlist);
                case TokenType.AlterTableObject:
                    return EvalAlterTableObject(o, paramlist);
                case TokenType.DropTableObject:
                    return EvalDropTableObject(o, paramlist);
                case TokenType.Constraint:
                    return EvalConstraint(o, paramlist);
                case TokenType.UniqueKey:
                    return EvalUniqueKey(o, paramlist);
                case TokenType.ForeignKey:
                    return EvalForeignKey(o, paramlist);
                case TokenType.CreateTable:
                    return EvalCreateTable(o, paramlist);
                case TokenType.DropTable:
                    return EvalDropTable(o, paramlist);
                case TokenType.Column:
                    return EvalColumn(o, paramlist);
                case TokenType.Table:
                    return EvalTable(o, paramlist);
                case TokenType.Event:
                    return EvalEvent(o, paramlist);
                default:
                    return this.Token.Text;
            }
        }

        /// <summary>
        /// Collects commands in script order by asking GetValue for Command children 0, 1, 2 and so
        /// on. The loop ends at the first null, so a Command child that evaluates to null also ends
        /// the list, and any commands after it are dropped.
        /// </summary>
        protected virtual object EvalStart(ParseTree tree, params object[] paramlist)
        {
            List<SqlPythiaCommand> list = new List<SqlPythiaCommand>();
            int i = 0;
            while (true)
            {
                SqlPythiaCommand item = (SqlPythiaCommand)GetValue(tree, TokenType.Command, i++);
                if (item == null)
                {
                    break;
                }
                if (item != null)
                {
                    list.Add(item);
                }
            }
            return list;
        }

        /// <summary>
        /// Returns the value of the first child found, checking the kinds of command in the order
        /// written. Event is checked last. The result is null if no child of any listed kind is
        /// present.
        /// </summary>
        protected virtual object EvalCommand(ParseTree tree, params object[] paramlist)
        {
            object obj2;
            // Each assignment inside the condition stores the value just tested, so whichever
            // check succeeds leaves its result in obj2.
            if (((obj2 = GetValue(tree, TokenType.CreateTable, 0)) != null) ||
                ((obj2 = GetValue(tree, TokenType.DropTable, 0)) != null) ||
                ((obj2 = GetValue(tree, TokenType.Table, 0)) != null) ||
                ((obj2 = GetValue(tree, TokenType.AlterTable, 0)) != null) ||
                ((obj2 = GetValue(tree, TokenType.Title, 0)) != null) ||
                ((obj2 = GetValue(tree, TokenType.Exit, 0)) != null) ||
                ((obj2 = GetValue(tree, TokenType.Error, 0)) != null) ||
                ((obj2 = GetValue(tree, TokenType.Wait, 0)) != null) ||
                ((obj2 = GetValue(tree, TokenType.Pragma, 0)) != null))
            {
                return obj2;
            }
            return GetValue(tree, TokenType.Event, 0);
        }

        protected virtual object EvalCreateTable(ParseTree tree, params object[] paramlist)
        {
            // The table name is the first ObjectName child. Columns are read by ordinal until one
            // is missing.
            CreateTableCommand item = new CreateTableCommand((string)GetValue(tree, TokenType.ObjectName, 0));
            int index = 0;
            while (true)
            {
                Column column = (Column)GetValue(tree, TokenType.Column, index++);
                if (column == null)
                {
                    break;
                }
                // A column whose name comes back empty from NonNullString is skipped, but the loop
                // goes on, because index was already incremented.
                if (Utils.NonNullString(column.Name).Length <= 0)
                {
                    continue;
                }
                item.Columns.Add(column);
            }
            return item;
        }

        protected virtual object EvalDropTable(ParseTree tree, params object[] paramlist)
        {
            return new DropTableCommand((string)GetValue(tree, TokenType.ObjectName, 0));
        }

        /// <summary>
        /// Builds a column from its name, its type keyword, an optional size, an optional
        /// expression and its properties.
        /// </summary>
        protected virtual object EvalColumn(ParseTree tree, params object[] paramlist)
        {
            Column item = new Column((string)GetValue(tree, TokenType.ObjectName, 0));
            // The type can come from either a TYPE or a TYPE_VAR token, and TYPE is tried first.
            string type = (string)GetValue(tree, TokenType.TYPE, 0);
            if (type == null)
            {
                type = (string)GetValue(tree, TokenType.TYPE_VAR, 0);
            }
            if (type != null)
            {
                // Matching ignores case because the keyword is upper-cased first; for example
                // "nvarchar" becomes "NVARCHAR" and maps to String. A keyword that no case lists
                // leaves DataType at whatever Column sets by default.
                switch (Utils.NonNullString(type).ToUpperInvariant())
                {
                    case "INTEGER":
                    case "INT":
                        item.DataType = Column.ColumnType.Int32;
                        break;

                    case "SINGLE":
                    case "FLOAT":
                        item.DataType = Column.ColumnType.Single;
                        break;

                    case "DOUBLE":
                        item.DataType = Column.ColumnType.Double;
                        break;

                    case "DATETIME":
                        item.DataType = Column.ColumnType.DateTime;
                        break;

                    case "SMALLINTEGER":
                    case "SMALLINT":
                        item.DataType = Column.ColumnType.Int16;
                        break;

                    case "BIGINTEGER":
                    case "BIGINT":
                        item.DataType = Column.ColumnType.Int64;
                        break;

                    case "UINTEGER":
                    case "UINT":
                        item.DataType = Column.ColumnType.UInt32;
                        break;

                    case "USMALLINTEGER":
                    case "USMALLINT":
                        item.DataType = Column.ColumnType.UInt16;
                        break;

                    case "UBIGINTEGER":
                    case "UBIGINT":
                        item.DataType = Column.ColumnType.UInt64;
                        break;

                    case "BOOLEAN":
                    case "BOOL":
                    case "BIT":
                        item.DataType = Column.ColumnType.Boolean;
                        break;

                    case "DECIMAL":
                        item.DataType = Column.ColumnType.Decimal;
                        break;

                    case "BYTE":
                        item.DataType = Column.ColumnType.Byte;
                        break;

                    case "SBYTE":
                        item.DataType = Column.ColumnType.SByte;
                        break;

                    case "TIMESPAN":
                        item.DataType = Column.ColumnType.TimeSpan;
                        break;

                    case "VARCHAR":
                    case "CHAR":
                    case "NVARCHAR":
                    case "NCHAR":
                        item.DataType = Column.ColumnType.String;
                        break;

                    case "VARBINARY":
                        item.DataType = Column.ColumnType.VarBinary;
                        break;

                    case "GUID":
                    case "UNIQUEIDENTIFIER":
                        item.DataType = Column.ColumnType.Guid;
                        break;
                }
                // The size is only read when a type keyword was found. It is parsed with the
                // invariant culture, and int.Parse throws FormatException or OverflowException on
                // text that is not a valid Int32.
                string str3 = (string)GetValue(tree, TokenType.TYPE_SIZE, 0);
                if (str3 != null)
                {
                    int result = int.Parse(str3, CultureInfo.InvariantCulture);
                    item.DataSize = result;
                }
            }
            // A non-empty EQUALS token marks the column as computed, but the flag is stored only
            // when an Expression child is also present.
            bool computed = !string.IsNullOrEmpty((string)GetValue(tree, TokenType.EQUALS, 0));
            string expression = (string)GetValue(tree, TokenType.Expression, 0);
            if (expression != null)
            {
                item.DataTableComputedColumn = computed;
                item.Expression = expression;
            }
            // Properties are read by ordinal until one is missing. Properties with an empty name
            // (see EvalProperty) are skipped without ending the loop.
            for (int i = 0; ; i++)
            {
                Property property = (Property)GetValue(tree, TokenType.Property, i);
                if (property == null)
                {
                    break;
                }
                if (Utils.NonNullString(property.Name).Length <= 0)
                {
                    continue;
                }
                item.Properties.Add(property);
            }
            return item;
        }

        /// <summary>
        /// Gathers a table name and its named properties. A property with a null or empty Name is
        /// left out, and the loop continues past it.
        /// </summary>
        protected virtual object EvalTable(ParseTree tree, params object[] paramlist)
        {
            TableCommand item = new TableCommand((string)GetValue(tree, TokenType.ObjectName, 0));
            int index = 0;
            while (true)
            {
                Property property = (Property)GetValue(tree, TokenType.Property, index++);
                if (property == null)
                {
                    break;
                }
                if (!string.IsNullOrEmpty(property.Name))
                {
                    item.Properties.Add(property);
                }
            }
            return item;
        }

        protected virtual object EvalEvent(ParseTree tree, params object[] paramlist)
        {
            return new EventCommand((string)GetValue(tree, TokenType.ObjectName, 0));
        }

        protected virtual object EvalPropertyName(ParseTree tree, params object[] paramlist)
        {
            // Returns the raw IDENT token text, or null when the node has no IDENT child.
            return (string)GetValue(tree, TokenType.IDENT, 0);
        }

        protected virtual object EvalPropertyValue(ParseTree tree, params object[] paramlist)
        {
            // Takes only the first child's value, whatever its token type. The cast throws
            // InvalidCastException if that value is not a string. The result is passed to
            // UnquoteString even when it is null.
            string str = (this.nodes.Count > 0) ? ((string)this.nodes[0].EvaluateNode(tree)) : null;
            str = Common.Utils.UnquoteString(str);
            return str;
        }

        /// <summary>
        /// If there is no name, an empty Property is returned rather than null. The loops that
        /// collect properties drop it because its Name is empty, and they do not stop at it.
        /// </summary>
        protected virtual object EvalProperty(ParseTree tree, params object[] paramlist)
        {
            string name = (string)GetValue(tree, TokenType.PropertyName, 0);
            if (name == null)
            {
                return new Property();
            }
            object obj2 = Common.Utils.UnquoteString((string)GetValue(tree, TokenType.PropertyValue, 0));
            return new Property { Name = name, Value = (string)obj2 };
        }

        /// <summary>
        /// The first of Add, Alter and Drop that is present becomes the alteration object, in that
        /// order. If none is present, AlterTableCommand receives null.
        /// </summary>
        protected virtual object EvalAlterTable(ParseTree tree, params object[] paramlist)
        {
            object obj2 = GetValue(tree, TokenType.AddTableObject, 0);
            if (obj2 == null)
            {
                obj2 = GetValue(tree, TokenType.AlterTableObject, 0);
            }
            if (obj2 == null)
            {
                obj2 = GetValue(tree, TokenType.DropTableObject, 0);
            }
            return new AlterTableCommand((string)GetValue(tree, TokenType.ObjectName, 0), obj2);
        }

        /// <summary>
        /// The object added is the first of Column, Constraint or FormatCondition that is present.
        /// It can be null if none of them is.
        /// </summary>
        protected virtual object EvalAddTableObject(ParseTree tree, params object[] paramlist)
        {
            object alterObject = GetValue(tree, TokenType.Column, 0);
            if (alterObject == null)
            {
                alterObject = GetValue(tree, TokenType.Constraint, 0);
            }
            if (alterObject == null)
            {
                alterObject = GetValue(tree, TokenType.FormatCondition, 0);
            }
            return new AlterTableAdd(alterObject);
        }

        /// <summary>
        /// The cast throws InvalidCastException if the first Column child evaluates to something
        /// that is not a Column.
        /// </summary>
        protected virtual object EvalAlterTableObject(ParseTree tree, params object[] paramlist)
        {
            return new AlterTableAlter((Column)GetValue(tree, TokenType.Column, 0));
        }

        /// <summary>
        /// Decides what is dropped from keyword tokens alone: CONSTRAINT, then FORMAT, and Column
        /// when neither is present. In every case the target is named by the first ObjectName
        /// child.
        /// </summary>
        protected virtual object EvalDropTableObject(ParseTree tree, params object[] paramlist)
        {
            DropTableObject.DropObjectType type;
            if (GetValue(tree, TokenType.CONSTRAINT, 0) != null)
            {
                type = DropTableObject.DropObjectType.Constraint;
            }
            else if (GetValue(tree, TokenType.FORMAT, 0) != null)
            {
                type = DropTableObject.DropObjectType.FormatCondition;
            }
            else
            {
                type = DropTableObject.DropObjectType.Column;
            }
            return new DropTableObject(type, (string)GetValue(tree, TokenType.ObjectName, 0));
        }

        /// <summary>
        /// A constraint holds either a unique key or a foreign key, and UniqueKey is checked first.
        /// KeyObject is null when neither is present.
        /// </summary>
        protected virtual object EvalConstraint(ParseTree tree, params object[] paramlist)
        {
            Constraint item = new Constraint((string)GetValue(tree, TokenType.ObjectName, 0));
            object keyObject = GetValue(tree, TokenType.UniqueKey, 0);
            if (keyObject == null)
            {
                keyObject = GetValue(tree, TokenType.ForeignKey, 0);
            }
            item.KeyObject = keyObject;
            return item;
        }

        protected virtual object EvalUniqueKey(ParseTree tree, params object[] paramlist)
        {
            // The key is primary when a PRIMARY token is present. List.AddRange throws
            // ArgumentNullException if there is no ListNames child.
            UniqueKey item = new UniqueKey(GetValue(tree, TokenType.PRIMARY, 0) != null);
            item.Columns.AddRange((List<string>)GetValue(tree, TokenType.ListNames, 0));
            return item;
        }

        protected virtual object EvalForeignKey(ParseTree tree, params object[] paramlist)
        {
            // The ObjectName here is the referenced table. The first ListNames child holds the
            // local columns and the second holds the referenced columns, so their order in the
            // tree decides which is which.
            ForeignKey key = new ForeignKey();
            key.RefTableName = (string)GetValue(tree, TokenType.ObjectName, 0);
            key.Columns.AddRange((List<string>)GetValue(tree, TokenType.ListNames, 0));
            key.RefColumns.AddRange((List<string>)GetValue(tree, TokenType.ListNames, 1));
            int num = 0;
            // Reads every ForeignKeyAction child by ordinal, stopping at the first missing one.
            while (true)
            {
                ForeignKeyAction item = (ForeignKeyAction)GetValue(tree, TokenType.ForeignKeyAction, num++);
                if (item == null)
                {
                    break;
                }
                key.Actions.Add(item);
            }
            return key;
        }

        /// <summary>
        /// Action and Rule are each set from the first matching keyword, checked in the order
        /// written. If no keyword matches, the field keeps its default ForeignKeyAction value.
        /// </summary>
        protected virtual object EvalForeignKeyAction(ParseTree tree, params object[] paramlist)
        {
            ForeignKeyAction item = new ForeignKeyAction();
            if (GetValue(tree, TokenType.UPDATE, 0) != null)
            {
                item.Action = ForeignKeyAction.KeyAction.Update;
            }
            else if (GetValue(tree, TokenType.DELETE, 0) != null)
            {
                item.Action = ForeignKeyAction.KeyAction.Delete;
            }
            else if (GetValue(tree, TokenType.ACCEPT, 0) != null)
            {
                item.Action = ForeignKeyAction.KeyAction.Accept;
            }
            if (GetValue(tree, TokenType.CASCADE, 0) != null)
            {
                item.Rule = Rule.Cascade;
            }
            else if (GetValue(tree, TokenType.NONE, 0) != null)
            {
                item.Rule = Rule.None;
            }
            else if (GetValue(tree, TokenType.DEFAULT, 0) != null)
            {
                item.Rule = Rule.SetDefault;
            }
            else if (GetValue(tree, TokenType.NULL, 0) != null)
            {
                item.Rule = Rule.SetNull;
            }
            return item;
        }

        protected virtual object EvalFormatCondition(ParseTree tree, params object[] paramlist)
        {
            // The name comes from the first ObjectName child and the filter from the first
            // FormatFilter child, and either can be null. Properties with empty names are skipped
            // as in EvalTable.
            FormatCondition item = new FormatCondition((string)GetValue(tree, TokenType.ObjectName, 0), (FormatFilter)GetValue(tree, TokenType.FormatFilter, 0));
            int num = 0;
            while (true)
            {
                Property property = (Property)GetValue(tree, TokenType.Property, num++);
                if (property == null)
                {
                    break;
                }
                if (!string.IsNullOrEmpty(property.Name))
                {
                    item.Properties.Add(property);
                }
            }
            return item;
        }

        protected virtual object EvalFormatFilter(ParseTree tree, params object[] paramlist)
        {
            // The first child's value is used as the filter expression after unquoting. It is
            // wrapped with ConditionOperator.Expression, and null is passed for the other two
            // arguments.
            string expression = (this.nodes.Count > 0) ? ((string)this.nodes[0].EvaluateNode(tree)) : null;
            return new FormatFilter(null, ConditionOperator.Expression, Common.Utils.UnquoteString(expression), null);
        }

        protected virtual object EvalExpression(ParseTree tree, params object[] paramlist)
        {
            // Returns the first child's value unquoted, or passes null to UnquoteString when the
            // node has no children.
            string str = (this.nodes.Count > 0) ? ((string)this.nodes[0].EvaluateNode(tree)) : null;
            return Common.Utils.UnquoteString(str);
        }

        protected virtual object EvalTitle(ParseTree tree, params object[] paramlist)
        {
            // Accepts a bare IDENT or, failing that, an IDENT_STRING, and unquotes whichever was
            // found.
            string text = (string)GetValue(tree, TokenType.IDENT, 0);
            if (text == null)
            {
                text = (string)GetValue(tree, TokenType.IDENT_STRING, 0);
            }
            return new TitleCommand(Common.Utils.UnquoteString(text));
        }

        protected virtual object EvalExit(ParseTree tree, params object[] paramlist)
        {
            // The message is the first IDENT_STRING child, unquoted.
            return new ExitCommand(Common.Utils.UnquoteString((string)GetValue(tree, TokenType.IDENT_STRING, 0)));
        }

        protected virtual object EvalError(ParseTree tree, params object[] paramlist)
        {
            return new ErrorCommand(Common.Utils.UnquoteString((string)GetValue(tree, TokenType.IDENT_STRING, 0)));
        }

        protected virtual object EvalWait(ParseTree tree, params object[] paramlist)
        {
            WaitCommand.WaitObject waitObject;
            // Waits on a table when a TABLE keyword token is present. In every other case it waits
            // on an event, named by the first ObjectName child.
            if (GetValue(tree, TokenType.TABLE, 0) != null)
            {
                waitObject = WaitCommand.WaitObject.Table;
            }
            else
            {
                waitObject = WaitCommand.WaitObject.Event;
            }
            return new WaitCommand(waitObject, (string)GetValue(tree, TokenType.ObjectName, 0));
        }

        /// <summary>
        /// Collects names by ordinal until one is missing. Empty names are skipped but do not end
        /// the loop.
        /// </summary>
        protected virtual object EvalListNames(ParseTree tree, params object[] paramlist)
        {
            List<string> list = new List<string>();
            int index = 0;
            while (true)
            {
                string item = (string)GetValue(tree, TokenType.ObjectName, index++);
                if (item == null)
                {
                    break;
                }
                if (Utils.NonNullString(item).Length <= 0)
                {
                    continue;
                }
                list.Add(item);
            }
            return list;
        }

        protected virtual object EvalObjectName(ParseTree tree, params object[] paramlist)
        {
            // Only the first child's value is used. It is unquoted only when it is not null, so a
            // node with no children returns null.
            string text = (this.nodes.Count > 0) ? (string)nodes[0].EvaluateNode(tree) : null;
            if (text != null)
            {
                text = Common.Utils.UnquoteString(text);
            }
            return text;
        }

        /// <summary>
        /// Returns the first comparison token present, checked in the order written. It returns
        /// Unknown when none is present.
        /// </summary>
        protected virtual object EvalOperator(ParseTree tree, params object[] paramlist)
        {
            ConditionOperator unknown;
            if (GetValue(tree, TokenType.COMPARE_EQUAL, 0) != null)
            {
                unknown = ConditionOperator.Equal;
            }
            else if (GetValue(tree, TokenType.COMPARE_NOT_EQUAL, 0) != null)
            {
                unknown = ConditionOperator.NotEqual;
            }
            else if (GetValue(tree, TokenType.COMPARE_LESS, 0) != null)
            {
                unknown = ConditionOperator.Less;
            }
            else if (GetValue(tree, TokenType.COMPARE_GREATER, 0) != null)
            {
                unknown = ConditionOperator.Greater;
            }
            else if (GetValue(tree, TokenType.COMPARE_LESS_OR_EQUAL, 0) != null)
            {
                unknown = ConditionOperator.LessOrEqual;
            }
            else if (GetValue(tree, TokenType.COMPARE_GREATER_OR_EQUAL, 0) != null)
            {
                unknown = ConditionOperator.GreaterOrEqual;
            }
            else if (GetValue(tree, TokenType.COMPARE_CONTAINS, 0) != null)
            {
                // The negated form is chosen when the token text begins with "NOT", ignoring case;
                // for example "not contains" gives NotContains and "CONTAINS" gives Contains. The
                // same test is used for STARTS, ENDS and MATCHES.
                unknown = ((string)GetValue(tree, TokenType.COMPARE_CONTAINS, 0)).StartsWith("NOT", StringComparison.InvariantCultureIgnoreCase) ? ConditionOperator.NotContains : ConditionOperator.Contains;
            }
            else if (GetValue(tree, TokenType.COMPARE_STARTS, 0) != null)
            {
                unknown = ((string)GetValue(tree, TokenType.COMPARE_STARTS, 0)).StartsWith("NOT", StringComparison.InvariantCultureIgnoreCase) ? ConditionOperator.NotStarts : ConditionOperator.Starts;
            }
            else if (GetValue(tree, TokenType.COMPARE_ENDS, 0) != null)
            {
                unknown = ((string)GetValue(tree, TokenType.COMPARE_ENDS, 0)).StartsWith("NOT", StringComparison.InvariantCultureIgnoreCase) ? ConditionOperator.NotEnds : ConditionOperator.Ends;
            }
            else if (GetValue(tree, TokenType.COMPARE_MATCHES, 0) != null)
            {
                unknown = ((string)GetValue(tree, TokenType.COMPARE_MATCHES, 0)).StartsWith("NOT", StringComparison.InvariantCultureIgnoreCase) ? ConditionOperator.NotMatches : ConditionOperator.Matches;
            }
            else
            {
                unknown = ConditionOperator.Unknown;
            }
            return unknown;
        }

        protected virtual object EvalBetweenOperator(ParseTree tree, params object[] paramlist)
        {
            // Returns Between unless the COMPARE_BETWEEN text begins with "NOT", ignoring case. A
            // missing token also gives Between.
            string text = (string)GetValue(tree, TokenType.COMPARE_BETWEEN, 0);
            if ((text != null) && text.StartsWith("NOT", StringComparison.InvariantCultureIgnoreCase))
            {
                return ConditionOperator.NotBetween;
            }
            return ConditionOperator.Between;
        }

        protected virtual object EvalPragma(ParseTree tree, params object[] paramlist)
        {
            string objectName = (string)GetValue(tree, TokenType.ObjectName, 0);
            string argument = (string)GetValue(tree, TokenType.IDENT, 0);
            if (argument == null)
            {
                argument = (string)GetValue(tree, TokenType.IDENT_STRING, 0);
            }
            argument = Common.Utils.UnquoteString(argument);
            return new PragmaCommand(objectName, argument);
        }
    }
}
