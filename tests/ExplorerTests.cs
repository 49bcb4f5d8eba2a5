// Tests of part 013's compiler and snippet banks. They join tests/ (as tests/ExplorerTests.cs, with the
// 013 ProjectReference in tests/DordaTro.Tests.csproj) once DordaTro.SqlPythia compiles.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using DordaTro.DataStorage;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;
using DordaTro.Plugins.Grid;
using DordaTro.Plugins.Grid.Tasks;
using DordaTro.Plugins.SqlEditor;
using DordaTro.SqlPythia.Compiler;
using DordaTro.SqlPythia.Editors.Data;
using Xunit;

namespace DordaTro.Tests
{
    // The program's compiler and snippet banks (part 013). The compiler form needs a display (xvfb-run).
    public class ExplorerTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so each test gets its own folder, named with
        /// a fresh GUID.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "ExplorerTests-" + Guid.NewGuid().ToString("N"));

        public ExplorerTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // Deleted recursively, so the databases, CSV files and solution files a test wrote go
            // with it.
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Table1 is the name under which the compiler stores the script's first result table,
        /// which is what the grid task exports.
        /// </summary>
        static ExportGridToCsvTask CsvTask(string name, string file, int priority)
        {
            // OverwriteOutputFile lets a task write over a file that is already there; Priority
            // orders the tasks in a compile.
            return new ExportGridToCsvTask { TaskName = name, OutputFileName = file, OverwriteOutputFile = true, Priority = priority, TableName = "Table1" };
        }

        /// <summary>A solution on a new SQLite database whose table t holds two rows, with one
        /// project holding a script that selects them and a grid.</summary>
        Project SalesProject(out ProjectFile script, out ProjectFile grid)
        {
            string db = Path.Combine(dir, "sales.db");
            using (DbConnection connection = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateConnection())
            {
                connection.ConnectionString = "Data Source=" + db;
                connection.Open();
                DbCommand command = connection.CreateCommand();
                // Two rows go in, so the compile below should store ids 1 and 2 and export Bob.
                command.CommandText = "CREATE TABLE t (id INTEGER, name TEXT); INSERT INTO t VALUES (1, 'Ann'); INSERT INTO t VALUES (2, 'Bob');";
                command.ExecuteNonQuery();
            }
            var solution = new Solution { Name = "Sales" };
            // The first configuration of a new solution gets the SQLite provider and the new
            // database.
            solution.Configurations[0].ProviderInvariantName = "Mono.Data.Sqlite";
            solution.Configurations[0].ConnectionString = "Data Source=" + db;
            var project = new Project { Name = "Core" };
            solution.Projects.Add(project);
            // The solution is saved into dir before the project folder is created, and that folder
            // and the script path are then taken from the project.
            solution.SaveToFile(Path.Combine(dir, "Sales" + Solution.DefaultExtension));
            Directory.CreateDirectory(project.Directory);

            script = new ProjectFile { Name = "q.pythiasql" };
            script.AssignTemplate(new SqlScriptTemplate());
            // The default tasks give the script its build task, which the order test expects to
            // run first.
            script.Template.CreateDefaultTasks();
            project.AddFile(script);
            File.WriteAllText(script.GetFullPath(), "SELECT id, name FROM t");
            grid = new ProjectFile { Name = "g.pythiagrid" };
            grid.AssignTemplate(new GridTemplate());
            project.AddFile(grid);
            return project;
        }

        [Fact]
        public void CompileStoresTheScriptTablesAndRunsTheTasksInPriorityOrder()
        {
            ProjectFile script, grid;
            Project project = SalesProject(out script, out grid);
            // The tasks are added with the higher number first, so the run order cannot just
            // follow insertion order.
            grid.Template.Tasks.Add(CsvTask("late", Path.Combine(dir, "late.csv"), 20));
            grid.Template.Tasks.Add(CsvTask("early", Path.Combine(dir, "early.csv"), 10));

            var order = new List<string>();
            foreach (ProjectFile file in project.Files)
                foreach (Task task in file.Template.Tasks)
                {
                    // Each handler captures its own copy of the task, so it records the right
                    // name.
                    Task t = task;
                    t.StateChanged += (s, e) => { if (e.NewState == TaskState.Executing) order.Add(t.TaskName); };
                }

            using (var compiler = new CompilerForm(project))
                compiler.Run();

            // The script's build task runs first, and the grid's tasks follow by ascending
            // priority: 10 before 20.
            Assert.Equal(new[] { "Build script", "early", "late" }, order);
            DataSet stored = BaseFrame.ReadDataSet(BaseFrame.GetDataSetLocationForProject(project));
            // SQLite INTEGER values come back as Int64, so the expected ids are 1L and 2L.
            Assert.Equal(new object[] { 1L, 2L }, stored.Tables["Table1"].Rows.Cast<DataRow>().Select(r => r["id"]));
            Assert.Contains("Bob", File.ReadAllText(Path.Combine(dir, "early.csv")));
        }

