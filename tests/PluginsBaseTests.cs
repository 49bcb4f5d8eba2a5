/*
 * Checks the persistence and task model of the base plugin layer. Solutions, projects, their
 * configurations and their defines are written to disk and read back, and a project is also stored
 * inside a container file. Further tests cover how solution and project defines merge, how export
 * task options survive the tasks editor and a project save, the task priority range, how a
 * template folds the states of its tasks, and the parameters editor saving on OK. Each
 * PluginsBaseTests instance gets its own temporary folder and registers PluginsBaseTestTemplate,
 * so saved project files that name that template load back as it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DordaTro.DataStorage;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;
using DordaTro.Plugins.Base.Tasks;
using Xunit;

namespace DordaTro.Tests
{
    /// <summary>An item template with no editor, registered so that project files can name it.</summary>
    public class PluginsBaseTestTemplate : ItemTemplate
    {
        /// <summary>
        /// The ID is fixed, so every instance of the template reports the same one.
        /// </summary>
        public override Guid ID { get { return new Guid("{0F0E5E4C-5B1A-4E43-9D0B-6E1F4E2A7C11}"); } }
        public override string Name { get { return "PluginsBaseTest"; } }
        public override string Description { get { return "Test item."; } }
        public override string Extension { get { return ".pbtest"; } }
        public override string FileDialogFilter { get { return "Test (*.pbtest)|*.pbtest"; } }
        public override string NewFileName { get { return "Test.pbtest"; } }
        public override BaseFrame CreateEditor() { return null; }
    }

    /// <summary>A settings group with one stored value.</summary>
    public class PluginsBaseTestParameters : ParametersObject
    {
        public override string Name { get { return "PluginsBaseTest"; } }
        /// <summary>
        /// XmlStorageProperty marks the value that the parameters test expects to find again after
        /// Load.
        /// </summary>
        [XmlStorageProperty] public string Greeting { get; set; }
    }

    public class PluginsBaseTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets a new folder name, since xUnit creates one instance per test.
        /// Dispose deletes the folder with everything saved inside it.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "PluginsBaseTests-" + Guid.NewGuid().ToString("N"));

        public PluginsBaseTests()
        {
            Directory.CreateDirectory(dir);
            // Registration lets a project file that names the template as PluginsBaseTest build a
            // PluginsBaseTestTemplate when it loads. It runs before every test.
            ItemTemplate.RegisterTemplateType(typeof(PluginsBaseTestTemplate));
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Adds the project to the solution without saving it. Its FullPath comes from the
        /// solution, so tests save the solution before they use that path.
        /// </summary>
        static Project AddProject(Solution solution, string name)
        {
            var project = new Project { Name = name };
            solution.Projects.Add(project);
            return project;
        }

        [Fact]
        public void SolutionWithProjectsConfigurationsAndDefinesRoundTrips()
        {
            var solution = new Solution { Name = "Sales" };
            // A new solution already has one configuration, named Default, as the loaded names
            // show.
            SolutionConfiguration debug = solution.Configurations[0];
            debug.ProviderInvariantName = "Mono.Data.Sqlite";
            debug.ConnectionString = "Data Source=sales.db";
            debug.CommandTimeout = 30;
            // The define's type is Integer, so after loading, GetValue returns a number rather
            // than the stored text.
            debug.Defines.Add(new SolutionDefine { Name = "YEAR", Value = "2024", Dynamic = true, ValueType = DefineValueType.Integer });
            var release = new SolutionConfiguration("Release");
            release.Defines.Add(new SolutionDefine { Name = "REGION", Value = "EU" });
            solution.Configurations.Add(release);
            // Release becomes active, so after loading, CurrentDefines come from Release.
            solution.ActiveConfiguration = release;

            Project core = AddProject(solution, "Reports/Core");
            Project alpha = AddProject(solution, "Alpha");
            string slnFile = Path.Combine(dir, "Sales" + Solution.DefaultExtension);
            // The solution is saved before the project settings below are set. Those settings can
            // therefore only come back from the project files saved next.
            solution.SaveToFile(slnFile);
            core.Configurations[0].RunnerCommand = "select id from runs";
            core.Configurations[0].Defines.Add(new ProjectDefine { Name = "MODE", Value = "full" });
            core.AddFile(new ProjectFile { Name = "a.sql" });
            core.AddFile(new ProjectFile { Name = Path.Combine("sub", "b.sql") });
            core.SaveToFile(core.FullPath);
            alpha.SaveToFile(alpha.FullPath);

            // The slash in Reports/Core becomes a dot in both the folder name and the file name.
            Assert.Equal(Path.Combine(dir, "Reports.Core", "Reports.Core" + Project.DefaultExtension), core.FullPath);
            Assert.True(File.Exists(core.FullPath));

            var loaded = new Solution();
            loaded.LoadFromFile(slnFile);

            Assert.Equal(solution.ID, loaded.ID);
            Assert.Equal("Sales", loaded.Name);
            // Projects come back sorted by name, Alpha before Reports/Core, not in the order they
            // were added.
            Assert.Equal(new[] { "Alpha", "Reports/Core" }, loaded.Projects.Select(p => p.Name));
            Assert.Equal("Release", loaded.ActiveConfigurationName);
            Assert.Equal(new[] { "Default", "Release" }, loaded.Configurations.Select(c => c.Name));
            SolutionConfiguration loadedDebug = loaded.Configurations[0];
            Assert.Equal("Mono.Data.Sqlite", loadedDebug.ProviderInvariantName);
            Assert.Equal("Data Source=sales.db", loadedDebug.ConnectionString);
            Assert.Equal(30, loadedDebug.CommandTimeout);
            SolutionDefine year = loadedDebug.Defines["YEAR"];
            // Loading sets each define's Owner to the configuration that holds it.
            Assert.Same(loadedDebug, year.Owner);
            Assert.Equal(2024, year.GetValue());
            Assert.True(year.Dynamic);
            Assert.Equal("EU", loaded.CurrentDefines["REGION"].Value);

            Project loadedCore = loaded.FindProjectByID(core.ID);
            // After Initialize, the loaded project's files and settings are available, and its
            // Solution points back to the loaded solution.
            loadedCore.Initialize();
            Assert.Same(loaded, loadedCore.Solution);
            Assert.Equal(new[] { "a.sql", Path.Combine("sub", "b.sql") }, loadedCore.Files.Select(f => f.Name));
            // Each file gets an ID of its own.
            Assert.Equal(2, loadedCore.Files.Select(f => f.ID).Distinct().Count());
            // Directories are derived from the file names: sub/b.sql gives the single directory
            // sub.
            Assert.Equal(new[] { "sub" }, loadedCore.Directories.Select(d => d.Name));
            Assert.Equal("select id from runs", loadedCore.RunnerCommand);
            Assert.Equal("full", loadedCore.CurrentDefines["MODE"].Value);
        }

        [Fact]
        public void ProjectInsideContainerRoundTrips()
        {
            var solution = new Solution();
            // The solution is saved first so the project has a folder to save into.
            solution.SaveToFile(Path.Combine(dir, "C" + Solution.DefaultExtension));
            Project project = AddProject(solution, "Core");
            project.SaveToFile(project.FullPath);
            var item = new ProjectFile { Name = "view.pbtest" };
            project.AddFile(item);

            // A project whose ParentFile is a project item lives inside a container beside that
            // item. Here view.pbtest gives view.pythiacont in the project folder, which holds the
            // project as the Project.pythiaproj entry.
            var details = new Project { ParentFile = item };
            details.AddFile(new ProjectFile { Name = "inner.sql" });
            Assert.Equal("zip://" + Path.Combine(project.Directory, "view.pythiacont") + ">Project.pythiaproj", details.FullPath);
            details.SaveToFile(details.FullPath);
            // Saving again replaces the entry rather than adding a second one.
            details.SaveToFile(details.FullPath);

            var loaded = new Project { ParentFile = item };
            // Loading takes the container path, not the entry path, and finds the project entry
            // inside it.
            loaded.LoadFromFile(item.GetContainerPath());

            Assert.Equal(details.ID, loaded.ID);
            ProjectFile inner = Assert.Single(loaded.Files);
            // Paths of files in this project point into the same container, with the file name as
            // the entry name.
            Assert.Equal("zip://" + item.GetContainerPath() + ">inner.sql", inner.GetFullPath());
        }

        [Fact]
        public void ProjectDefinesOverrideSolutionDefinesOfTheActiveConfigurations()
        {
            var solution = new Solution();
            // These defines go into the configuration that is active now, the default one.
            solution.CurrentDefines.Add(new SolutionDefine { Name = "Region", Value = "EU" });
            solution.CurrentDefines.Add(new SolutionDefine { Name = "YEAR", Value = "2023" });
            var other = new SolutionConfiguration("Other");
            other.Defines.Add(new SolutionDefine { Name = "UNUSED", Value = "x" });
            solution.Configurations.Add(other);
            Project project = AddProject(solution, "P");
            // REGION differs from the solution's Region only in case, yet it replaces it. Names
            // match regardless of case, and the project's spelling is kept.
            project.CurrentDefines.Add(new ProjectDefine { Name = "REGION", Value = "US" });

            // Worked through: the solution gives Region=EU and YEAR=2023, and the project gives
            // REGION=US. The merge gives REGION=US and YEAR=2023, in that order.
            var merged = project.GetActiveDefines();

            Assert.Equal(new[] { "REGION=US", "YEAR=2023" }, merged.Select(d => d.Name + "=" + d.Value));

            // Switching the active configuration replaces the solution defines with Other's
            // UNUSED=x, while the project define still applies.
            solution.ActiveConfigurationName = "Other";
            Assert.Equal(new[] { "REGION=US", "UNUSED=x" }, project.GetActiveDefines().Select(d => d.Name + "=" + d.Value));
        }

        [Fact]
        public void ExportTaskOptionsAndPrioritySurviveProjectSaveAndTheEditorsCopy()
        {
            var solution = new Solution();
            solution.SaveToFile(Path.Combine(dir, "T" + Solution.DefaultExtension));
            Project project = AddProject(solution, "P");
            // TemplateName matches the registered template's Name, so the file's template is a
            // PluginsBaseTestTemplate both now and after loading.
            var file = new ProjectFile { TemplateName = "PluginsBaseTest", Name = "t.pbtest" };
            project.AddFile(file);
            // Priority 7 lies inside the accepted range of 1 to 100.
            var task = new ExportToCsvTask { TaskName = "csv", OutputFileName = "out.csv", OverwriteOutputFile = true, Separator = ";", Priority = 7 };
            file.Template.Tasks.Add(task);
            // Adding a task to a template's Tasks sets the task's Template to that template.
            Assert.Same(file.Template, task.Template);

            // TasksEditor edits clones and writes them back on OK.
            using (var editor = new TasksEditor(file))
            {
                editor.Show();
                // Setting DialogResult to OK before Close makes the editor write its copies back.
                // The assertions below then find a different task object that holds the same
                // options.
                editor.DialogResult = DialogResult.OK;
                editor.Close();
            }
            var copy = Assert.IsType<ExportToCsvTask>(Assert.Single(file.Template.Tasks));
            Assert.NotSame(task, copy);
            Assert.Equal(7, copy.Priority);
            Assert.Equal(";", copy.Separator);

            // The save and load must keep the task type and every option set above.
            project.SaveToFile(project.FullPath);
            var loaded = new Project();
            loaded.LoadFromFile(project.FullPath);

            ProjectFile loadedFile = Assert.Single(loaded.Files);
            Assert.IsType<PluginsBaseTestTemplate>(loadedFile.Template);
            var loadedTask = Assert.IsType<ExportToCsvTask>(Assert.Single(loadedFile.Template.Tasks));
            Assert.Equal("csv", loadedTask.TaskName);
            Assert.Equal("out.csv", loadedTask.OutputFileName);
            Assert.True(loadedTask.OverwriteOutputFile);
            Assert.Equal(";", loadedTask.Separator);
            Assert.Equal(7, loadedTask.Priority);
        }

        [Fact]
        public void TaskPriorityOutsideOneToHundredIsRefused()
        {
            var task = new Task();
            // A new task starts at priority 50. The accepted range is 1 to 100 inclusive, and
            // values outside it throw ArgumentException.
            Assert.Equal(50, task.Priority);
            Assert.Throws<ArgumentException>(() => task.Priority = 0);
            Assert.Throws<ArgumentException>(() => task.Priority = 101);
            task.Priority = 100;
            Assert.Equal(100, task.Priority);
        }

        [Fact]
        public void TemplateStateFoldsTheStatesOfItsTasks()
        {
            var template = new PluginsBaseTestTemplate();
            var first = new Task();
            var second = new Task();
            template.Tasks.Add(first);
            template.Tasks.Add(second);
            TaskStateChangedEventArgs last = null;
            template.StateChanged += (s, e) => last = e;

            // With one task finished and one still pending, the template stays Pending.
            first.State = TaskState.Finished;
            Assert.Equal(TaskState.Pending, template.State);
            // A single failed task makes the template Failed, and StateChanged reports the move
            // from Pending to Failed.
            second.State = TaskState.Failed;
            Assert.Equal(TaskState.Failed, template.State);
            Assert.Equal(TaskState.Pending, last.OldState);
            Assert.Equal(TaskState.Failed, last.NewState);
        }
    }

    /// <summary>The parameters editor writes Parameters.xml in the user's folder, so it runs with the
    /// other tests that move that folder (needs a display).</summary>
    [Collection("Program start")]
    public class ParametersEditorTests
    {
        [Fact]
        public void ParametersEditorSavesAChangedSettingOnOk()
        {
            // The settings folder follows XDG_CONFIG_HOME. Pointing it at a fresh folder keeps the
            // test away from real settings, and finally puts the old value back.
            string saved = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "pythia-params-" + Guid.NewGuid()));
            var settings = new PluginsBaseTestParameters { Greeting = "hi" };
            // The editor works on the objects held in CommonParameters. The group is added before
            // the editor opens and removed in finally, so later tests don't see it.
            ParametersObject.CommonParameters.Add(settings);
            try
            {
                using (var editor = new ParametersEditor())
                {
                    editor.Show();
                    // The value changes after the editor is shown, so the reloaded text shows that
                    // OK stores the object's current value.
                    settings.Greeting = "hello";
                    editor.DialogResult = DialogResult.OK;
                    editor.Close();
                }
                // A separate instance reads the stored file, so the value comes from disk, not
                // from the live object.
                var reloaded = new PluginsBaseTestParameters();
                reloaded.Load();
                Assert.Equal("hello", reloaded.Greeting);
            }
            finally
            {
                ParametersObject.CommonParameters.Remove(settings);
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", saved);
            }
        }
    }
}
