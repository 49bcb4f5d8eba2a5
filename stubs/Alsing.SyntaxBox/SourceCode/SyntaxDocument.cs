// Stand-in for Alsing SyntaxBox (Alsing.SourceCode.SyntaxDocument, Row): the text of an editor
// as a list of rows, with undo, bookmarks, colouring by the parser's syntax definition and RTF
// export. The editor control shows it and changes it through the same members.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using Alsing.SourceCode.SyntaxDocumentParsers;

namespace Alsing.SourceCode
{
    public class Row
    {
        internal SyntaxDocument Document;
        internal string text = "";
        internal int index;
        internal bool Parsed;
        internal int StateIn = -1, StateOut = -1;
        internal List<SyntaxDefinition.Segment> Segments = new List<SyntaxDefinition.Segment>();
        // The colouring the editor view last gave the row (null when its text changed since).
        internal string Shown;
        private bool bookmarked;

        public string Text
        {
            get { return text; }
            set
            {
                if (Document == null)
                    text = value ?? "";
                else
                    Document.ReplaceRows(index, 1, new[] { value }, false, true);
            }
        }

        public int Index { get { return index; } }

        /// <summary>Back colour of the row when shown; empty for the editor's own.</summary>
        public Color BackColor { get; set; }

        public bool Bookmarked
        {
            get { return bookmarked; }
            set
            {
                bookmarked = value;
                Document?.RaiseVisualChanged();
            }
        }
    }

    /// <summary>What a change did: rows [First, First + Removed) became [First, First + Inserted).</summary>
    internal class DocumentChange
    {
        public int First, Removed, Inserted;
        public bool FromView;
    }

    public class SyntaxDocument : Component, IEnumerable<Row>
    {
        private class UndoEntry
        {
            public int First;
            public string[] Old, New;
        }

        private readonly List<Row> rows = new List<Row>();
        private readonly List<UndoEntry> undo = new List<UndoEntry>();
        private int undoPos;
        private bool modified;

        internal static readonly string NewLine = Environment.NewLine;
        internal event Action<DocumentChange> Changed;
        internal event Action VisualChanged;

        public event EventHandler ParsingCompleted;
        public event EventHandler ModifiedChanged;

        public SyntaxDocument()
        {
            rows.Add(new Row { Document = this });
            Parser = new DefaultParser(this);
            MaxUndoBufferSize = 1000;
        }

        public SyntaxDocument(IContainer container) : this()
        {
            container?.Add(this);
        }

        public DefaultParser Parser { get; private set; }

        public object Tag { get; set; }

        /// <summary>Held only: the text box shows every row, nothing is folded.</summary>
        public bool Folding { get; set; }

        public int MaxUndoBufferSize { get; set; }

        /// <summary>Position in the undo buffer: the number of steps that can be undone.</summary>
        public int UndoStep
        {
            get { return undoPos; }
            set { undoPos = Math.Max(0, Math.Min(value, undo.Count)); }
        }