        /// <summary>
        /// Flags for the private instance members of the main form and solution explorer, which the
        /// tests reach by reflection.
        /// </summary>
        const System.Reflection.BindingFlags Hidden = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;

        [Fact]
        public void CompileShowsTheNewRowsInTheProjectsOpenDocument()
        {
            ProjectFile script, grid;
            Project project = SalesProject(out script, out grid);
            // An empty grid file lets the document open with no rows before the compile.
            File.WriteAllText(grid.GetFullPath(), "");

            using (var main = new DordaTro.SqlPythia.MainForm())
            {
                // Solution.MainForm is static, so it is set for this test only and cleared in the
                // finally block.
                Solution.MainForm = main;
                try
                {
                    typeof(DordaTro.SqlPythia.MainForm).GetMethod("InitializeSolutionExplorer", Hidden).Invoke(main, null);
                    var document = (BaseFrame)typeof(DordaTro.SqlPythia.MainForm).GetMethod("OpenDocument", Hidden).Invoke(main, new object[] { grid.Template, grid.GetFullPath(), grid });
                    var shown = TestDocuments.Find<DevExpress.XtraGrid.GridControl>(document);
                    // The same GridControl instance is checked before and after the compile, so
                    // the two rows must reach the document that is already open.
                    Assert.Equal(0, shown.Rows.Count);

                    using (var compiler = new CompilerForm(project))
                        compiler.Run();

                    Assert.Equal(2, shown.Rows.Count);
                }
                finally
                {
                    Solution.MainForm = null;
                }
            }
        }

        [Fact]
        public void DeletedProjectIsNoLongerInTheSolutionFile()
        {
            var solution = new Solution { Name = "Two" };
            solution.Projects.Add(new Project { Name = "Kept" });
            solution.Projects.Add(new Project { Name = "Gone" });
            string file = Path.Combine(dir, "Two" + Solution.DefaultExtension);
            // The solution is saved with both projects so that only the delete can change what the
            // file holds.
            solution.SaveToFile(file);

            using (var main = new DordaTro.SqlPythia.MainForm())
            {
                try
                {
                    typeof(DordaTro.SqlPythia.MainForm).GetMethod("InitializeSolutionExplorer", Hidden).Invoke(main, null);
                    object explorer = typeof(DordaTro.SqlPythia.MainForm).GetField("solutionExplorer", Hidden).GetValue(main);
                    var loaded = new Solution();
                    loaded.LoadFromFile(file);
                    // The explorer is given a solution loaded freshly from the file, the way
                    // opening it from disk would.
                    explorer.GetType().GetMethod("OpenSolution").Invoke(explorer, new object[] { loaded });
                    Solution.Current = loaded;
                    var tree = (DordaTro.Dialogs.PathTree)explorer.GetType().GetField("treeSolution", Hidden).GetValue(explorer);
                    // The project named Gone is focused in the tree, because the delete handler
                    // works on the focused object.
                    tree.FocusedObject = Solution.Current.Projects.Cast<Project>().Single(p => p.Name == "Gone");
                    // The click handler is invoked directly with a null sender and null event
                    // arguments.
                    explorer.GetType().GetMethod("OnDeleteProjectClick", Hidden).Invoke(explorer, new object[] { null, null });
                }
                finally
                {
                    // Solution.Current is static and is cleared so later tests start without a
                    // current solution.
                    Solution.Current = null;
                }
            }

            var saved = new Solution();
            saved.LoadFromFile(file);
            // Loading the file again shows the delete was written back to disk, leaving only Kept.
            Assert.Equal(new[] { "Kept" }, saved.Projects.Cast<Project>().Select(p => p.Name));
        }

