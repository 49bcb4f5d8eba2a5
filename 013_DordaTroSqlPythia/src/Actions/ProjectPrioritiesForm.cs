using DordaTro.Plugins.Base;

namespace DordaTro.SqlPythia.Actions
{
    /// <summary>Sets the order in which the projects of a solution compile.</summary>
    public class ProjectPrioritiesForm : PrioritiesForm
    {
        public ProjectPrioritiesForm(Solution solution)
            : base("Project priorities")
        {
            foreach (Project project in solution.Projects)
                AddRow(project, project.Name, project.Priority);
        }

        protected override void SetPriority(object item, int priority)
        {
            ((Project)item).Priority = priority;
        }
    }
}
