/*
 * Holds an ordered list of IndexedItem entries with a forward-only read cursor, plus separate
 * attached state: a label, a stack of HistoryEntry objects, a text string and an ItemContext. Next
 * reads and advances the cursor, while SetPosition and Reset move it without any bounds check.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using History;
using Items;
using LineMapping;

namespace Cursors
{
    internal class CursorCollection : Collection<IndexedItem>
    {
        /// <summary>
        /// Index of the item Next hands out next; starts at 0 and may sit at or past Count, where
        /// Next yields null.
        /// </summary>
        private int position;
        private string label;
        /// <summary>
        /// Created with the collection and never replaced, so GetHistory always returns this same
        /// stack and callers push and pop on it directly.
        /// </summary>
        private Stack<HistoryEntry> history = new Stack<HistoryEntry>();
        private string text;
        private ItemContext context;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IndexedItem Next()
        {
            // Past the last item Next returns null instead of throwing; with 3 items, the fourth
            // call gets null and position stays 3.
            if (this.position >= base.Count)
            {
                return null;
            }
            int index = this.position;
            // Advancing before the return means each call yields a given item once until the
            // cursor is moved back.
            this.position = index + 1;
            return base[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetPosition()
        {
            return this.position;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetPosition(int value)
        {
            // Any value is accepted; one at or past Count makes the next Next call return null.
            this.position = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetLabel()
        {
            return this.label;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLabel(string value)
        {
            this.label = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
        {
            this.position = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Stack<HistoryEntry> GetHistory()
        {
            return this.history;
        }

        public string Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.text;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ItemContext GetContext()
        {
            return this.context;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTextAndContext(string text, ItemContext context)
        {
            // Text has no setter, so this method is the only way to change it, and it always
            // replaces the context at the same time.
            this.text = text;
            this.context = context;
        }
    }
}
