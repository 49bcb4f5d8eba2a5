using DordaTro.Plugins.Base;

namespace DordaTro.SqlPythia.Actions
{
    /// <summary>Sets the priorities of the tasks of every file of a project.</summary>
    public class TaskPrioritiesForm : PrioritiesForm
    {
        public TaskPrioritiesForm(Project project)
            : base("Task priorities")
        {
            project.Initialize();
            foreach (ProjectFile file in project.Files)
                if (file.Template != null)
                    foreach (Task task in file.Template.Tasks)
                        AddRow(task, string.Format("{0}: {1}", file.Name, string.IsNullOrEmpty(task.TaskName) ? task.Name : task.TaskName), task.Priority);
        }

        protected override void SetPriority(object item, int priority)
        {
            ((Task)item).Priority = priority;
        }
    }
}
