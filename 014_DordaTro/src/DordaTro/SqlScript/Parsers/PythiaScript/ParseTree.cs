/*
 * Holds the objects a script parser builds and the steps that turn some of them into System.Data
 * schema. ParseTree is the root node, and its Eval hands evaluation to the first child node.
 * UniqueKey and ForeignKey collect column names during parsing. Their CreateConstraint methods
 * resolve those names against a DataTable, add the constraint and return it. FormatCondition and
 * FormatFilter write themselves back out as script text through ToString, and the condition embeds
 * the filter's text. AlterTableAdd and AlterTableAlter each carry one value, an arbitrary object
 * or a Column.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DordaTro.Common;
using System.Data;

namespace DordaTro.SqlScript.Parsers.PythiaScript
{

    /// <summary>
    /// Root of the parse tree; holds the errors and the skipped tokens of one parse.
    /// </summary>
    [Serializable]
    public class ParseTree : ParseNode
    {
        /// <summary>
        /// Created by the constructor, so it is never null on a freshly built tree.
        /// </summary>
        public ParseErrors Errors;
        /// <summary>
        /// The constructor does not set this, so it stays null until something assigns it.
        /// </summary>
        public List<Token> Skipped;

        /// <summary>
        /// The base gets a fresh Token and the name "ParseTree", then the token is marked as Start
        /// with the text Root.
        /// </summary>
        public ParseTree() : base(new Token(), "ParseTree")
        {
            Token.Type = TokenType.Start;
            Token.Text = "Root";
            Errors = new ParseErrors();
        }

        /// <summary>
        /// Only Nodes[0] is evaluated, with this tree passed along with paramlist, so the tree must
        /// have at least one child node before Eval is called.
        /// </summary>
        public object Eval(params object[] paramlist)
        {
            return Nodes[0].EvaluateNode(this, paramlist);
        }
    }
    public class UniqueKey
    {
        private bool _IsPrimary = false;
        /// <summary>
        /// Columns returns this list itself, so callers fill it by appending names. The order is
        /// kept in the column array of the constraint.
        /// </summary>
        private List<string> _Columns = new List<string>();

        public UniqueKey(bool isPrimary)
        {
            _IsPrimary = isPrimary;
        }

        public bool IsPrimary
        {
            get { return _IsPrimary; }
            set { _IsPrimary = value; }
        }

        public List<string> Columns
        {
            get { return _Columns; }
        }

        // -----------------------------------------------------------------------------------------
        public UniqueConstraint CreateConstraint(DataTable table, string name)
        {
            // DataColumnCollection's string indexer returns null for an unknown name. The loop
            // therefore throws at the first missing column, before any constraint is added to the
            // table.
            var cols = new List<DataColumn>();

            foreach (var c in Columns)
            {
                var col = table.Columns[c];

                if (col == null)
                    throw new Exception("Cannot find column \"" + c + "\" in table \"" + table.TableName + "\"");

                cols.Add(col);
            }

            // IsPrimary is passed as the primary-key flag, so a primary key also becomes the
            // table's PrimaryKey once it is added. Adding can throw if the name is already used or
            // existing rows break uniqueness.
            UniqueConstraint con = new UniqueConstraint(name, cols.ToArray(), IsPrimary);
            table.Constraints.Add(con);

            return con;
        }
    }

    // -------------------------------------------------------------------------------------------
    public class ForeignKey
    {
        private string _RefTableName;
        private List<string> _Columns = new List<string>();
        private List<string> _RefColumns = new List<string>();
        /// <summary>
        /// Actions are applied in list order, so a later entry for the same action overrides an
        /// earlier one.
        /// </summary>
        private List<ForeignKeyAction> _Actions = new List<ForeignKeyAction>();

        public string RefTableName
        {
            get { return _RefTableName; }
            set { _RefTableName = value; }
        }

        public List<string> Columns
        {
            get { return _Columns; }
        }

        public List<string> RefColumns
        {
            get { return _RefColumns; }
        }

        public List<ForeignKeyAction> Actions
        {
            get { return _Actions; }
        }

        // -----------------------------------------------------------------------------------------
        public ForeignKeyConstraint CreateConstraint(DataTable table, string name)
        {
            // The referenced table is looked up through the owning DataSet, so a table not in any
            // DataSet cannot take a foreign key.
            if (table.DataSet == null)
                throw new Exception("Cannot create foreign constraint for disassociated table.");

            // The DataTableCollection indexer returns null for an unknown name, which is turned
            // into an exception here.
            var reftable = table.DataSet.Tables[RefTableName];

            if (reftable == null)
                throw new Exception("Cannot find table \"" + RefTableName + "\"");

            // Find columns

            var cols = new List<DataColumn>();

            // Columns and RefColumns are paired by position. ForeignKeyConstraint expects both
            // arrays to match in count and column types, or its constructor throws.
            foreach (var c in Columns)
            {
                DataColumn col = table.Columns[c];

                if (col == null)
                    throw new Exception("Cannot find column \"" + c + "\" in table \"" + table.TableName + "\"");

                cols.Add(col);
            }

            var refcols = new List<DataColumn>();

            foreach (var c in RefColumns)
            {
                DataColumn col = reftable.Columns[c];

                if (col == null)
                    throw new Exception("Cannot find column \"" + c + "\" in table \"" + reftable.TableName + "\"");

                refcols.Add(col);
            }

            // Create constraint

            var fkc = new ForeignKeyConstraint(name, refcols.ToArray(), cols.ToArray());
            // All three rules default to Cascade before the parsed actions are applied. A key with
            // no actions therefore cascades updates, deletes and accept/reject.
            fkc.AcceptRejectRule = AcceptRejectRule.Cascade;
            fkc.DeleteRule = Rule.Cascade;
            fkc.UpdateRule = Rule.Cascade;
            {
                // Each action overrides a single rule. For example, one Delete action with
                // Rule.SetNull changes only DeleteRule, while UpdateRule and AcceptRejectRule stay
                // Cascade.
                foreach (var a in Actions)
                    switch (a.Action)
                    {
                        case ForeignKeyAction.KeyAction.Update: fkc.UpdateRule = a.Rule; break;
                        case ForeignKeyAction.KeyAction.Delete: fkc.DeleteRule = a.Rule; break;
                        // AcceptRejectRule has only Cascade and None, so any other Rule value for
                        // Accept is rejected.
                        case ForeignKeyAction.KeyAction.Accept:
                            switch (a.Rule)
                            {
                                case Rule.Cascade: fkc.AcceptRejectRule = AcceptRejectRule.Cascade; break;
                                case Rule.None: fkc.AcceptRejectRule = AcceptRejectRule.None; break;
                                default: throw new Exception("Invalid accept rule in foreign constraint. Must be Cascade or None.");
                            }
                            break;
                    }
            }

            // Generate constraint

            table.Constraints.Add(fkc);

            // Generate relation

            reftable.ChildRelations.Add(name, refcols.ToArray(), cols.ToArray(), false);

            // The constraint is now on the child table. A relation with the same name is on the
            // parent's ChildRelations, built with createConstraints false, so the constraint added
            // just before is not created a second time.
            return fkc;
        }
    }

    // -------------------------------------------------------------------------------------------
    public class FormatCondition
    {
        string _Name;
        FormatFilter _Filter;
        /// <summary>
        /// Starts empty and is filled through the getter, since there is no setter.
        /// </summary>
        ScriptProperties _Properties = new ScriptProperties();

        // -----------------------------------------------------------------------------------------
        public FormatCondition(string name, FormatFilter filter)
        {
            _Name = name;
            _Filter = filter;
        }

        // -----------------------------------------------------------------------------------------
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        // -----------------------------------------------------------------------------------------
        public FormatFilter Filter
        {
            get { return _Filter; }
            set { _Filter = value; }
        }

        // -----------------------------------------------------------------------------------------
        public ScriptProperties Properties
        {
            get { return _Properties; }
        }

        // -----------------------------------------------------------------------------------------
        public override string ToString()
        {
            StringBuilder s = new StringBuilder();

            // Filter must not be null. Its ToString already returns one quoted string, so it is
            // inserted as is, while the name is quoted only when QuoteStringIfNeeded decides it
            // must be.
            s.AppendFormat("format condition {0} for {1} with ", DordaTro.Common.Utils.QuoteStringIfNeeded(Name, "\"", true), Filter.ToString());

            bool first = true;

            // Properties are joined with ", " as name=value, each value quoted with a single
            // quote. With no properties the text ends right after "with ".
            foreach (Property p in Properties)
            {
                if (!first) s.Append(", ");

                s.Append(p.Name);
                s.Append("=");
                s.Append(DordaTro.Common.Utils.QuoteString(p.Value, "'"));

                first = false;
            }

            return s.ToString();
        }
    }


    // -------------------------------------------------------------------------------------------
    public class FormatFilter
    {
        private string _Name;
        private ConditionOperator _Operator;
        private string _Value;
        private string _Value2;

        /// <summary>
        /// Value2 is only written out for Between and NotBetween, and other operators ignore it.
        /// </summary>
        public FormatFilter(string name, ConditionOperator op, string value, string value2)
        {
            _Name = name;
            _Operator = op;
            _Value = value;
            _Value2 = value2;
        }

        // -----------------------------------------------------------------------------------------
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        // -----------------------------------------------------------------------------------------
        public ConditionOperator Operator
        {
            get { return _Operator; }
            set { _Operator = value; }
        }

        // -----------------------------------------------------------------------------------------
        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        // -----------------------------------------------------------------------------------------
        public string Value2
        {
            get { return _Value2; }
            set { _Value2 = value; }
        }

        // -----------------------------------------------------------------------------------------
        public override string ToString()
        {
            string o;
            bool between = false;

            // Maps the operator to its script word or symbol. Only the two between forms set the
            // flag that appends the second value.
            switch (Operator)
            {
                case ConditionOperator.Less: o = "<"; break;
                case ConditionOperator.Greater: o = ">"; break;
                case ConditionOperator.LessOrEqual: o = "<="; break;
                case ConditionOperator.GreaterOrEqual: o = ">="; break;
                case ConditionOperator.Between: o = "between"; between = true; break;
                case ConditionOperator.NotBetween: o = "not between"; between = true; break;
                case ConditionOperator.Contains: o = "contains"; break;
                case ConditionOperator.NotContains: o = "not contains"; break;
                case ConditionOperator.Starts: o = "starts"; break;
                case ConditionOperator.NotStarts: o = "not starts"; break;
                case ConditionOperator.Ends: o = "ends"; break;
                case ConditionOperator.NotEnds: o = "not ends"; break;
                case ConditionOperator.Matches: o = "matches"; break;
                case ConditionOperator.NotMatches: o = "not matches"; break;
                // An Expression filter is written as its quoted Value alone, ignoring Name and
                // Value2.
                case ConditionOperator.Expression: return DordaTro.Common.Utils.QuoteString(Value, "\"");
                // Unknown, and any operator not listed, cannot be written back, so ToString throws
                // instead of producing text.
                case ConditionOperator.Unknown: throw new Exception("Operator in filter condition is not recognized.");
                case ConditionOperator.Equal: o = "="; break;
                case ConditionOperator.NotEqual: o = "<>"; break;
                default: throw new Exception("Operator in filter condition is not recognized.");
            }

            string v = DordaTro.Common.Utils.QuoteString(Value, "\"");
            // Trace for Name Qty, Between, 1 and 5. v is the quoted 1 and v2 is " and " plus the
            // quoted 5, giving Qty between "1" and "5" before the outer quoting.
            string v2 = between ? " and " + DordaTro.Common.Utils.QuoteString(Value2, "\"") : string.Empty;

            // The grammar reads a filter only as one quoted string, so the comparison is written as one.
            return DordaTro.Common.Utils.QuoteString(string.Format("{0} {1} {2}{3}", Name, o, v, v2), "\"");
        }
    }

    // -------------------------------------------------------------------------------------------
    public class AlterTableAdd
    {
        /// <summary>
        /// Any object is accepted. Nothing here checks its type, so consumers must test what it
        /// holds.
        /// </summary>
        private object _Object;

        public AlterTableAdd(object obj)
        {
            _Object = obj;
        }

        public object Object
        {
            get { return _Object; }
            set { _Object = value; }
        }
    }

    // -------------------------------------------------------------------------------------------
    public class AlterTableAlter
    {
        /// <summary>
        /// Holds the column definition of an alter statement, and it can be replaced through the
        /// setter.
        /// </summary>
        private Column _Column;

        public AlterTableAlter(Column column)
        {
            _Column = column;
        }

        public Column Column
        {
            get { return _Column; }
            set { _Column = value; }
        }
    }
}
