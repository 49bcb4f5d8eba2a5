/*
 * Exercises the connection layer on Mono: provider factories for SQLite, SqlClient and SQL Server
 * Compact, COM objects reached by ProgID, and WinForms parts reached by reflection on private
 * fields and methods. Scalar is the shared helper; it always adds one @v parameter, so each SQL
 * text may use @v or ignore it. Tests that touch stored settings run inside InNewHome. They reset
 * the static DbExplorer.InitialBank to Default in finally, so later tests start from the same
 * bank.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.IO;
using System.Windows.Forms;
using DordaTro.Common;
using Xunit;
using static DordaTro.Tests.TestDocuments;

namespace DordaTro.Tests
{
    public class ConnectionTests
    {
        /// <summary>
        /// A Guid in N form gives each test its own file name in the temp folder.
        /// </summary>
        static string TempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
        }

        static object Scalar(DbConnection connection, string sql, object value = null)
        {
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = "@v";
                parameter.Value = value ?? DBNull.Value;
                command.Parameters.Add(parameter);
                return command.ExecuteScalar();
            }
        }

        [Fact]
        public void SqliteConnectionThroughFactoryOpensAndRunsQuery()
        {
            string file = TempFile(".db");
            try
            {
                // GetConnectionFactory finds the provider even when its name is given in lower
                // case, and it reports the provider's own spelling.
                ConnectionFactory factory = ConnectionFactory.CreateConnectionFactory("Mono.Data.Sqlite");
                Assert.Equal("Mono.Data.Sqlite", ConnectionFactory.GetConnectionFactory("mono.data.sqlite").InvariantName);
                Connection connection = factory.CreateConnection();
                connection.ConnectionString = "Data Source=" + file;
                connection.Open();
                // DatabaseName is set only after Open; main is SQLite's name for the primary
                // database.
                connection.DatabaseName = "main";
                // SQLite computes 41 + 1 as an integer, and the provider returns it as Int64,
                // hence 42L.
                Assert.Equal(42L, Scalar(connection.DbConnection, "select @v + 1", 41));
                connection.Close();
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void EditedConnectionPropertiesReachTheConnection()
        {
            Connection connection = ConnectionFactory.CreateConnectionFactory("System.Data.SqlClient").CreateConnection();
            connection.ConnectionString = "Data Source=server1";
            // ApplicationName must appear under the Application Name keyword of the builder that
            // the connection exposes.
            connection.ApplicationName = "Pythia";
            var builder = (DbConnectionStringBuilder)connection.DbConnectionString;
            Assert.Equal("Pythia", builder["Application Name"]);
            // The edited builder goes back through UpdateConnectionString, and only then is the
            // DbConnection created, so the new Initial Catalog must reach it.
            builder["Initial Catalog"] = "db1";
            connection.UpdateConnectionString(builder);
            // No server is contacted: an unopened SqlConnection takes Database from its connection
            // string.
            connection.EnsureDbConnectionCreated();
            Assert.Equal("db1", connection.DbConnection.Database);
        }

        [Fact]
        public void SqlCeStandInCreatesDatabaseAndConnectsThroughItsFactory()
        {
            string file = TempFile(".sdf");
            string connectionString = "Data Source=" + file + ";Max Buffer Size=640;Password=";
            try
            {
                // The factory is built directly from the provider's factory instance, with a
                // display name, an invariant name and an empty last argument, rather than looked
                // up by name.
                Connection connection = new ConnectionFactory(SqlCeProviderFactory.Instance, "SQL CE", "System.Data.SqlServerCe", "").CreateConnection();
                connection.ConnectionString = connectionString;
                // Opening before the file exists must fail and must not create the file, so a
                // database only appears through SqlCeEngine.CreateDatabase.
                Assert.ThrowsAny<Exception>(() => connection.Open());
                Assert.False(File.Exists(file));

                new SqlCeEngine(connectionString).CreateDatabase();
                Assert.True(File.Exists(file));
                // A second CreateDatabase on the same file must throw IOException rather than
                // replace the file.
                Assert.Throws<IOException>(() => new SqlCeEngine(connectionString).CreateDatabase());

                // Connect then works against the created file: a row inserted through @v is read
                // back unchanged.
                connection.Connect();
                Scalar(connection.DbConnection, "create table t (v text)");
                Scalar(connection.DbConnection, "insert into t values (@v)", "x");
                Assert.Equal("x", Scalar(connection.DbConnection, "select v from t"));
                connection.Close();
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void AccessCommandsReachTheComStandInsThroughComWrapper()
        {
            // Under Mono there is no COM registry: ComWrapper falls back to the class named after
            // the ProgID in the assembly named after its first part.
            Type wrapper = typeof(DordaTro.SqlPythia.MainForm).Assembly.GetType("DordaTro.SqlPythia.ComWrapper");
            string source = TempFile(".mdb"), compacted = TempFile(".mdb");
            try
            {
                // ComWrapper is found by name in the MainForm assembly, so it is created and
                // called by reflection. Its constructor takes a ProgID, and CallMethod takes a
                // method name and an argument array.
                object catalog = Activator.CreateInstance(wrapper, new object[] { "ADOX.Catalog" });
                // ADOX Catalog.Create makes a new Access database from the connection string; the
                // test checks only that the file appears.
                wrapper.GetMethod("CallMethod").Invoke(catalog, new object[] { "Create", new object[] { "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + source } });
                Assert.True(File.Exists(source));

                object engine = Activator.CreateInstance(wrapper, new object[] { "JRO.JetEngine" });
                // JetEngine.CompactDatabase takes a source and a destination connection string and
                // writes the compacted copy to the second file.
                wrapper.GetMethod("CallMethod").Invoke(engine, new object[] { "CompactDatabase", new object[] { "Data Source=" + source, "Data Source=" + compacted } });
                Assert.True(File.Exists(compacted));
            }
            finally { File.Delete(source); File.Delete(compacted); }
        }

        [Fact]
        public void DatabaseExplorerShowsTablesAndColumnsOfAStoredServer()
        {
            string file = TempFile(".db");
            InNewHome(() =>
            {
                try
                {
                    // The SQLite file is created through a plain provider connection, outside the
                    // program's Connection class, and given one table with two columns.
                    using (DbConnection connection = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateConnection())
                    {
                        connection.ConnectionString = "Data Source=" + file;
                        connection.Open();
                        Scalar(connection, "create table customers (id int, name text)");
                    }
                    // The server item goes into the bank file named Work. The folder is created
                    // before CreateStorageFile so the file has somewhere to go.
                    var storage = new DordaTro.DataStorage.XmlStorage<DordaTro.Dialogs.Data.ServerItem>(DordaTro.Dialogs.DockControls.DbExplorer.GetBankFile("Work"));
                    Utils.ForceDirectories(Path.GetDirectoryName(DordaTro.Dialogs.DockControls.DbExplorer.GetBankFile("Work")));
                    storage.CreateStorageFile();
                    storage.SaveObject(new DordaTro.Dialogs.Data.ServerItem { Name = "Local", Factory = "Mono.Data.Sqlite", ConnectionString = "Data Source=" + file });

                    // InitialBank is set before the explorer is created, so the new control opens
                    // the Work bank.
                    DordaTro.Dialogs.DockControls.DbExplorer.InitialBank = "Work";
                    using (Form form = new Form())
                    {
                        var explorer = new DordaTro.Dialogs.DockControls.DbExplorer { Dock = DockStyle.Fill };
                        form.Controls.Add(explorer);
                        // The form is shown so the controls get handles. The private tree field is
                        // then read by reflection, and each level is expanded before its children
                        // are read. The result must be server Local, then database main, then
                        // table customers with its columns id and name in order.
                        form.Show();
                        TreeView tree = (TreeView)typeof(DordaTro.Dialogs.DockControls.DbExplorer).GetField("tree", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(explorer);
                        TreeNode server = tree.Nodes[0];
                        server.Expand();
                        server.Nodes[0].Expand();
                        TreeNode table = server.Nodes[0].Nodes[0];
                        table.Expand();
                        Assert.Equal("Local/main/customers", server.Text + "/" + server.Nodes[0].Text + "/" + table.Text);
                        Assert.Equal(new[] { "id", "name" }, new[] { table.Nodes[0].Text, table.Nodes[1].Text });
                    }
                }
                finally
                {
                    DordaTro.Dialogs.DockControls.DbExplorer.InitialBank = "Default";
                    File.Delete(file);
                }
            });
        }

        [Fact]
        public void BankChosenInTheExplorerPanelIsSavedPastAConnectionEditorAndReadAtTheNextStart()
        {
            InNewHome(() =>
            {
                try
                {
                    System.Reflection.BindingFlags hidden = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                    // A bank chosen in the panel's combo box must survive SaveSettings and come
                    // back from InitializeDbExplorer. The ConnectionEditor made and disposed in
                    // between must not change what is saved.
                    using (var form = new DordaTro.SqlPythia.MainForm())
                    {
                        // InitializeDbExplorer runs first so the private dbExplorer panel and its
                        // cboBanks box exist before they are read.
                        typeof(DordaTro.SqlPythia.MainForm).GetMethod("InitializeDbExplorer", hidden).Invoke(form, null);
                        object panel = typeof(DordaTro.SqlPythia.MainForm).GetField("dbExplorer", hidden).GetValue(form);
                        var banks = (ToolStripComboBox)panel.GetType().GetField("cboBanks", hidden).GetValue(panel);
                        banks.Items.Add("Work");
                        banks.SelectedItem = "Work";
                        using (new DordaTro.Dialogs.ConnectionEditor()) { }
                        typeof(DordaTro.SqlPythia.MainForm).GetMethod("SaveSettings", hidden).Invoke(form, null);
                        // InitialBank is reset to Default before the second InitializeDbExplorer,
                        // so Work can only come back from the saved settings.
                        DordaTro.Dialogs.DockControls.DbExplorer.InitialBank = "Default";
                        typeof(DordaTro.SqlPythia.MainForm).GetMethod("InitializeDbExplorer", hidden).Invoke(form, null);
                    }
                    Assert.Equal("Work", DordaTro.Dialogs.DockControls.DbExplorer.InitialBank);
                }
                finally { DordaTro.Dialogs.DockControls.DbExplorer.InitialBank = "Default"; }
            });
        }

        [Fact]
        public void ProviderCommandsPropertyBrowserShowsTheConnectionPropertiesBelowTheText()
        {
            // A bare DbConnectionStringBuilder is the selected object. After the box is shown and
            // one DoEvents pass lets it lay out, the rich text box must end above the panel that
            // holds the PropertyGridEx. Both bounds go into the failure message.
            using (var box = new DordaTro.Dialogs.InfoBoxDialogs.PropertyBrowserInfoBox { SelectedObject = new DbConnectionStringBuilder() })
            {
                box.Show();
                Application.DoEvents();
                Control content = null, grid = null;
                foreach (Control c in box.Controls)
                {
                    if (c is RichTextBox) content = c;
                    else if (c.Controls.Count > 0 && c.Controls[0] is DordaTro.Dialogs.PropertyGridEx) grid = c;
                }
                Assert.True(content.Bottom <= grid.Top, content.Bounds + " covers " + grid.Bounds);
            }
        }

        /// <summary>
        /// Records the WParam of each 0x0113 message, which the test compares with the timer id 2,
        /// and records -1 for each message 1025, the number the test posts. Every message still
        /// goes on to base.WndProc.
        /// </summary>
        class TimerForm : Form
        {
            public readonly List<int> Messages = new List<int>();
            protected override void WndProc(ref Message m)
            {
                if (m.Msg == 0x0113) Messages.Add(m.WParam.ToInt32());
                if (m.Msg == 1025) Messages.Add(-1);
                base.WndProc(ref m);
            }
        }

        [Fact]
        public void TimerDeliversWmTimerUntilKilledAndPostedMessageArrives()
        {
            using (var form = new TimerForm())
            {
                form.Show();
                // The timer has id 2 and interval argument 20. The posted message checks that
                // PostMessage reaches the same window handle.
                WinAPI.SetTimer(form, 2U, 20U);
                WinAPI.PostMessage(form.Handle, 1025u, IntPtr.Zero, IntPtr.Zero);
                // The message loop is pumped until two ticks with id 2 have arrived, or until five
                // seconds have passed.
                DateTime until = DateTime.Now.AddSeconds(5);
                while (form.Messages.FindAll(m => m == 2).Count < 2 && DateTime.Now < until)
                    Application.DoEvents();
                WinAPI.KillTimer(form, 2U);
                // The count is taken right after KillTimer. A further 200 ms of pumping must add
                // no message at all, which shows the timer has stopped.
                int count = form.Messages.Count;
                until = DateTime.Now.AddMilliseconds(200);
                while (DateTime.Now < until)
                    Application.DoEvents();
                Assert.Contains(-1, form.Messages);
                Assert.True(form.Messages.FindAll(m => m == 2).Count >= 2);
                Assert.Equal(count, form.Messages.Count);
            }
        }

        [Fact]
        public void MimeTypeIsSniffedFromLeadingBytes()
        {
            // A known header gives image/x-png, bytes that match nothing give
            // application/octet-stream, and an empty array gives null.
            Assert.Equal("image/x-png", WinAPI.FindMimeFromData(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0 }));
            Assert.Equal("application/octet-stream", WinAPI.FindMimeFromData(new byte[] { 1, 2, 3 }));
            Assert.Null(WinAPI.FindMimeFromData(new byte[0]));
        }

        [Fact]
        public void CustomClassShowsOnlyBrowsableProperties()
        {
            // CustomClass reports the given class name to TypeDescriptor and carries its own
            // descriptors. Filtering with BrowsableAttribute.Yes must keep only Id, whose two
            // flags are true, with display name Ident and value 7. Hidden, whose flags are both
            // false, must be left out.
            var row = new CustomClass("System.Data.DataRow");
            row.Add(new CustomPropertyDescriptor("Id", true, true, "<Values>", "[t].[Id] int", "Ident", typeof(int), 7, null));
            row.Add(new CustomPropertyDescriptor("Hidden", false, false, "<Values>", "", "Hidden", typeof(string), "h", null));
            PropertyDescriptorCollection shown = TypeDescriptor.GetProperties(row, new Attribute[] { BrowsableAttribute.Yes });
            Assert.Equal(1, shown.Count);
            Assert.Equal("Ident", shown[0].DisplayName);
            Assert.Equal(7, shown[0].GetValue(row));
            Assert.Equal("System.Data.DataRow", TypeDescriptor.GetClassName(row));
        }
    }
}
