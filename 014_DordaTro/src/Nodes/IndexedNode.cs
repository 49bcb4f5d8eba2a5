/*
 * Makes an IndexedItem subtype whose constructor only forwards its index to the base.
 */
using System.Runtime.CompilerServices;
using Items;

namespace Nodes
{
    internal class IndexedNode : IndexedItem
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IndexedNode(int index) : base(index)
        {
        }
    }
}
