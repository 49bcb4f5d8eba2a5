/*
 * Ties a collection of work items to one SynchroManager by passing that owner to the
 * OwnedCollection base; it adds no members of its own.
 */
using System.Runtime.CompilerServices;
using DordaTro.Common;

namespace DordaTro.Synchro
{
    /// <summary>
    /// A collection of work items.
    /// </summary>
    public class SynchroWorkItemCollection : OwnedCollection<SynchroManager, SynchroWorkItem>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SynchroWorkItemCollection(SynchroManager owner)
            : base(owner)
        {
        }
    }
}
