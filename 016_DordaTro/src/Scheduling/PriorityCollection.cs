/*
 * Serves items with the lowest Priority value first, in insertion order among ties. Enqueue only
 * appends, and the lowest value sits in a cached field that UpdateMinPriority recomputes by a full
 * scan and Dequeue refreshes after each removal. Peek and Dequeue take the first item whose
 * Priority equals that cache, so added items are found only after UpdateMinPriority runs again.
 * All methods lock on the instance, and Monitor locks are reentrant, so Dequeue's nested calls do
 * not block.
 */
#region Using Directives

using System;
using System.Collections.ObjectModel;
using Prioritization;

#endregion

namespace Scheduling
{
    #region PriorityCollection Class

    internal class PriorityCollection<T> : Collection<T>
        where T : IPrioritized
    {
        #region Public Methods
        public void Enqueue(T item)
        {
            #region Preconditions

            #endregion

            #region Body
            lock (this)
            {
                this.Add(item);
            }
            #endregion
        }

        public T Peek()
        {
            #region Preconditions

            #endregion

            #region Body
            lock (this)
            {
                int highestPriorityItemIndex = GetHighestPriorityItemIndex();
                // Returns default(T) when nothing matches, which covers an empty collection as
                // well as a stale cache; the item stays in the list.
                return highestPriorityItemIndex < 0 ? default(T) : this[highestPriorityItemIndex];
            }
            #endregion
        }

        public T Dequeue()
        {
            #region Preconditions

            #endregion

            #region Body
            lock (this)
            {
                int highestPriorityItemIndex = GetHighestPriorityItemIndex();

                if (highestPriorityItemIndex < 0)
                {
                    return default(T);
                }

                // For priorities 5, 2, 7, 2 the item at index 1 is taken; the minimum stays 2, and
                // the next call returns the other 2, now at index 2.
                T item = this[highestPriorityItemIndex];
                // The minimum is worked out again, so the next Dequeue finds the items that remain.
                this.RemoveAt(highestPriorityItemIndex);
                UpdateMinPriority();
                return item;
            }
            #endregion
        }

        public void UpdateMinPriority()
        {
            #region Preconditions

            #endregion

            #region Body
            lock (this)
            {
                // On an empty collection the cache becomes Int32.MaxValue, so lookups then match
                // nothing until another refresh.
                var minimumPriority = Int32.MaxValue;

                foreach (var item in this)
                {
                    if (item.Priority < minimumPriority)
                    {
                        minimumPriority = item.Priority;
                    }
                }

                minimumPriorityInCollection = minimumPriority;
            }
            #endregion
        }

        #endregion

        #region Public Properties

        public int MinPriority
        {
            // Read without a lock; it is 0 until UpdateMinPriority first runs.
            get { return minimumPriorityInCollection; }
        }

        public int LeadingNonMinCount
        {
            get
            {
                lock (this)
                {
                    int count = 0;
                    // Counts every item equal to the cached minimum, wherever it sits; for 5, 2,
                    // 7, 2 with minimum 2 the result is 2.
                    for (int i = 0; i < Count; i++)
                    {
                        if (this[i].Priority == minimumPriorityInCollection)
                        {
                            count++;
                        }
                    }
                    return count;
                }
            }
        }
        #endregion

        #region Private Methods
        private int GetHighestPriorityItemIndex()
        {
            #region Preconditions

            #endregion

            #region Body
            lock (this)
            {
                for (var i = 0; i < Count; i++)
                {
                    var item = this[i];
                    // Matches the cached minimum, not a fresh scan, so items added since the
                    // last UpdateMinPriority call are judged against that older value.
                    if (item.Priority == minimumPriorityInCollection)
                    {
                        return i;
                    }
                }
                // -1 signals no match, which Peek and Dequeue turn into default(T).
                return -1;
            }
            #endregion
        }
        #endregion

        private int minimumPriorityInCollection;
    }

    #endregion
}
