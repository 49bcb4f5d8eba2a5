/*
 * Tests of the SQL editor window, EditorHost, each against its own in-memory SQLite database.
 * NewEditor builds the editor the way the program does, and RunAndWait pumps the message loop
 * until both the script run and the save worker have finished. Private handlers, fields and
 * parsing helpers are reached by reflection, so a rename of those members breaks the tests.
 * Covered are running, F5, error lines, unlocking after a failed run, stopping, saving and
 * loading, completion parsing and the schema viewer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DordaTro.Plugins.SqlEditor;
using DordaTro.Plugins.SqlEditor.Forms;
using Xunit;

namespace DordaTro.Tests
{
    // SQL editor (part 012): a script edited and run from EditorHost against SQLite, its
    // completion rules and its save/load. Windows need a display (xvfb-run).
    public class SqlEditorTests
    {
        /// <summary>
        /// The SQLite provider is looked up by name. A :memory: database belongs to its connection
        /// alone and is gone when that connection closes, so each test starts from an empty
        /// database.
        /// </summary>
        private static DbConnection OpenSqlite()
        {
            DbConnection connection = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateConnection();
            connection.ConnectionString = "Data Source=:memory:";
            connection.Open();
            return connection;
        }

        private static object Call(string name, params object[] args)
        {
            // Finds only non-public static methods of EditorHost.
            MethodInfo method = typeof(EditorHost).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static);
            return method.Invoke(null, args);
        }

        private static T Field<T>(object owner, string name)
        {
            // Finds only non-public instance fields of the owner's runtime type.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static EditorHost NewEditor(DbConnection connection, params string[] lines)
        {
            // As the program does at start; the editor keeps the thread's synchronization
            // context, which a control installs.
            DordaTro.Plugins.Base.Solution.ProgramName = "SQL Pythia";
            // The control is disposed at once; it is created only for what creating it leaves
            // behind on this thread.
            using (new Control()) { }
            EditorHost editor = (EditorHost)SqlScriptTemplate.DefaultTemplate.CreateEditor();
            editor.Connection = connection;
            editor.Lines = lines;
            // The connection may be null for tests that only save and load.
            return editor;
        }

        private static void RunAndWait(EditorHost editor, EditorHost.ScriptRunMode mode, bool start = true)
        {
            // start is false when the run was already started some other way, by the F5 key or
            // before a stop.
            if (start)
                editor.RunScript(mode);
            // The editor's completion events reach this thread through its message queue, so the
            // loop has to call DoEvents for them to run. After 60 seconds the loop stops, and the
            // assert fails instead of the test hanging.
            DateTime limit = DateTime.Now.AddSeconds(60);
            while ((editor.IsRunning || Field<System.ComponentModel.BackgroundWorker>(editor, "saveWorker").IsBusy) && DateTime.Now < limit)
                Application.DoEvents();
            Assert.False(editor.IsRunning);
        }

        [Fact]
        public void ScriptRunFromEditorFillsResultTableAndOutput()
        {
            using (DbConnection connection = OpenSqlite())
            using (EditorHost editor = NewEditor(connection,
                "create table Orders(id int, name text)", "GO",
                "insert into Orders values (1, 'first')", "GO",
                "select id, name from Orders"))
            {
                // The three GO-separated batches are run in order.
                RunAndWait(editor, EditorHost.ScriptRunMode.Unit);

                // The create and insert batches give no rows, so the select's result is the only
                // table that has any.
                DataTable table = editor.DataSet.Tables.Cast<DataTable>().Single(t => t.Rows.Count > 0);
                Assert.Equal("first", table.Rows[0]["name"]);
                Assert.Equal(0, Field<ParseErrorsDock>(editor, "ctrlParseErrors").ErrorCount);
                ListView commands = Field<ListView>(Field<CommandOutputDock>(editor, "ctrlCommandOutput"), "commands");
                // One output entry for each of the three batches.
                Assert.Equal(3, commands.Items.Count);
            }
        }

        [Fact]
        public void F5InTheEditorOfTheMainWindowRunsTheScript()
        {
            using (var main = new DordaTro.SqlPythia.MainForm())
            using (DbConnection connection = OpenSqlite())
            using (EditorHost editor = NewEditor(connection, "create table Pressed(id int)"))
            {
                editor.MdiParent = main;
                editor.Show();
                Control text = Field<Control>(editor, "editor");
                // 0x100 is WM_KEYDOWN. PreProcessMessage sends the key through the shortcut
                // handling that the message loop would apply.
                Message keyDown = Message.Create(text.Handle, 0x100, (IntPtr)Keys.F5, IntPtr.Zero);
                text.PreProcessMessage(ref keyDown);
                RunAndWait(editor, EditorHost.ScriptRunMode.Unit, false);

                DbCommand command = connection.CreateCommand();
                command.CommandText = "select count(*) from sqlite_master where name = 'Pressed'";
                // SQLite returns count(*) as a 64-bit integer, and a boxed int would not equal it,
                // hence 1L.
                Assert.Equal(1L, command.ExecuteScalar());
            }
        }

        [Fact]
        public void FailingStatementLandsInErrorsPanelOnItsEditorLine()
        {
            using (DbConnection connection = OpenSqlite())
            using (EditorHost editor = NewEditor(connection, "select 1", "GO", "", "select * from NoSuchTable"))
            {
                // The first batch succeeds, so the failing select is the only error.
                RunAndWait(editor, EditorHost.ScriptRunMode.Unit);

                ListView errors = Field<ListView>(Field<ParseErrorsDock>(editor, "ctrlParseErrors"), "list");
                Assert.Equal(1, errors.Items.Count);
                // Lines are shown counting from one: the failing statement is the fourth line.
                Assert.Equal("4", errors.Items[0].Text);
            }
        }

        [Fact]
        public void RunThatFailsToReachItsConnectionUnlocksTheEditor()
        {
            using (DbConnection connection = OpenSqlite())
            using (EditorHost editor = NewEditor(connection, "select 1"))
            {
                // A normal run first, so the editor is in its state after a run before the failure
                // is faked.
                RunAndWait(editor, EditorHost.ScriptRunMode.Unit);
                var text = Field<DordaTro.Dialogs.EditorControl>(editor, "editor");
                text.ReadOnly = true;
                // As the worker ends when opening the connection throws.
                var failed = new System.ComponentModel.RunWorkerCompletedEventArgs(null, new InvalidOperationException("Server is gone."), false);
                // The handler is called directly with a null sender.
                typeof(EditorHost).GetMethod("ScriptWorker_RunWorkerCompleted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { null, failed });
                Assert.False(text.ReadOnly);
                Assert.False(editor.IsRunning);
            }
        }

        [Fact]
        public void ScriptSavesAndReopensUnchangedInFileAndContainer()
        {
            // Non-ASCII text checks that the text's encoding survives each round trip.
            string[] lines = { "select 'crème brûlée' as dessert", "GO", "-- Größe" };
            using (EditorHost editor = NewEditor(null, lines))
            using (EditorHost reopened = NewEditor(null))
            {
                MemoryStream stream = new MemoryStream();
                editor.SaveToStream(stream);
                // The caller's stream stays open, as saving into a container needs.
                Assert.True(stream.CanRead);
                stream.Position = 0;
                reopened.LoadFromStream(stream);
                Assert.Equal(lines, reopened.Lines);

                string zip = Path.Combine(Path.GetTempPath(), "sqleditor-" + Guid.NewGuid() + ".pythiacont");
                try
                {
                    editor.SaveToZip(zip, "Script.pythiasql");
                    // The lines are cleared first, so the assert can only pass if the load from
                    // the zip filled them.
                    reopened.Lines = new[] { string.Empty };
                    reopened.LoadFromZip(zip, "Script.pythiasql");
                    Assert.Equal(lines, reopened.Lines);
                }
                finally
                {
                    // The temp zip is removed even when an assert fails.
                    File.Delete(zip);
                }
            }
        }

        [Fact]
        public void StopCancelsRunningScript()
        {
            // SQLite's provider does not interrupt a statement, so the stop shows between the
            // commands: the one running ends, the ones after it never start.
            const string slow = "with recursive c(x) as (select 1 union all select x + 1 from c where x < 3000000) select count(*) as n from c";
            using (DbConnection connection = OpenSqlite())
            using (EditorHost editor = NewEditor(connection, slow, "GO", slow, "GO", slow, "GO", "select 'last' as last"))
            {
                editor.RunScript(EditorHost.ScriptRunMode.Unit);
                DateTime started = DateTime.Now;
                // Half a second of pumping lets the worker start and get busy in the first slow
                // batch.
                while (DateTime.Now < started.AddSeconds(0.5))
                    Application.DoEvents();
                Assert.True(editor.IsRunning);

                // The stop handler is called as a button click would call it, with null arguments.
                typeof(EditorHost).GetMethod("StopScriptBarItemClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { null, null });
                RunAndWait(editor, EditorHost.ScriptRunMode.Unit, false);

                // The final select must never run, so no table has a "last" column.
                Assert.DoesNotContain(editor.DataSet.Tables.Cast<DataTable>(), t => t.Columns.Contains("last"));
            }
        }

        [Theory]
        [InlineData("select * from db.tbl", 19, new[] { "db", "tbl" })]
        [InlineData("select o.", 8, new[] { "o", "" })]
        [InlineData("select [my table].", 17, new[] { "[my table]", "" })]
        [InlineData("select x", 8, new string[0])]
        public void CompletionSplitsDottedNameLeftOfCaret(string line, int caretIndex, string[] expected)
        {
            var words = (List<string>)Call("TokenizeTableFromCreateTableStatement", line, caretIndex);
            Assert.Equal(expected, words);
        }

        [Fact]
        public void SchemaViewerOpensFromTheEditorInTheMainWindowsDockManager()
        {
            using (var main = new DordaTro.SqlPythia.MainForm())
            using (DbConnection connection = OpenSqlite())
            using (EditorHost editor = NewEditor(connection, "select 1"))
            {
                // The viewer opens in a new floating window, which is then the last of the open
                // forms.
                int before = Application.OpenForms.Count;
                typeof(EditorHost).GetMethod("SchemaViewerItem_ItemClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { null, null });

                Form floating = Application.OpenForms.Cast<Form>().Last();
                Assert.Equal(before + 1, Application.OpenForms.Count);
                // The viewer sits two control levels inside that window.
                Assert.IsType<DordaTro.Dialogs.DockControls.SchemaViewer>(floating.Controls.OfType<Control>().SelectMany(c => c.Controls.OfType<Control>()).Single());
                // Opening the viewer must leave the editor's connection open.
                Assert.Equal(ConnectionState.Open, connection.State);
                floating.Close();
            }
        }

        [Fact]
        public void FromAndJoinClausesGiveTablesByAlias()
        {
            // Three clauses, with mixed-case keywords and one table qualified by a schema.
            IList entries = (IList)Call("ParseEntries", "SELECT * FROM Orders o\r\nJOIN dbo.Customers c ON c.id = o.id\r\nleft join Items i on i.id = o.id");

            Assert.Equal(3, entries.Count);
            // Lookup is by alias and ignores case: "C" finds the table aliased c.
            object customers = Call("FindEntry", entries, "C");
            Assert.Equal("Customers", customers.GetType().GetProperty("TableName").GetValue(customers));
            Assert.Equal("dbo", customers.GetType().GetProperty("SchemaName").GetValue(customers));
            // A table name is not a key: only aliases are found.
            Assert.Null(Call("FindEntry", entries, "Customers"));
        }

        [Fact]
        public void CompletionListsTablesAndColumnsOfAliasedTable()
        {
            using (DbConnection connection = OpenSqlite())
            {
                DbCommand command = connection.CreateCommand();
                command.CommandText = "create table Orders(id int, name text)";
                command.ExecuteNonQuery();
                // The text gives the alias o for Orders, whose columns the database now holds.
                object entries = Call("ParseEntries", "select o. from Orders o");

                // The words are those the tokenizer gives for "select o." left of the caret.
                var items = (List<BasePopupItem>)Call("GetAutocompleteItemsForMetadata", connection, new List<string> { "o", "" }, entries);

                Assert.Contains(items, i => i is TablePopupItem && i.Caption == "Orders");
                // The columns are sorted, so only the set of names is checked, not their order.
                Assert.Equal(new[] { "id", "name" }, items.Where(i => i is ColumnPopupItem).Select(i => i.Caption).OrderBy(c => c));
            }
        }
    }
}
