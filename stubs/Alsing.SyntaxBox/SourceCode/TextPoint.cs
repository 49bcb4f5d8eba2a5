// Stand-in for Alsing SyntaxBox (Alsing.SourceCode.TextPoint, TextRange, Word): a column/row
// point and a range of them. The caret and the selection hand out live instances, so changing one
// in place moves the caret or the selection.
using System;

namespace Alsing.SourceCode
{
    public class TextPoint
    {
        private int x, y;
        internal Action Changed;

        public TextPoint(int x, int y)
        {
            this.x = x;
            this.y = y;
        }

        /// <summary>Column.</summary>
        public int X { get { return x; } set { x = value; Changed?.Invoke(); } }

        /// <summary>Row.</summary>
        public int Y { get { return y; } set { y = value; Changed?.Invoke(); } }

        internal void Set(int column, int row)
        {
            x = column;
            y = row;
        }
    }

    public class TextRange
    {
        private int firstColumn, firstRow, lastColumn, lastRow;
        internal Action Changed;

        public int FirstColumn { get { return firstColumn; } set { firstColumn = value; Changed?.Invoke(); } }
        public int FirstRow { get { return firstRow; } set { firstRow = value; Changed?.Invoke(); } }
        public int LastColumn { get { return lastColumn; } set { lastColumn = value; Changed?.Invoke(); } }
        public int LastRow { get { return lastRow; } set { lastRow = value; Changed?.Invoke(); } }

        public void SetBounds(int firstColumn, int firstRow, int lastColumn, int lastRow)
        {
            Set(firstColumn, firstRow, lastColumn, lastRow);
            Changed?.Invoke();
        }

        internal void Set(int firstColumn, int firstRow, int lastColumn, int lastRow)
        {
            this.firstColumn = firstColumn;
            this.firstRow = firstRow;
            this.lastColumn = lastColumn;
            this.lastRow = lastRow;
        }

        internal bool IsEmpty
        {
            get { return firstRow == lastRow && firstColumn == lastColumn; }
        }

        /// <summary>A copy whose first point does not come after its last point.</summary>
        internal TextRange Normalized()
        {
            TextRange r = new TextRange();
            if (lastRow < firstRow || (lastRow == firstRow && lastColumn < firstColumn))
                r.Set(lastColumn, lastRow, firstColumn, firstRow);
            else
                r.Set(firstColumn, firstRow, lastColumn, lastRow);
            return r;
        }
    }

    /// <summary>A word of a row, as the caret finds it.</summary>
    public class Word
    {
        internal Word(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
    }
}