        public bool Modified
        {
            get { return modified; }
            set
            {
                if (modified == value)
                    return;
                modified = value;
                ModifiedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public int Count { get { return rows.Count; } }

        public Row this[int index] { get { return rows[index]; } }

        public IEnumerator<Row> GetEnumerator()
        {
            return rows.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return rows.GetEnumerator();
        }

        /// <summary>All rows joined by new lines. Setting it replaces every row and clears the undo buffer.</summary>
        public string Text
        {
            get { return string.Join(NewLine, Lines); }
            set { Lines = SplitLines(value); }
        }

        public string[] Lines
        {
            get
            {
                string[] result = new string[rows.Count];
                for (int i = 0; i < result.Length; i++)
                    result[i] = rows[i].text;
                return result;
            }
            set
            {
                ReplaceRows(0, rows.Count, value ?? new string[0], false, false);
                undo.Clear();
                undoPos = 0;
            }
        }

        /// <summary>Appends a row. The view is always brought up to date, so updateView only names the wish.</summary>
        public Row Add(string text, bool updateView)
        {
            ReplaceRows(rows.Count, 0, new[] { text }, false, true);
            return rows[rows.Count - 1];
        }

        /// <summary>Inserts a row before the row at index.</summary>
        public void Insert(string text, int index, bool updateView)
        {
            ReplaceRows(index, 0, new[] { text }, false, true);
        }

        public string GetRange(TextRange range)
        {
            TextRange r = Clamp(range);
            if (r.FirstRow == r.LastRow)
                return rows[r.FirstRow].text.Substring(r.FirstColumn, Math.Max(0, r.LastColumn - r.FirstColumn));
            StringBuilder sb = new StringBuilder(rows[r.FirstRow].text.Substring(r.FirstColumn));
            for (int i = r.FirstRow + 1; i < r.LastRow; i++)
                sb.Append(NewLine).Append(rows[i].text);
            return sb.Append(NewLine).Append(rows[r.LastRow].text, 0, r.LastColumn).ToString();
        }

        public void DeleteRange(TextRange range, bool storeUndo)
        {
            ReplaceRange(range, "", storeUndo);
        }

        /// <summary>Inserts text at column x of row y and returns the point just after it.</summary>
        public TextPoint InsertText(string text, int x, int y, bool storeUndo)
        {
            TextRange r = new TextRange();
            r.Set(x, y, x, y);
            return ReplaceRange(r, text, storeUndo);
        }

        /// <summary>Held only, like Folding.</summary>
        public void FoldAll()
        {
        }

        /// <summary>Held only, like Folding.</summary>
        public void UnFoldAll()
        {
        }

        /// <summary>RTF of the range (the whole document when null) coloured by the syntax definition.</summary>
        public string ExportToRTF(TextRange range, string fontName)
        {
            TextRange r = range == null ? new TextRange() : Clamp(range);
            if (range == null)
                r.Set(0, 0, rows[rows.Count - 1].text.Length, rows.Count - 1);
            List<Color> colors = new List<Color>();
            StringBuilder body = new StringBuilder();
            for (int row = r.FirstRow; row <= r.LastRow; row++)
            {
                string text = rows[row].text;
                int from = row == r.FirstRow ? r.FirstColumn : 0;
                int to = row == r.LastRow ? r.LastColumn : text.Length;
                int pos = from;
                foreach (SyntaxDefinition.Segment s in rows[row].Segments)
                {
                    int a = Math.Max(s.Start, from), b = Math.Min(s.Start + s.Length, to);
                    if (b <= a)
                        continue;
                    AppendRtfText(body, text, pos, a);
                    // Formatting is switched on and off around the piece rather than grouped,
                    // which Mono's rich text box reads as well.
                    if (!s.Style.ForeColor.IsEmpty)
                    {
                        int k = colors.IndexOf(s.Style.ForeColor);
                        if (k < 0)
                        {
                            colors.Add(s.Style.ForeColor);
                            k = colors.Count - 1;
                        }
                        body.Append("\\cf").Append(k + 1);
                    }
                    if (s.Style.Bold) body.Append("\\b");
                    if (s.Style.Italic) body.Append("\\i");
                    if (s.Style.Underline) body.Append("\\ul");
                    body.Append(' ');
                    AppendRtfText(body, text, a, b);
                    if (!s.Style.ForeColor.IsEmpty) body.Append("\\cf0");
                    if (s.Style.Bold) body.Append("\\b0");
                    if (s.Style.Italic) body.Append("\\i0");
                    if (s.Style.Underline) body.Append("\\ulnone");
                    body.Append(' ');
                    pos = b;
                }
                AppendRtfText(body, text, pos, to);
                if (row < r.LastRow)
                    body.Append("\\par\r\n");
            }
            StringBuilder sb = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0\\fmodern ");
            sb.Append(fontName).Append(";}}{\\colortbl ;");
            foreach (Color c in colors)
                sb.AppendFormat("\\red{0}\\green{1}\\blue{2};", c.R, c.G, c.B);
            sb.Append("}\\f0\\fs20 ");
            return sb.Append(body).Append('}').ToString();
        }

        #region Internals used by the editor control

        internal static string[] SplitLines(string text)
        {
            return (text ?? "").Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
        }

        internal bool CanUndo { get { return undoPos > 0; } }
        internal bool CanRedo { get { return undoPos < undo.Count; } }

        /// <summary>Undoes one step and returns the point at the end of the restored text.</summary>
        internal TextPoint Undo()
        {
            if (!CanUndo)
                return null;
            UndoEntry e = undo[--undoPos];
            ReplaceRows(e.First, e.New.Length, e.Old, false, false);
            return EndOf(e.First, e.Old);
        }

        internal TextPoint Redo()
        {
            if (!CanRedo)
                return null;
            UndoEntry e = undo[undoPos++];
            ReplaceRows(e.First, e.Old.Length, e.New, false, false);
            return EndOf(e.First, e.New);
        }

        private TextPoint EndOf(int first, string[] lines)
        {
            if (lines.Length == 0)
                return new TextPoint(0, Math.Min(first, rows.Count - 1));
            return new TextPoint(lines[lines.Length - 1].Length, first + lines.Length - 1);
        }

        internal TextRange Clamp(TextRange range)
        {
            TextRange n = range.Normalized();
            int fr = Math.Max(0, Math.Min(n.FirstRow, rows.Count - 1));
            int lr = Math.Max(0, Math.Min(n.LastRow, rows.Count - 1));
            int fc = Math.Max(0, Math.Min(n.FirstColumn, rows[fr].text.Length));
            int lc = Math.Max(0, Math.Min(n.LastColumn, rows[lr].text.Length));
            if (n.LastRow >= rows.Count)
                lc = rows[lr].text.Length;
            n.Set(fc, fr, lc, lr);
            return n;
        }

        /// <summary>Replaces the text of the range by text and returns the point just after it.</summary>
        internal TextPoint ReplaceRange(TextRange range, string text, bool storeUndo)
        {
            TextRange r = Clamp(range);
            string[] pieces = SplitLines(text);
            int last = pieces.Length - 1;
            pieces[0] = rows[r.FirstRow].text.Substring(0, r.FirstColumn) + pieces[0];
            TextPoint end = new TextPoint(pieces[last].Length, r.FirstRow + last);
            pieces[last] += rows[r.LastRow].text.Substring(r.LastColumn);
            ReplaceRows(r.FirstRow, r.LastRow - r.FirstRow + 1, pieces, false, storeUndo);
            return end;
        }

        /// <summary>Offset of a point in Text.</summary>
        internal int PointToIndex(int column, int row)
        {
            row = Math.Max(0, Math.Min(row, rows.Count - 1));
            int index = 0;
            for (int i = 0; i < row; i++)
                index += rows[i].text.Length + NewLine.Length;
            return index + Math.Max(0, Math.Min(column, rows[row].text.Length));
        }

        internal TextPoint IndexToPoint(int index)
        {
            int row = 0;
            while (row < rows.Count - 1 && index > rows[row].text.Length)
            {
                index -= rows[row].text.Length + NewLine.Length;
                row++;
            }
            return new TextPoint(Math.Max(0, Math.Min(index, rows[row].text.Length)), row);
        }

        /// <summary>
        /// Replaces count rows from first by lines (the one place where the text changes). Row
        /// objects are kept where a row stays, so bookmarks and colours stay with them.
        /// </summary>
        internal void ReplaceRows(int first, int count, IList<string> lines, bool fromView, bool storeUndo)
        {
            first = Math.Max(0, Math.Min(first, rows.Count));
            count = Math.Max(0, Math.Min(count, rows.Count - first));
            string[] neu = new string[lines.Count == 0 && count == rows.Count ? 1 : lines.Count];
            for (int i = 0; i < neu.Length; i++)
                neu[i] = i < lines.Count && lines[i] != null ? lines[i] : "";
            if (storeUndo)
            {
                string[] old = new string[count];
                for (int i = 0; i < count; i++)
                    old[i] = rows[first + i].text;
                undo.RemoveRange(undoPos, undo.Count - undoPos);
                undo.Add(new UndoEntry { First = first, Old = old, New = neu });
                if (undo.Count > Math.Max(1, MaxUndoBufferSize))
                    undo.RemoveAt(0);
                undoPos = undo.Count;
            }
            int reuse = Math.Min(count, neu.Length);
            for (int i = 0; i < reuse; i++)
            {
                rows[first + i].text = neu[i];
                rows[first + i].Parsed = false;
                rows[first + i].Shown = null;
            }
            if (count > reuse)
                rows.RemoveRange(first + reuse, count - reuse);
            for (int i = reuse; i < neu.Length; i++)
                rows.Insert(first + i, new Row { Document = this, text = neu[i] });
            for (int i = first; i < rows.Count; i++)
                rows[i].index = i;
            Reparse(first, first + neu.Length);
            Modified = true;
            Changed?.Invoke(new DocumentChange { First = first, Removed = count, Inserted = neu.Length, FromView = fromView });
            ParsingCompleted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Colours the rows from first on: every row before changedEnd, then on until a
        /// row enters in the same state as before.</summary>
        private void Reparse(int first, int changedEnd)
        {
            int state = first > 0 ? rows[first - 1].StateOut : -1;
            SyntaxDefinition d = Parser?.SyntaxDefinition;
            int i = first;
            for (; i < rows.Count; i++)
            {
                Row r = rows[i];
                if (i >= changedEnd && r.Parsed && r.StateIn == state)
                    break;
                r.StateIn = state;
                if (d == null)
                {
                    r.Segments = new List<SyntaxDefinition.Segment>();
                    state = -1;
                }
                else
                    r.Segments = d.Parse(r.text, ref state);
                r.StateOut = state;
                r.Parsed = true;
            }
        }

        internal void ReparseAll()
        {
            foreach (Row r in rows)
                r.Parsed = false;
            Reparse(0, rows.Count);
            Changed?.Invoke(new DocumentChange());
            ParsingCompleted?.Invoke(this, EventArgs.Empty);
        }

        internal void RaiseVisualChanged()
        {
            VisualChanged?.Invoke();
        }

        private static void AppendRtfText(StringBuilder sb, string text, int from, int to)
        {
            for (int i = from; i < to; i++)
            {
                char c = text[i];
                if (c == '\\' || c == '{' || c == '}')
                    sb.Append('\\').Append(c);
                else if (c == '\t')
                    sb.Append("\\tab ");
                else if (c > 127)
                    sb.Append("\\u").Append((short)c).Append('?');
                else
                    sb.Append(c);
            }
        }

        #endregion
    }
}
