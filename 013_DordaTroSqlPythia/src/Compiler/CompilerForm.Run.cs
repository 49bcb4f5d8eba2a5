using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DordaTro.Common;
using DordaTro.Dialogs;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;

namespace DordaTro.SqlPythia.Compiler
{
    /// <summary>
    /// Compiles projects: each project's scripts run against its configuration's connection into
    /// one data set, which is stored as the project's data (.pythiadata); then the tasks of the
    /// other files run on that data. Tasks run by priority, the lowest value first; a project runs
    /// once per selected runner row, with the row's values as defines.
    /// </summary>
    public partial class CompilerForm
    {
        private readonly List<Project> projects;
        private readonly Dictionary<Project, List<ProjectFileNode>> fileNodes = new Dictionary<Project, List<ProjectFileNode>>();
        private readonly Dictionary<Project, DataSet> dataSets = new Dictionary<Project, DataSet>();
        private readonly TaskDefines defines = new TaskDefines();
        private readonly Dictionary<Project, DataView> runnerDefines = new Dictionary<Project, DataView>();
        private readonly StringBuilder output = new StringBuilder();
        private bool running;
        private bool cancelled;
        private int errorCount;
        private Task currentTask;

        private PathTree tree;
        private TextBox textOutput;
        private GridFrame gridFrame;
        private Label labelStatus;
        private Button btnStop;
        private Button btnClose;

        public CompilerForm(Project project) : this(new Project[] { project }, null) { }
        public CompilerForm(Solution solution) : this(solution.Projects, null) { }
        public CompilerForm(List<Project> projects) : this(projects, null) { }
        public CompilerForm(Project project, List<ProjectFile> files) : this(new Project[] { project }, files) { }

        private CompilerForm(IEnumerable<Project> list, List<ProjectFile> files)
        {
            InitializeComponent();
            // OrderBy is stable, so projects of equal priority keep the solution's order.
            projects = list.OrderBy(p => p.Priority).ToList();
            foreach (Project project in projects)
            {
                project.Initialize();
                ObjectPathNode projectNode = tree.AddObject(project, project.Name);
                List<ProjectFileNode> nodes = new List<ProjectFileNode>();
                foreach (ProjectFile file in files ?? project.Files.ToList())
                {
                    if (file.Template == null)
                        continue;
                    ProjectFileNode node = new ProjectFileNode(file);
                    projectNode.ChildNodes.Add(node);
                    nodes.Add(node);
                }
                fileNodes[project] = nodes;
            }
            Shown += delegate { Run(); };
        }

        /// <summary>Defines every task of the compilation gets.</summary>
        public TaskDefines Defines
        {
            get { return defines; }
        }

        /// <summary>The runner rows chosen for a project; each selected row compiles it once.</summary>
        public IDictionary<Project, DataView> RunnerDefines
        {
            get { return runnerDefines; }
        }

        /// <summary>Shows the messages of the focused file, or the whole output, and the focused project's tables.</summary>
        public void InvalidateSelection()
        {
            BasePathNode node = tree.FocusedPathNode;
            ProjectFileNode fileNode = node as ProjectFileNode;
            Project project = fileNode != null ? fileNode.File.Project : node is ProjectNode ? ((ProjectNode)node).Project : null;
            textOutput.Text = fileNode != null ? DescribeTasks(fileNode.File) : output.ToString();
            DataSet dataSet;
            gridFrame.DataSource = project != null && dataSets.TryGetValue(project, out dataSet) ? dataSet : null;
        }

        public void Run()
        {
            running = true;
            cancelled = false;
            errorCount = 0;
            output.Length = 0;
            UpdateButtons();
            foreach (Project project in projects)
            {
                DataView runner;
                if (!runnerDefines.TryGetValue(project, out runner) || runner == null)
                    RunProject(project, null);
                else
                    foreach (DataRowView row in runner)
                        if (!cancelled && Equals(row[Project.RunnerSelectedColumn], true))
                            RunProject(project, row);
                if (cancelled)
                    break;
            }
            running = false;
            labelStatus.Text = cancelled ? "Compilation cancelled." : string.Format("Compilation finished: {0} error(s).", errorCount);
            Log(labelStatus.Text);
            UpdateButtons();
        }

        private void RunProject(Project project, DataRowView runnerRow)
        {
            Log(string.Format("------ {0} ------", project.Name));
            DataSet dataSet = new DataSet();
            TaskExecutionContext context = new TaskExecutionContext(dataSet, null);
            foreach (KeyValuePair<string, string> define in defines)
                context.Defines[define.Key] = define.Value;
            // The project's configuration gives the defines the dialog did not set.
            foreach (Define define in project.GetActiveDefines())
                if (!string.IsNullOrEmpty(define.Name) && !context.Defines.ContainsKey(define.Name))
                    context.Defines[define.Name] = define.Value;
            if (runnerRow != null)
                foreach (DataColumn column in runnerRow.Row.Table.Columns)
                    if (column.ColumnName != Project.RunnerSelectedColumn)
                        context.Defines[column.ColumnName] = Convert.ToString(runnerRow[column.ColumnName]);

            // Scripts fill the data set first; it is stored before the other files' tasks read it.
            RunTasks(project, context, true);
            if (cancelled)
                return;
            dataSets[project] = dataSet;
            DataCache.MainCache.SetDataSet(project.ID, dataSet);
            // The project's open documents read the new data set.
            MainForm mainForm = Solution.MainForm as MainForm;
            if (mainForm != null)
                foreach (ProjectFile file in project.Files)
                    if (!file.Template.HasOwnDataSet)
                        mainForm.NotifyProjectFileChanged(file);
            try
            {
                BaseFrame.SaveDataSet(project, dataSet);
            }
            catch (Exception ex)
            {
                Log(ex.Message);
                errorCount++;
            }
            RunTasks(project, context, false);
        }