        [Fact]
        public void CompileOfAScriptThatFailsMarksItsTaskFailedWithTheError()
        {
            var solution = new Solution { Name = "Broken" };
            solution.Configurations[0].ProviderInvariantName = "Mono.Data.Sqlite";
            // The database has no tables, so the script's query can only fail.
            solution.Configurations[0].ConnectionString = "Data Source=" + Path.Combine(dir, "empty.db");
            var project = new Project { Name = "Core" };
            solution.Projects.Add(project);
            solution.SaveToFile(Path.Combine(dir, "Broken" + Solution.DefaultExtension));
            Directory.CreateDirectory(project.Directory);
            var script = new ProjectFile { Name = "q.pythiasql" };
            script.AssignTemplate(new SqlScriptTemplate());
            script.Template.CreateDefaultTasks();
            project.AddFile(script);
            File.WriteAllText(script.GetFullPath(), "SELECT * FROM missing_table");

            using (var compiler = new CompilerForm(project))
                compiler.Run();

            // The first task is the build task the default tasks create for the script.
            Task build = script.Template.Tasks[0];
            Assert.Equal(TaskState.Failed, build.State);
            // The build task keeps the script's messages, the failing command's error among them, as Info.
            Assert.Contains(build.Messages, m => m.Message.Contains("missing_table"));
        }

        [Fact]
        public void CompileRunsTheProjectOncePerSelectedRunnerRowWithItsValuesAsDefines()
        {
            var solution = new Solution { Name = "Regions" };
            var project = new Project { Name = "Core" };
            solution.Projects.Add(project);
            solution.SaveToFile(Path.Combine(dir, "Regions" + Solution.DefaultExtension));
            Directory.CreateDirectory(project.Directory);
            var grid = new ProjectFile { Name = "g.pythiagrid" };
            grid.AssignTemplate(new GridTemplate());
            grid.Template.Tasks.Add(new ExportGridToCsvTask { TaskName = "csv", OutputFileName = Path.Combine(dir, "$(REGION)-$(YEAR).csv"), OverwriteOutputFile = true });
            project.AddFile(grid);
            var runner = new DataTable();
            runner.Columns.Add("REGION");
            // The selection column decides which runner rows are compiled; only EU is ticked.
            runner.Columns.Add(Project.RunnerSelectedColumn, typeof(bool));
            runner.Rows.Add("EU", true);
            runner.Rows.Add("US", false);

            using (var compiler = new CompilerForm(project))
            {
                // Each selected runner row's column values become defines for one run of the
                // project, here REGION.
                compiler.RunnerDefines[project] = runner.DefaultView;
                // Defines applies to every run, so the output name is built from both the REGION
                // and YEAR placeholders.
                compiler.Defines["YEAR"] = "2024";
                compiler.Run();
            }

            Assert.True(File.Exists(Path.Combine(dir, "EU-2024.csv")));
            // The US row is not selected, so no file is written for it.
            Assert.False(File.Exists(Path.Combine(dir, "US-2024.csv")));
        }

        [Fact]
        public void SnippetsSavedToABankLoadBackEachUnderItsOwnKey()
        {
            string bank = Path.Combine(dir, "Work.bank");
            var storage = new XmlStorage<SnippetItem>(bank);
            storage.CreateStorageFile();
            storage.SaveObject(new SnippetItem("Joins\\Outer", "outer join", "sql", "SELECT * FROM a LEFT JOIN b ON a.id = b.id"));
            // A null description is allowed, and the name Top has no group part.
            storage.SaveObject(new SnippetItem("Top", null, "sql", "SELECT * FROM t LIMIT 10"));

            // A new storage object reads the file, so the results come from disk and not from the
            // first object.
            List<SnippetItem> loaded = new XmlStorage<SnippetItem>(bank).LoadObjects();

            // The names are sorted before comparing because the load order is not asserted; the
            // backslash in Joins\Outer stays part of the key.
            Assert.Equal(new[] { "Joins\\Outer", "Top" }, loaded.Select(s => s.Name).OrderBy(n => n));
            Assert.Equal("SELECT * FROM t LIMIT 10", loaded.Single(s => s.Name == "Top").Text);
            Assert.Equal("outer join", loaded.Single(s => s.Name == "Joins\\Outer").Description);
        }
    }
}
