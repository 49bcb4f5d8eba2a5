using System.Windows.Forms;
using DordaTro.Plugins.Base;

namespace DordaTro.SqlPythia.Editors.Shared.Solutions
{
    /// <summary>
    /// Project properties: name, description, configurations with their connections, defines and
    /// runner command.
    /// </summary>
    public class SolutionProjectEditor : ConfigurationsEditor
    {
        private readonly Project project;

        public SolutionProjectEditor(Project project)
            : this(project, null)
        {
        }

        /// <summary>path is the solution folder the project goes to; it prefixes the name.</summary>
        private SolutionProjectEditor(Project project, string path)
            : base(project.Configurations, typeof(ProjectConfiguration), typeof(ProjectDefine))
        {
            this.project = project;
            Text = "Project properties";
            SetValues(path + project.Name, project.Description, project.ActiveConfiguration);
        }

        public static bool EditSolutionProject(IWin32Window owner, Project project)
        {
            return EditSolutionProject(owner, project, null);
        }

        public static bool EditSolutionProject(IWin32Window owner, Project project, string path)
        {
            using (SolutionProjectEditor editor = new SolutionProjectEditor(project, path))
                return editor.ShowDialog(owner) == DialogResult.OK;
        }

        protected override void ApplyValues(string name, string description)
        {
            project.Name = name;
            project.Description = description;
            if (project.ActiveConfiguration == null && project.Configurations.Count > 0)
                project.ActiveConfigurationPosition = 0;
        }
    }
}
