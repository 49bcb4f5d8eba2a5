/*
 * Runs the work items through a queue that is rebuilt on every Execute and ends on the first
 * failure or on cancellation. Each dequeued item is marked Executing and run. If it leaves that
 * status unchanged, it becomes Finished. Cancel sets a volatile flag that the loop checks before
 * each dequeue, and it cancels the items that are running. Status records how the run ended.
 */
using System;
using DordaTro.Common;
using Scheduling;

namespace DordaTro.Synchro
{
    /// <summary>
    /// Runs its work items one after another, lowest Priority value first. A failed item stops
    /// the run; a pending item that can continue goes back to the queue.
    /// </summary>
    public class SynchroManager
    {
        private readonly SynchroWorkItemCollection workItems;
        private readonly PriorityCollection<SynchroWorkItem> queue = new PriorityCollection<SynchroWorkItem>();
        private volatile bool cancelled;

        public SynchroManager()
        {
            workItems = new SynchroWorkItemCollection(this);
        }

        public SynchroWorkItemCollection WorkItems
        {
            get { return workItems; }
        }

        public SynchroManagerStatus Status { get; internal set; }

        public void Execute()
        {
            cancelled = false;
            Status = SynchroManagerStatus.Executing;
            // Clearing first makes a repeated Execute start again from the full item list.
            queue.Clear();
            foreach (SynchroWorkItem item in workItems)
                queue.Enqueue(item);
            queue.UpdateMinPriority();

            while (queue.Count > 0)
            {
                if (cancelled)
                {
                    Status = SynchroManagerStatus.Canceled;
                    return;
                }
                SynchroWorkItem item = queue.Dequeue();
                item.Status = SynchroWorkItemStatus.Executing;
                try
                {
                    item.Execute();
                }
                catch (Exception)
                {
                    item.Status = SynchroWorkItemStatus.Failed;
                }
                // A failure, thrown or set by the item itself, ends the run with Failed, and the
                // remaining items are never run.
                if (item.Status == SynchroWorkItemStatus.Executing)
                    item.Status = SynchroWorkItemStatus.Finished;
                if (item.Status == SynchroWorkItemStatus.Failed)
                {
                    Status = SynchroManagerStatus.Failed;
                    return;
                }
                // A Pending item whose CanContinue is false drops out of the run.
                if (item.Status == SynchroWorkItemStatus.Pending && item.CanContinue)
                {
                    queue.Enqueue(item);
                    queue.UpdateMinPriority();
                }
            }
            // Cancel may arrive after the last dequeue, so the flag is checked once more here.
            Status = cancelled ? SynchroManagerStatus.Canceled : SynchroManagerStatus.Finished;
        }

        public void Cancel()
        {
            cancelled = true;
            foreach (SynchroWorkItem item in workItems)
                if (item.Status == SynchroWorkItemStatus.Executing)
                    item.Cancel();
        }
    }
}
