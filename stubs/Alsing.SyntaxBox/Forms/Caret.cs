// Stand-in for Alsing SyntaxBox (Alsing.Windows.Forms.SyntaxBox.Caret, Selection): the caret and
// the selection of an edit view, as points and ranges of the document. Their Position and Bounds
// are live: changing them in place moves the caret or the selection in the view.
using System;
using Alsing.SourceCode;

namespace Alsing.Windows.Forms.SyntaxBox
{
    public class Caret
    {
        private readonly EditViewControl view;
        private readonly TextPoint position = new TextPoint(0, 0);

        internal Caret(EditViewControl view)
        {
            this.view = view;
            position.Changed = view.OnCaretChanged;
        }

        /// <summary>Column (X) and row (Y) of the caret.</summary>
        public TextPoint Position
        {
            get { return position; }
            set { SetPos(value); }
        }

        public void SetPos(TextPoint pos)
        {
            position.Set(pos.X, pos.Y);
            view.OnCaretChanged();
        }

        /// <summary>The word the caret stands in or just after; null when there is none.</summary>
        public Word CurrentWord
        {
            get
            {
                SyntaxDocument doc = view.Document;
                if (position.Y < 0 || position.Y >= doc.Count)
                    return null;
                string line = doc[position.Y].Text;
                int start = Math.Max(0, Math.Min(position.X, line.Length)), end = start;
                while (start > 0 && IsWordChar(line[start - 1]))
                    start--;
                while (end < line.Length && IsWordChar(line[end]))
                    end++;
                return end > start ? new Word(line.Substring(start, end - start)) : null;
            }
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_';
        }

        internal void SetSilently(int column, int row)
        {
            position.Set(column, row);
        }
    }

    public class Selection
    {
        private readonly EditViewControl view;
        private readonly TextRange bounds = new TextRange();

        internal Selection(EditViewControl view)
        {
            this.view = view;
            bounds.Changed = view.OnSelectionChanged;
        }

        /// <summary>From where the selection started to where it ends (at the caret).</summary>
        public TextRange Bounds
        {
            get { return bounds; }
        }

        /// <summary>A copy of Bounds running forwards.</summary>
        public TextRange LogicalBounds
        {
            get { return bounds.Normalized(); }
        }

        /// <summary>Whether any text is selected.</summary>
        public bool IsValid
        {
            get { return !view.Document.Clamp(bounds).IsEmpty; }
        }

        /// <summary>The selected text; setting it replaces the selection.</summary>
        public string Text
        {
            get { return IsValid ? view.Document.GetRange(bounds) : ""; }
            set { view.ReplaceSelection(value); }
        }

        /// <summary>Offset of the selection's start in the document's Text.</summary>
        public int SelStart
        {
            get
            {
                TextRange r = LogicalBounds;
                return view.Document.PointToIndex(r.FirstColumn, r.FirstRow);
            }
            set { SetOffsets(value, SelLength); }
        }

        public int SelLength
        {
            get
            {
                TextRange r = LogicalBounds;
                return view.Document.PointToIndex(r.LastColumn, r.LastRow) - SelStart;
            }
            set { SetOffsets(SelStart, value); }
        }

        private void SetOffsets(int start, int length)
        {
            TextPoint a = view.Document.IndexToPoint(start), b = view.Document.IndexToPoint(start + length);
            bounds.SetBounds(a.X, a.Y, b.X, b.Y);
        }

        /// <summary>Shows Bounds as the selection of the view.</summary>
        public void MakeSelection()
        {
            view.OnSelectionChanged();
        }

        internal void SetSilently(int firstColumn, int firstRow, int lastColumn, int lastRow)
        {
            bounds.Set(firstColumn, firstRow, lastColumn, lastRow);
        }
    }
}
