using DordaTro.Common;

namespace DordaTro.Plugins.Base
{
    /// <summary>
    /// Configurations of a solution; every change is announced through
    /// Solution.SolutionConfigurationsChanged.
    /// </summary>
    public class SolutionConfigurationCollection : OwnedCollection<Solution, SolutionConfiguration>
    {
        internal SolutionConfigurationCollection(Solution solution)
            : base(solution)
        {
        }

        protected override void FireCollectionChanged(OwnedCollectionChangeType changeType, object oldItem, object newItem)
        {
            base.FireCollectionChanged(changeType, oldItem, newItem);
            // Reset also comes from the collection's finalizer, off the UI thread; the inserts
            // that follow a clear announce the new set.
            if (changeType != OwnedCollectionChangeType.Reset)
                Solution.OnSolutionConfigurationsChanged(Owner);
        }
    }
}
