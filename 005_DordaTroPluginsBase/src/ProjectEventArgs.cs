using System;

namespace DordaTro.Plugins.Base
{
    /// <summary>
    /// Carries the project that a project-related event refers to.
    /// </summary>
    public class ProjectEventArgs : EventArgs
    {
        private Project _Project;

        public ProjectEventArgs(Project project)
        {
            _Project = project;
        }

        public Project Project
        {
            get { return _Project; }
        }
    }
}
