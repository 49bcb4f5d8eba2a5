/*
 * Drives the dialog classes end to end by opening real windows and answering them from a timer. A
 * test arms OnShown with an action before it makes the blocking call that shows a dialog. The
 * timer then fires inside that dialog's message loop, finds the open form, and uses Click to press
 * a button by its caption. Tests that build a form without showing it modally call Show and
 * Application.DoEvents and then inspect its controls. Static state that a test changes, such as
 * the UpdateSyntax handler, is restored in a finally block so other tests are not affected.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using Alsing.SourceCode;
using System.Windows.Forms;
using DordaTro.Dialogs;
using DordaTro.Dialogs.DockControls;
using DordaTro.Dialogs.InfoBoxDialogs;
using Xunit;
using static DordaTro.Tests.TestDocuments;

namespace DordaTro.Tests
{
    /// <summary>Part 004: dialogs (run under xvfb-run, they open windows).</summary>
    public class DialogsTests
    {
        /// <summary>Runs action on the first tick of a timer while a modal dialog is up.</summary>
        private static void OnShown(Action<Form> action)
        {
            // This is the Windows Forms timer, so Tick runs on the UI thread and only while a
            // message loop is pumping. The modal loop of the dialog opened after OnShown returns
            // is what makes it fire, about every 300 ms.
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                // The active form is preferred; if no form has focus, the most recently opened
                // form is used.
                Form form = Form.ActiveForm ?? (Application.OpenForms.Count > 0 ? Application.OpenForms[Application.OpenForms.Count - 1] : null);
                // The handler keeps polling until a form is open and visible, so the action never
                // runs against a dialog that is still being built.
                if (form == null || !form.Visible)
                    return;
                // The timer is stopped and disposed before the action runs, so the action runs
                // once even if it shows another dialog that pumps messages.
                timer.Stop();
                timer.Dispose();
                action(form);
            };
            timer.Start();
        }

        /// <summary>
        /// Searches the control tree depth-first for a Button whose Text matches exactly, including
        /// any '&amp;' mnemonic, as in "&amp;No", and presses it with PerformClick.
        /// </summary>
        private static void Click(Control parent, string text)
        {
            foreach (Control c in parent.Controls)
            {
                // Only the first match in a container's own list is clicked there; otherwise the
                // search goes down into that child.
                if (c is Button && c.Text == text)
                {
                    ((Button)c).PerformClick();
                    return;
                }
                Click(c, text);
            }
        }

        [Fact]
        public void InfoBoxReturnsTheButtonPressed()
        {
            // "Yes to all" is the first of the custom captions passed below, so the dialog returns
            // FirstCustomResult for it rather than a DialogResult value.
            OnShown(form => Click(form, "Yes to all"));
            int result = InfoBox.Show(null, "Test", "Replace?", InfoBox.MakeRtf("File exists."), InfoBoxIcon.Warning,
                InfoBoxButtons.YesNo, new[] { "Yes to all", "No to all" }, 6, 7);
            Assert.Equal(InfoBoxDialog.FirstCustomResult, result);

            // The standard Yes and No buttons return their DialogResult cast to int, so pressing
            // "&No" yields (int)DialogResult.No.
            OnShown(form => Click(form, "&No"));
            Assert.Equal((int)DialogResult.No, InfoBox.Show(null, "Test", "Delete?", "Sure?", InfoBoxIcon.Question, InfoBoxButtons.YesNo));
        }

        [Fact]
        public void ConnectionEditorBuildsAndTestsAnSqliteConnection()
        {
            // The file sits in the temp folder and its path is put into the connection string that
            // the editor starts with.
            string db = Path.Combine(Path.GetTempPath(), "dialogs_test.db");
            string connectionString = null, provider = null;
            using (ConnectionEditor editor = new ConnectionEditor("Mono.Data.Sqlite", "Data Source=" + db))
            {
                // The two properties are read inside the handler while the dialog is still open,
                // before Select closes it and the using block disposes the editor.
                OnShown(form =>
                {
                    provider = editor.SelectedFactoryInvariantName;
                    connectionString = editor.SelectedConnectionString;
                    // OK opens and closes the connection before the dialog closes.
                    Click(form, "&Select");
                });
                Assert.Equal(DialogResult.OK, editor.ShowDialog());
            }
            Assert.Equal("Mono.Data.Sqlite", provider);
            // The check is case-insensitive because the editor may rebuild the string and change
            // the case of the path.
            Assert.Contains(db, connectionString, StringComparison.OrdinalIgnoreCase);
        }

        [Fact]
        public void PathTreeMakesAndDropsGroupsOfPaths()
        {
            using (PathTree tree = new PathTree())
            {
                // The path is split on backslashes: the last segment becomes the node's Name and
                // the segments before it become nested group nodes.
                ObjectPathNode node = tree.AddObject("script", "Reports\\2024\\Sales");
                Assert.Equal("Sales", node.Name);
                // With false as the second argument GetGroupNode only looks a group up, so the
                // Null checks below show that those groups really are gone.
                Assert.Same(tree.GetGroupNode("Reports\\2024", false), node.Owner);
                Assert.Equal("script", tree.FindObject("Reports\\2024\\Sales"));

                // Moving the object takes it out of its old groups, and groups left empty are
                // removed; the Reports branch disappears and an Archive group is made.
                tree.UpdateObjectPath("script", "Archive\\Sales");
                Assert.Null(tree.GetGroupNode("Reports", false));
                Assert.NotNull(tree.GetGroupNode("Archive", false));

                // The cast to object chooses the overload that removes by the stored object, not
                // by path.
                tree.RemoveObject((object)"script");
                Assert.Empty(tree.ListObjects<string>());
                Assert.Null(tree.GetGroupNode("Archive", false));
            }
        }

        [Fact]
        public void SyntaxDefinitionsLoadTheirStylesAndOnlyAnUpdateRestylesThem()
        {
            // Every syntax file except None must load a definition with a non-empty Name when
            // false is passed as the second argument.
            foreach (SyntaxHighlighters.SyntaxFile file in Enum.GetValues(typeof(SyntaxHighlighters.SyntaxFile)))
                if (file != SyntaxHighlighters.SyntaxFile.None)
                    Assert.False(string.IsNullOrEmpty(SyntaxHighlighters.GetSyntaxDefinition(file, false).Name));
            Assert.Null(SyntaxHighlighters.GetSyntaxDefinition(SyntaxHighlighters.SyntaxFile.None));

            // The handler turns the Keyword style red, so the test can tell whether UpdateSyntax
            // was raised for a definition.
            EventHandler<SyntaxHighlighters.UpdateSyntaxEventArgs> restyle = (s, e) => e.SyntaxDefinition.Styles.Find(x => x.Name == "Keyword").ForeColor = Color.Red;
            SyntaxHighlighters.UpdateSyntax += restyle;
            try
            {
                TextStyle keyword = SyntaxHighlighters.GetSyntaxDefinition(SyntaxHighlighters.SyntaxFile.Plsql, false).Styles.Find(x => x.Name == "Keyword");
                Assert.True(keyword.Bold);
                // ToArgb compares only the colour values; a colour read from a definition need not
                // equal the named Color.Blue under Color's own equality, which also compares
                // names.
                Assert.Equal(Color.Blue.ToArgb(), keyword.ForeColor.ToArgb());
                // Without the false argument the update event runs and the handler's colour is
                // returned; it is compared directly because the handler assigned Color.Red itself.
                Assert.Equal(Color.Red, SyntaxHighlighters.GetSyntaxDefinition(SyntaxHighlighters.SyntaxFile.Plsql).Styles.Find(x => x.Name == "Keyword").ForeColor);
            }
            finally
            {
                // UpdateSyntax is static, so the handler must be removed or it would restyle
                // definitions in every later test.
                SyntaxHighlighters.UpdateSyntax -= restyle;
            }
        }

        [Fact]
        public void DoubleConnectionEditorGivesBothStringsWithTheApplicationName()
        {
            // The first builder is a SqlConnectionStringBuilder, which knows the Application Name
            // key; the second is a plain DbConnectionStringBuilder holding only Data Source.
            using (DoubleConnectionEditor editor = new DoubleConnectionEditor(SqlClientFactory.Instance,
                new SqlConnectionStringBuilder("Data Source=one"), new System.Data.Common.DbConnectionStringBuilder { ConnectionString = "Data Source=two" }))
            {
                editor.ApplicationName = "Pythia";
                // Setting ApplicationName is enough for the first string to carry the name; no
                // dialog is shown in this test.
                Assert.Contains("Application Name=Pythia", editor.SelectedConnectionString1);
                // A builder without that key is left as it was.
                Assert.DoesNotContain("Application", editor.SelectedConnectionString2);
            }
        }

        /// <summary>
        /// A minimal editing context: it reports no container or property descriptor, returns null
        /// from GetService for every type and accepts every change.
        /// </summary>
        private class EditorContext : ITypeDescriptorContext, IServiceProvider
        {
            public IContainer Container { get { return null; } }
            public object Instance { get { return this; } }
            public PropertyDescriptor PropertyDescriptor { get { return null; } }
            public object GetService(Type serviceType) { return null; }
            public void OnComponentChanged() { }
            public bool OnComponentChanging() { return true; }
        }

        [Fact]
        public void MemoTypeEditorReturnsTheEditedTextOnlyOnOk()
        {
            EditorContext context = new EditorContext();
            // The test writes the new value into the dialog's Text and expects it back after OK,
            // so the editor reads its result through that property.
            OnShown(form => { form.Text = "new text"; Click(form, "&OK"); });
            Assert.Equal("new text", new MemoTypeEditor().EditValue(context, context, "old"));
            OnShown(form => { form.Text = "new text"; Click(form, "&Cancel"); });
            // After Cancel the editor must hand back the value it was given unchanged.
            Assert.Equal("old", new MemoTypeEditor().EditValue(context, context, "old"));
        }

        [Fact]
        public void ExceptionHandlerShowsTheErrorMessage()
        {
            string shown = null;
            // The error dialog is an InfoBoxDialog, and its Caption must carry the exception's
            // message.
            OnShown(form => { shown = ((InfoBoxDialog)form).Caption; Click(form, "&OK"); });
            ExceptionHandler.HandleException(new InvalidOperationException("Disk full"));
            Assert.Equal("Disk full", shown);
        }

        [Fact]
        public void BankRenamedToATakenNameGetsItsNameBackSoDeletingItSparesTheOtherBank()
        {
            InNewHome(() =>
            {
                // Both bank files go in the same folder, so creating the folder for Alpha's file
                // is enough for Beta's.
                Directory.CreateDirectory(Path.GetDirectoryName(DbExplorer.GetBankFile("Alpha")));
                foreach (string name in new[] { "Alpha", "Beta" })
                    new DordaTro.DataStorage.XmlStorage<DordaTro.Dialogs.Data.ServerItem>(DbExplorer.GetBankFile(name)).CreateStorageFile();
                using (BanksEditor editor = new BanksEditor())
                {
                    // The editor is shown modelessly, so its grid can be edited from the test
                    // without a blocking loop.
                    editor.Show();
                    DataGridView grid = Find<DataGridView>(editor);
                    // The Name column is found by its bound property; if none matches, column 0 is
                    // used.
                    int nameColumn = 0;
                    foreach (DataGridViewColumn column in grid.Columns)
                        if (column.DataPropertyName == "Name")
                            nameColumn = column.Index;
                    // Renaming to a taken name pops a modal message, so its OK button is armed
                    // before the edit that causes it.
                    OnShown(form => Click(form, "&OK"));
                    grid[nameColumn, 1].Value = "Alpha";
                    // Row 1 is Beta's row: the rename to Alpha is refused and the old name is put
                    // back in the cell.
                    Assert.Equal("Beta", grid[nameColumn, 1].Value);

                    ((System.Collections.IList)grid.DataSource).RemoveAt(1);
                }
                // Removing row 1 from the bound list deleted only Beta's file; Alpha's file still
                // exists because the rename never took.
                Assert.True(File.Exists(DbExplorer.GetBankFile("Alpha")));
                Assert.False(File.Exists(DbExplorer.GetBankFile("Beta")));
            });
        }

        [Fact]
        public void SchemaViewerListsCollectionsAndLeavesAnOpenConnectionOpen()
        {
            using (System.Data.Common.DbConnection connection = System.Data.Common.DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateConnection())
            using (Form form = new Form())
            {
                // An in-memory SQLite database exists only while this connection stays open, which
                // is why the test opens it first.
                connection.ConnectionString = "Data Source=:memory:";
                connection.Open();
                SchemaViewer viewer = new SchemaViewer(connection, connection.Database) { Dock = DockStyle.Fill };
                form.Controls.Add(viewer);
                form.Show();
                // DoEvents lets the viewer finish loading on the message loop before the list box
                // is read.
                Application.DoEvents();
                Assert.NotEmpty(Find<DevExpress.XtraEditors.ListBoxControl>(viewer).Items);
                // The viewer got an open connection and must not close it.
                Assert.Equal(System.Data.ConnectionState.Open, connection.State);
            }
        }
    }
}
