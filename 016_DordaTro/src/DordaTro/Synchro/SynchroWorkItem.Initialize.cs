/*
 * Puts a work item in its starting state by setting its status field straight to NotStarted.
 */
namespace DordaTro.Synchro
{
    public abstract partial class SynchroWorkItem
    {
        private static void InitializeWorkItem(SynchroWorkItem item)
        {
            item.status = SynchroWorkItemStatus.NotStarted;
        }
    }
}
