using DordaTro.Common;

namespace DordaTro.Plugins.Base
{
    /// <summary>
    /// Files of a project.
    /// </summary>
    public class ProjectFileCollection : OwnedCollection<Project, ProjectFile>
    {
        internal ProjectFileCollection(Project project)
            : base(project)
        {
        }
    }
}
