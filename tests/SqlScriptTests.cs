/*
 * Exercises the script engine without any window. Execute parses a text with SqlPythiaScript
 * against an in-memory SQLite connection, asserts that there are no parse errors and runs it.
 * Meanwhile its Run record collects the info messages and the names of result tables in the order
 * they were added. Other tests drive the separate parsers directly: directive conditions through
 * Condition, and Pythia commands, column definitions and format conditions by parsing text and
 * evaluating the tree. The lines and columns the engine reports count from zero, as the assertions
 * against the numbered sales script show.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using DordaTro.SqlScript;
using DordaTro.SqlScript.Parsers.DirectiveScript;
using DordaTro.SqlScript.Parsers.PythiaScript;
using Xunit;
using Directive = DordaTro.SqlScript.Parsers.DirectiveScript;
using Pythia = DordaTro.SqlScript.Parsers.PythiaScript;
using ColumnParser = DordaTro.SqlScript.Parsers.ColumnScript;
using FormatConditionScript = DordaTro.SqlScript.Parsers.FormatConditionScript;

namespace DordaTro.Tests
{
    public class SqlScriptTests
    {
        /// <summary>
        /// Same setup as in the editor tests: a new, empty database per call that vanishes when the
        /// connection closes.
        /// </summary>
        static DbConnection OpenSqlite()
        {
            DbConnection connection = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateConnection();
            connection.ConnectionString = "Data Source=:memory:";
            connection.Open();
            return connection;
        }

        /// <summary>
        /// Holds what one execution produced. The two lists fill from the script's events in the
        /// order those events fire.
        /// </summary>
        class Run
        {
            public SqlPythiaScript Script = new SqlPythiaScript();
            public DataSet DataSet = new DataSet();
            public List<ScriptInfoMessage> Messages = new List<ScriptInfoMessage>();
            public List<string> TablesAdded = new List<string>();
        }

        /// <summary>
        /// Handlers are attached before setup runs, so setup may add its own handlers or set
        /// properties such as FileName that parsing needs. The connection is disposed after
        /// execution, but the results stay in DataSet.
        /// </summary>
        static Run Execute(string text, Action<SqlPythiaScript> setup = null)
        {
            Run run = new Run();
            run.Script.InfoMessage += (s, e) => run.Messages.Add(e.InfoMessage);
            run.Script.TableAdded += (s, e) => run.TablesAdded.Add(e.DataTable.TableName);
            if (setup != null)
                setup(run.Script);
            using (DbConnection connection = OpenSqlite())
            {
                ScriptExecutionContext context = new ScriptExecutionContext(connection, null, run.DataSet);
                run.Script.Parse(context, text);
                // A parse error fails the test before anything executes, with the script's own
                // error text as the failure message.
                Assert.True(run.Script.Errors.Count == 0, run.Script.GetParseErrorsText());
                run.Script.Execute(context);
            }
            return run;
        }

        /// <summary>
        /// The trailing numbers mark each script line counting from zero, which is how the engine
        /// reports lines. With REGION north, the #if branch inserts 10.5 and 4.5, so the Totals row
        /// sums to 15 and its computed column doubled is 30. The GO separators give five commands:
        /// the directive batch, the totals, the count, the EXIT, and a last select that must never
        /// run.
        /// </summary>
        const string SalesScript =
            "-- sales by region\n" +                                               // 0
            "#define REGION north\n" +                                             // 1
            "#if REGION = north\n" +                                               // 2
            "CREATE TABLE sales (id INTEGER, region TEXT, amount REAL);\n" +       // 3
            "INSERT INTO sales VALUES (1, 'north', 10.5);\n" +                     // 4
            "INSERT INTO sales VALUES (2, 'north', 4.5);\n" +                      // 5
            "#else\n" +                                                            // 6
            "CREATE TABLE sales (id INTEGER, region TEXT, amount REAL);\n" +       // 7
            "INSERT INTO sales VALUES (3, 'south', 99);\n" +                       // 8
            "#endif\n" +                                                           // 9
            "GO\n" +                                                               // 10
            "<# CREATE TABLE Totals (region VARCHAR(10), amount DOUBLE, doubled DOUBLE EQUALS 'amount * 2')\n" + // 11
            "   TABLE Totals\n" +                                                  // 12
            "   TITLE 'Sales by region' #>\n" +                                    // 13
            "SELECT region, sum(amount) AS amount FROM sales GROUP BY region\n" +  // 14
            "GO\n" +                                                               // 15
            "SELECT count(*) AS n FROM sales\n" +                                  // 16
            "<# DROP TABLE Table1 #>\n" +                                          // 17
            "GO\n" +                                                               // 18
            "<# EXIT 'Stopped after the totals' #>\n" +                            // 19
            "GO\n" +                                                               // 20
            "SELECT 'never' AS x\n";                                               // 21

        [Fact]
        public void ScriptWithDirectivesBatchesAndPythiaCommandsRunsOnSqlite()
        {
            Run run = Execute(SalesScript);
            SqlPythiaScript script = run.Script;

            Assert.Equal(5, script.Commands.Count);
            Assert.Equal("Sales by region", script.Commands[1].Title);
            // The first command ends on the #endif at nine, not on the GO after it. The second
            // begins at eleven on its opening <# line, so a Pythia block belongs to the command
            // whose SQL follows it.
            Assert.Equal(9, script.Commands[0].GetLastLineInFile(null));
            Assert.Equal(11, script.Commands[1].GetFirstLineInFile(null));

            // The #if branch ran: the result went into the table CREATE TABLE made, whose
            // computed column works on it; the count table was dropped again by DROP TABLE.
            DataTable totals = run.DataSet.Tables["Totals"];
            Assert.Equal(new[] { "Totals" }, run.DataSet.Tables.Cast<DataTable>().Select(t => t.TableName));
            Assert.Equal(1, totals.Rows.Count);
            Assert.Equal("north", totals.Rows[0]["region"]);
            Assert.Equal(30.0, totals.Rows[0]["doubled"]);
            // Although CREATE TABLE declared region as VARCHAR(10), the stored type name is TEXT,
            // which matches sales.region rather than the declared type.
            Assert.Equal("TEXT", totals.Columns["region"].ExtendedProperties["SqlPythia\\Schema\\DataTypeName"]);
            // Totals came from the second command, and Table1, the name an unnamed result gets,
            // came from the count before DROP TABLE removed it again.
            Assert.Equal(new[] { "Totals", "Table1" }, run.TablesAdded);

            // EXIT stops the script with its message, on its line; the last batch never runs.
            Assert.Equal(SqlPythiaScript.ScriptResult.Failure, script.Result);
            Assert.Equal("Stopped after the totals", script.LastErrorMessage);
            // Successful commands raise no info messages, so the EXIT error is the only one.
            ScriptInfoMessage exit = run.Messages.Single();
            Assert.Equal(ScriptInfoMessage.MessageKind.Error, exit.Kind);
            Assert.Equal(19, exit.Line);
            // EXIT marks its own command Failed, while the command after it stays Initial because
            // it never started.
            Assert.Equal(SqlPythiaScriptCommand.CommandState.Failed, script.Commands[3].State);
            Assert.Equal(SqlPythiaScriptCommand.CommandState.Initial, script.Commands[4].State);
        }

        [Fact]
        public void ElseBranchIsTakenWhenTheConditionFails()
        {
            // Only the define changes: REGION south fails the #if, the #else branch inserts the
            // single south row, and that row alone reaches Totals.
            Run run = Execute(SalesScript.Replace("#define REGION north", "#define REGION south"));
            Assert.Equal("south", run.DataSet.Tables["Totals"].Rows[0]["region"]);
        }

        [Fact]
        public void BadStatementIsReportedOnItsLineAndStopsTheScript()
        {
            // Counting from zero, the script reads: a select, GO, a blank line, a comment, the
            // failing select on line four, GO and a last select.
            Run run = Execute("SELECT 1 AS a\nGO\n\n-- no such table\nSELECT * FROM no_such_table\nGO\nSELECT 2 AS b\n");

            Assert.Equal(SqlPythiaScript.ScriptResult.Failure, run.Script.Result);
            ScriptInfoMessage error = run.Messages.Single();
            Assert.Contains("no_such_table", error.Message);
            // The error lands on four, the statement itself, not on the blank or comment lines
            // before it in the same batch.
            Assert.Equal(4, error.Line);
            Assert.Same(run.Script.Commands[1], error.Command);
            // Only the first batch produced a result table, and the third batch never started.
            Assert.Equal(new[] { "Table1" }, run.TablesAdded);
            Assert.Equal(SqlPythiaScriptCommand.CommandState.Initial, run.Script.Commands[2].State);
        }

        [Fact]
        public void WaitingCommandRunsAfterTheCommandThatRaisesItsEvent()
        {
            // The first command waits for event ready, so it is held back, and the second command
            // raises that event. The order Table1 then Late proves that the raising command ran
            // first and the waiting one after it, into its named table.
            Run run = Execute("<# WAIT EVENT ready TABLE Late #>\nSELECT 'late' AS w\nGO\n<# EVENT ready #>\nSELECT 'early' AS w\n");
            Assert.Equal(SqlPythiaScript.ScriptResult.Success, run.Script.Result);
            Assert.Equal(new[] { "Table1", "Late" }, run.TablesAdded);

            // When no command raises the event, execution ends with the waiting command still
            // Pending and the script counted as a failure rather than hanging.
            Run stuck = Execute("<# WAIT EVENT never #>\nSELECT 1 AS x\n");
            Assert.Equal(SqlPythiaScript.ScriptResult.Failure, stuck.Script.Result);
            Assert.Equal(SqlPythiaScriptCommand.CommandState.Pending, stuck.Script.Commands[0].State);
        }

        [Fact]
        public void AlterTableDropsAComputedColumn()
        {
            // The computed column is declared with AS here, where the sales script used EQUALS.
            // The first command fills T with a as 1.0, and the second drops d, which must also
            // remove the extended property that records d as computed.
            Run run = Execute("<# CREATE TABLE T (a DOUBLE, d DOUBLE AS 'a * 2') TABLE T #>\nSELECT 1.0 AS a\nGO\n<# ALTER TABLE T DROP COLUMN d #>\nSELECT 1 AS x\n");
            Assert.Equal(SqlPythiaScript.ScriptResult.Success, run.Script.Result);
            Assert.False(run.DataSet.Tables["T"].ExtendedProperties.ContainsKey("SqlPythia\\ComputedColumns\\d"));
        }

        [Fact]
        public void SeparatorsAndDirectivesAreOnlyRecognisedOnTheirOwnLines()
        {
            // A parameterless context is enough, since only parsing happens.
            SqlPythiaScript script = new SqlPythiaScript();
            // The GO inside the multi-line string literal stays literal text, and a lowercase go
            // padded with spaces on its own line still separates. #temp in mid-line is not a
            // directive, and GO after -- on the last line is only a comment, so exactly two
            // commands result.
            script.Parse(new ScriptExecutionContext(), "SELECT 'a\nGO\nb' AS x WHERE 1 < 2\n  go  \nSELECT * FROM #temp -- GO\n");
            Assert.Empty(script.Errors);
            Assert.Equal(2, script.Commands.Count);
            Assert.Contains("'a\nGO\nb'", script.Commands[0].CommandText);
            Assert.Contains("#temp", script.Commands[1].CommandText);
        }

        [Fact]
        public void ParseErrorsCarryTheirScriptLine()
        {
            SqlPythiaScript script = new SqlPythiaScript();
            // Counting from zero, the Pythia block with no table name is line three and #ifdef
            // opens on four. The text ends on line six after the last newline, still inside the
            // open #ifdef.
            script.Parse(new ScriptExecutionContext(), "SELECT 1\nGO\nSELECT 2\n<# CREATE TABLE (x INT) #>\n#ifdef DEBUG\nSELECT 3\n");
            // The missing #endif is listed first even though it is reported on the later line.
            Assert.Equal(new[] { 6, 3 }, script.Errors.Select(e => e.Line));
            Assert.Equal("#endif expected.", script.Errors[0].Message);
            // Sixteen is the zero-based column of the opening parenthesis, where the table name
            // should be: <# takes columns zero and one, CREATE starts at three and TABLE at ten.
            Assert.Equal(16, script.Errors[1].Column);
        }

        [Fact]
        public void IncludedFileComesFromTheLoadEventAndItsErrorsNameIt()
        {
            // The include name is resolved against the directory of FileName, so the load event
            // sees /scripts/part.sql. Any other name gets null text.
            Run run = Execute("#include \"part.sql\"\nSELECT v FROM t\n", s =>
            {
                s.FileName = "/scripts/main.sql";
                s.LoadIncludedFile += (o, e) => e.Text = e.FileName == "/scripts/part.sql" ? "CREATE TABLE t (v INTEGER);\nINSERT INTO t VALUES (5);\n" : null;
            });
            // The included text creates and fills t before the main select runs, and the select's
            // result lands in Table1. SQLite returns INTEGER values as 64-bit, hence 5L.
            Assert.Equal(5L, run.DataSet.Tables["Table1"].Rows[0]["v"]);

            SqlPythiaScript script = new SqlPythiaScript { FileName = "/scripts/main.sql" };
            // Every include here gets text with a stray #endif on its second line.
            script.LoadIncludedFile += (o, e) => e.Text = "SELECT 1\n#endif\n";
            script.Parse(new ScriptExecutionContext(), "\n#include \"bad.sql\"\n");
            Assert.Equal("/scripts/bad.sql", script.Errors.Single().FileName);
            // The error names the included file and gives line one counted within that file, not
            // the main script's line of the #include.
            Assert.Equal(1, script.Errors.Single().Line);
        }

        /// <summary>
        /// Builds a directive tree whose defines come from name-value pairs, parses the single
        /// directive into it and evaluates it; an odd number of define arguments would index past
        /// the end. The tree must evaluate to a ConditionalBlock, whose Value is the branch
        /// decision.
        /// </summary>
        static bool Condition(string directive, params string[] defines)
        {
            Directive.ParseTree tree = new Directive.ParseTree();
            tree.Defines = new Defines();
            for (int i = 0; i < defines.Length; i += 2)
                tree.Defines[defines[i]] = defines[i + 1];
            new Directive.Parser(new Directive.Scanner()).Parse(directive, tree);
            Assert.Empty(tree.Errors);
            return ((ConditionalBlock)tree.Eval()).Value;
        }

        /// <summary>
        /// With A=1, B=0 and C=0, the first case reads as (A = 1 or B = 1) and C = 1, that is true
        /// and false, giving false; usual precedence would give true. V holds the text 10, so a
        /// text comparison with 9 would fail where the numeric one passes. N holds Release Beta, so
        /// not contains 'beta' is false only because the match ignores case.
        /// </summary>
        [Theory]
        [InlineData("#if A = 1 or B = 1 and C = 1", false)]        // strictly left to right, no precedence
        [InlineData("#if V > 9", true)]                            // numbers compare as numbers
        [InlineData("#if V between 10 and 12", true)]              // both bounds inclusive
        [InlineData("#if D < '2024-02-01'", true)]                 // dates compare as dates
        [InlineData("#if N not contains 'beta'", false)]
        [InlineData("#if Missing <> 1", false)]                    // an undefined name fails every test
        [InlineData("#if (A = 0 or V >= 10) and N starts with 'Rel'", true)]
        public void DirectiveConditionsFollowTheirRules(string directive, bool expected)
        {
            // In the last case, A = 0 fails but V >= 10 holds, and N starts with Rel, so the
            // grouped condition is true. In the date case, the defined D is earlier than the
            // literal.
            Assert.Equal(expected, Condition(directive, "A", "1", "B", "0", "C", "0", "V", "10", "D", "2024-01-15", "N", "Release Beta"));
        }

        [Fact]
        public void PragmaDoesNotDropTheCommandsAfterIt()
        {
            Pythia.ParseTree tree = new Pythia.Parser(new Pythia.Scanner()).Parse("PRAGMA commandtimeout = 5; TITLE 'x' EVENT done");
            Assert.Empty(tree.Errors);
            // Eval takes a null argument here and returns the command list directly.
            List<SqlPythiaCommand> commands = (List<SqlPythiaCommand>)tree.Eval(null);
            Assert.Equal(new[] { typeof(PragmaCommand), typeof(TitleCommand), typeof(EventCommand) }, commands.Select(c => c.GetType()));
        }

        [Fact]
        public void ColumnTextRoundTripsThroughTheColumnParser()
        {
            // A TimeSpan column with an expression and a property covers the type, expression and
            // property parts of the written text.
            Column column = new Column("Delta");
            column.DataType = Column.ColumnType.TimeSpan;
            column.Expression = "[End] - [Start]";
            column.Properties.Add(new Property("Caption", "Time taken"));

            ColumnParser.ParseTree tree = new ColumnParser.Parser(new ColumnParser.Scanner()).Parse(column.ToString());
            Assert.Empty(tree.Errors);
            Column parsed = (Column)tree.Eval();
            // Comparing the texts rather than the objects checks that parsing reproduces every
            // written part.
            Assert.Equal(column.ToString(), parsed.ToString());
            // A column read from text is not attached to any DataTable.
            Assert.False(parsed.IsBoundToDataTable);

            Assert.NotEmpty(new ColumnParser.Parser(new ColumnParser.Scanner()).Parse("COLUMN x VARCHAR").Errors);
        }

        [Fact]
        public void ScriptCommandsRunInTheContextTransaction()
        {
            // The transaction is never committed, so disposing it rolls the work back; only the
            // command's use of the transaction matters here.
            using (DbConnection connection = OpenSqlite())
            using (DbTransaction transaction = connection.BeginTransaction())
            {
                SqlPythiaScript script = new SqlPythiaScript();
                DbTransaction seen = null;
                // The handler runs while the first command is executing, so ExecutingCommand is
                // still set and its Transaction shows what the engine attached.
                script.TableAdded += (s, e) => seen = script.Commands[0].ExecutingCommand.Transaction;
                ScriptExecutionContext context = new ScriptExecutionContext(connection, transaction, new DataSet());
                script.Parse(context, "SELECT 1 AS x\n");
                script.Execute(context);
                Assert.Equal(SqlPythiaScript.ScriptResult.Success, script.Result);
                Assert.Same(transaction, seen);
            }
        }

        [Fact]
        public void CancelWhileTheDatabaseIsBusyEndsAsCancelled()
        {
            SqlPythiaScript script = new SqlPythiaScript();
            List<ScriptInfoMessage> messages = new List<ScriptInfoMessage>();
            script.InfoMessage += (s, e) => messages.Add(e.InfoMessage);
            using (DbConnection connection = OpenSqlite())
            {
                ScriptExecutionContext context = new ScriptExecutionContext(connection, null, new DataSet());
                // Counting to ten million keeps the single statement busy well past the
                // 300-millisecond delay.
                script.Parse(context, "WITH RECURSIVE c(x) AS (SELECT 1 UNION ALL SELECT x + 1 FROM c WHERE x < 10000000) SELECT count(*) FROM c\n");
                // Cancel is called from a thread-pool task while Execute blocks this thread.
                System.Threading.Tasks.Task.Delay(300).ContinueWith(t => script.Cancel());
                script.Execute(context);
            }
            Assert.Equal(SqlPythiaScript.ScriptResult.Cancelled, script.Result);
            Assert.Equal(SqlPythiaScriptCommand.CommandState.Cancelled, script.Commands[0].State);
            // A cancelled run raises no info message, unlike a failing statement or EXIT.
            Assert.Empty(messages);
        }

        [Fact]
        public void ComparisonFormatConditionReadsBackAsWritten()
        {
            // Between takes two operands, and both are kept as text.
            FormatCondition condition = new FormatCondition("Big", new FormatFilter("Amount", Pythia.ConditionOperator.Between, "1", "10"));
            condition.Properties.Add(new Property("BackColor", "Red"));
            string text = condition.ToString();

            FormatConditionScript.ParseTree tree = new FormatConditionScript.Parser(new FormatConditionScript.Scanner()).Parse(text);
            Assert.Empty(tree.Errors);
            FormatCondition parsed = (FormatCondition)tree.Eval();
            // The filter is written back with its operands in double quotes, and the full text
            // reads back unchanged.
            Assert.Equal("Amount between \"1\" and \"10\"", parsed.Filter.Value);
            Assert.Equal(text, parsed.ToString());
        }
    }
}
