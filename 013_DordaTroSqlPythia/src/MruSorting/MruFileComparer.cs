/*
 * Orders recently used file entries for sorting: nulls first, then pinned before unpinned, pinned
 * ones by ascending Priority, and any remaining ties by most recent LastUsed.
 */
#region Using Directives

using System.Collections.Generic;

using DordaTro.SqlPythia.Actions;

#endregion

namespace MruSorting
{    
    internal class MruFileComparer : Comparer<MruFile>
    {
        public override int Compare(MruFile x, MruFile y)
        {
            // Two nulls compare equal; a single null sorts ahead of any entry.
            if (x == null)
            {
                return y != null ? -1 : 0;
            }

            if (y == null)
            {
                return 1;
            }

            if (x.Pinned && !y.Pinned)
            {
                return -1;
            }

            if (!x.Pinned && y.Pinned)
            {
                return 1;
            }

            // Reached with both pinned or both unpinned; priority counts only for pinned pairs,
            // e.g. pinned priority 1 precedes pinned priority 2.
            if (x.Pinned)
            {
                if (x.Priority > y.Priority)
                {
                    return 1;
                }

                if (x.Priority < y.Priority)
                {
                    return -1;
                }
            }

            // Descending by time, so an entry used later comes first; equal times return 0.
            if (x.LastUsed > y.LastUsed)
            {
                return -1;
            }

            if (x.LastUsed < y.LastUsed)
            {
                return 1;
            }

            return 0;
        }
    }
}