        private void RunTasks(Project project, TaskExecutionContext context, bool scripts)
        {
            List<ProjectFileNode> nodes = fileNodes[project].Where(n => n.File.Template.HasOwnDataSet == scripts).ToList();
            List<KeyValuePair<ProjectFileNode, Task>> tasks = new List<KeyValuePair<ProjectFileNode, Task>>();
            foreach (ProjectFileNode node in nodes)
            {
                try
                {
                    node.File.Template.BeginExecute(context);
                }
                catch (Exception ex)
                {
                    Log(string.Format("{0}: {1}", node.File.Name, ex.Message));
                    errorCount++;
                    continue;
                }
                foreach (Task task in node.File.Template.Tasks)
                    tasks.Add(new KeyValuePair<ProjectFileNode, Task>(node, task));
            }
            foreach (KeyValuePair<ProjectFileNode, Task> item in tasks.OrderBy(t => t.Value.Priority))
            {
                if (cancelled)
                    break;
                RunTask(item.Key, item.Value, context);
            }
            foreach (ProjectFileNode node in nodes)
                node.File.Template.EndExecute(context);
        }

        private void RunTask(ProjectFileNode node, Task task, TaskExecutionContext context)
        {
            currentTask = task;
            labelStatus.Text = string.Format("{0}: {1}", node.File.Name, TaskTitle(task));
            Application.DoEvents();
            try
            {
                task.PrepareToExecute(context);
                task.State = TaskState.Executing;
                task.Execute(context);
                if (task.State == TaskState.Executing)
                    task.State = TaskState.Finished;
            }
            catch (Exception ex)
            {
                task.Messages.Add(new TaskMessage(TaskMessage.MessageKind.Error) { Message = ex.Message });
                task.State = cancelled ? TaskState.Cancelled : TaskState.Failed;
            }
            currentTask = null;
            if (task.State == TaskState.Failed)
                errorCount++;
            Log(string.Format("{0}: {1}: {2}", node.File.Name, TaskTitle(task), task.State));
            foreach (TaskMessage message in task.Messages)
                Log(string.Format("    {0}: {1}", message.Kind, message.Message));
            tree.UpdateNodeImage(node, (int)node.File.Template.State);
            Application.DoEvents();
        }

        private static string TaskTitle(Task task)
        {
            return string.IsNullOrEmpty(task.TaskName) ? task.Name : task.TaskName;
        }

        private static string DescribeTasks(ProjectFile file)
        {
            StringBuilder text = new StringBuilder();
            foreach (Task task in file.Template.Tasks)
            {
                text.AppendFormat("{0}: {1}", TaskTitle(task), task.State).AppendLine();
                foreach (TaskMessage message in task.Messages)
                    text.AppendFormat("    {0}: {1}", message.Kind, message.Message).AppendLine();
            }
            return text.ToString();
        }

        private void Log(string line)
        {
            output.AppendLine(line);
            if (!(tree.FocusedPathNode is ProjectFileNode))
                textOutput.AppendText(line + Environment.NewLine);
        }

        private void UpdateButtons()
        {
            btnStop.Enabled = running;
            btnClose.Enabled = !running;
        }

        private void OnStopClick(object sender, EventArgs e)
        {
            cancelled = true;
            Task task = currentTask;
            if (task != null)
                task.Cancel();
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // A running compilation is stopped first; the dialog closes once it has ended.
            if (running)
            {
                OnStopClick(sender, e);
                e.Cancel = true;
            }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            tree = new PathTree { Dock = DockStyle.Fill, ObjectNodeType = typeof(ProjectNode) };
            tree.OptionsBehavior.Editable = false;
            tree.OptionsView.ShowColumns = false;
            tree.FocusedNodeChanged += delegate { InvalidateSelection(); };
            textOutput = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = System.Windows.Forms.ScrollBars.Both, WordWrap = false };
            gridFrame = new GridFrame { Dock = DockStyle.Fill };
            SplitContainer top = new SplitContainer { Dock = DockStyle.Fill };
            top.Panel1.Controls.Add(tree);
            top.Panel2.Controls.Add(textOutput);
            SplitContainer main = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            main.Panel1.Controls.Add(top);
            main.Panel2.Controls.Add(gridFrame);
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Size = new Size(710, 36) };
            labelStatus = new Label { Location = new Point(12, 11), AutoSize = true };
            btnStop = new Button { Text = "Stop", Location = new Point(542, 6), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            btnStop.Click += OnStopClick;
            btnClose = new Button { Text = "Close", DialogResult = DialogResult.Cancel, Location = new Point(623, 6), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            bottom.Controls.AddRange(new Control[] { labelStatus, btnStop, btnClose });
            ClientSize = new Size(710, 520);
            Controls.Add(main);
            Controls.Add(bottom);
            // The splitters are placed once the form has its size; before that they have none.
            Shown += delegate { top.SplitterDistance = 220; main.SplitterDistance = 300; };
            CancelButton = btnClose;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Compile";
            FormClosing += OnFormClosing;
            ResumeLayout(false);
        }

        internal partial class ProjectFileNode
        {
            private int _ImageIndex;
            private readonly MethodInvoker _InvalidateNodeDelegate;

            public ProjectFileNode(ProjectFile file)
            {
                Object = file;
                Name = Path = file.Name;
                _ImageIndex = (int)file.Template.State;
                _InvalidateNodeDelegate = new MethodInvoker(InvalidateNode);
                file.Template.StateChanged += new EventHandler<TaskStateChangedEventArgs>(Template_StateChanged);
            }
        }
    }
}
