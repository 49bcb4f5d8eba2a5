using DordaTro.Common;

namespace DordaTro.Plugins.Base
{
    /// <summary>
    /// Configurations of a project; every change is announced through
    /// Project.ProjectConfigurationsChanged.
    /// </summary>
    public class ProjectConfigurationCollection : OwnedCollection<Project, ProjectConfiguration>
    {
        internal ProjectConfigurationCollection(Project project)
            : base(project)
        {
        }

        protected override void FireCollectionChanged(OwnedCollectionChangeType changeType, object oldItem, object newItem)
        {
            base.FireCollectionChanged(changeType, oldItem, newItem);
            // Reset also comes from the collection's finalizer, off the UI thread; the inserts
            // that follow a clear announce the new set.
            if (changeType != OwnedCollectionChangeType.Reset)
                Project.FireProjectConfigurationsChanged(Owner);
        }
    }
}
