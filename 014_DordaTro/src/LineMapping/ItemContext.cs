using System.Collections.Generic;

namespace LineMapping
{
    /// <summary>
    /// Index of the line starts of a text, turning (line, column) pairs into character offsets and
    /// back. Lines and columns count from zero.
    /// </summary>
    internal class ItemContext
    {
        private readonly List<int> lineStarts = new List<int>();
        private readonly int length;

        public ItemContext(string text)
        {
            this.lineStarts.Add(0);
            if (text == null)
            {
                return;
            }
            this.length = text.Length;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '\n')
                {
                    this.lineStarts.Add(i + 1);
                }
            }
        }

        /// <summary>
        /// A line past the end gives the length of the text, a negative line -1.
        /// </summary>
        public int LineAndColumnToPosition(int line, int column)
        {
            if (line < 0)
            {
                return -1;
            }
            if (line >= this.lineStarts.Count)
            {
                return this.length;
            }
            return this.lineStarts[line] + column;
        }

        public void PositionToLineAndColumn(int position, out int line, out int column)
        {
            line = this.lineStarts.BinarySearch(position);
            if (line < 0)
            {
                line = ~line - 1;
            }
            column = position - this.lineStarts[line];
        }
    }
}
