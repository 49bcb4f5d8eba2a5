/*
 * Defines the abstract unit of work a SynchroManager handles, along with the status values for the
 * manager and for each item. A concrete item supplies Execute, and the base keeps status, priority
 * and owner in plain fields. The owner is assigned only through the IOwnedType interface and is
 * read back through the SynchroManager property.
 */
using System.Runtime.CompilerServices;
using DordaTro.Common;
using Prioritization;

namespace DordaTro.Synchro
{
    public enum SynchroManagerStatus
    {
        NotStarted = 0,
        Executing = 1,
        Finished = 2,
        Failed = 3,
        Canceled = 4,
    }

    public enum SynchroWorkItemStatus
    {
        NotStarted = 0,
        Executing = 1,
        Finished = 2,
        Failed = 3,
        Pending = 4,
        Cancelled = 5,
    }

    public abstract partial class SynchroWorkItem : IOwnedType<SynchroManager>, IPrioritized
    {
        /// <summary>
        /// Starts as NotStarted, since that member is 0, the default value of an unassigned enum
        /// field.
        /// </summary>
        private SynchroWorkItemStatus status;
        private SynchroManager owner;
        private int priority;

        /// <summary>
        /// Each concrete item must supply its own work here.
        /// </summary>
        public abstract void Execute();

        public SynchroWorkItemStatus Status
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return status;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
            {
                status = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void SetStatus(SynchroWorkItemStatus value)
        {
            status = value;
        }

        public virtual bool CanContinue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Cancel()
        {
        }

        /// <summary>
        /// This is an explicit implementation, so the owner can be set only through an
        /// IOwnedType&lt;SynchroManager&gt; reference, while SynchroManager gives read-only access
        /// to the same field.
        /// </summary>
        SynchroManager DordaTro.Common.IOwnedType<SynchroManager>.Owner
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return owner;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                owner = value;
            }
        }

        public SynchroManager SynchroManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return owner;
            }
        }

        /// <summary>
        /// Virtual so a derived item can compute its own priority; the base keeps it in a field
        /// that starts at 0.
        /// </summary>
        public virtual int Priority
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return priority;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                priority = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected SynchroWorkItem()
        {
            InitializeWorkItem(this);
        }
    }
}
namespace Prioritization
{
    internal interface IPrioritized
    {
        int Priority
        {
            get;
            set;
        }
    }
}
