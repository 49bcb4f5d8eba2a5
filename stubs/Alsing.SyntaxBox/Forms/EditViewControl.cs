// Stand-in for Alsing SyntaxBox (Alsing.Windows.Forms.SyntaxBox.EditViewControl): the view of a
// SyntaxBoxControl. It shows the document in a Windows Forms rich text box (keywords and scopes
// coloured by the syntax definition), keeps the box and the document in step both ways, runs the
// keyboard actions, and draws a gutter with bookmarks and line numbers. Its scroll bars are the
// ones CreateHScrollBar/CreateVScrollBar give.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Alsing.SourceCode;
using Alsing.Windows.Forms.CoreLib;

namespace Alsing.Windows.Forms.SyntaxBox
{
    /// <summary>A view of a SyntaxBoxControl.</summary>
    public class SplitViewChildControl : Control
    {
    }

    /// <summary>Where the caret is drawn.</summary>
    public class ViewPainter
    {
        private readonly EditViewControl view;

        internal ViewPainter(EditViewControl view)
        {
            this.view = view;
        }

        /// <summary>The caret's top left corner in the client coordinates of the SyntaxBoxControl.</summary>
        public Point GetCaretPixelPos()
        {
            TextPoint p = view.Caret.Position;
            Point pt = view.Box.GetPositionFromCharIndex(view.BoxIndex(p.X, p.Y));
            return view.Owner.PointToClient(view.Box.PointToScreen(pt));
        }
    }

    /// <summary>Sizes of the view's characters and rows in pixels.</summary>
    public class ViewMetrics
    {
        private readonly EditViewControl view;

        internal ViewMetrics(EditViewControl view)
        {
            this.view = view;
        }

        public int CharWidth
        {
            get { return Math.Max(1, TextRenderer.MeasureText("MMMMMMMMMM", view.Box.Font).Width / 10); }
        }

        public int RowHeight
        {
            get { return view.Box.Font.Height; }
        }
    }

    public class EditViewControl : SplitViewChildControl
    {
        private class VBar : VScrollBar, IScrollBar
        {
            int IScrollBar.LargeChange { set { LargeChange = value; } }
            int IScrollBar.Maximum { set { Maximum = value; } }
            int IScrollBar.Minimum { set { Minimum = value; } }
            int IScrollBar.Value { set { Value = value; } }
            event ScrollEventHandler IScrollBar.Scroll { add { Scroll += value; } remove { Scroll -= value; } }
        }

        private class HBar : HScrollBar, IScrollBar
        {
            int IScrollBar.LargeChange { set { LargeChange = value; } }
            int IScrollBar.Maximum { set { Maximum = value; } }
            int IScrollBar.Minimum { set { Minimum = value; } }
            int IScrollBar.Value { set { Value = value; } }
            event ScrollEventHandler IScrollBar.Scroll { add { Scroll += value; } remove { Scroll -= value; } }
        }

        internal readonly SyntaxBoxControl Owner;
        internal readonly RichTextBox Box;
        private readonly Panel gutter;
        private readonly IScrollBar vbar, hbar;
        // Last maximum, large change and value given to each bar.
        private readonly int[] vstate = { -1, -1, 0 }, hstate = { -1, -1, 0 };
        private SyntaxDocument doc;
        private int muted;
        private bool barScrolling, colouring, refreshQueued;
        private readonly Dictionary<FontStyle, Font> fonts = new Dictionary<FontStyle, Font>();

        public EditViewControl(SyntaxBoxControl owner)
        {
            Owner = owner;
            Caret = new Caret(this);
            Selection = new Selection(this);
            Painter = new ViewPainter(this);
            View = new ViewMetrics(this);
            Box = new RichTextBox
            {
                Dock = DockStyle.Fill,
                WordWrap = false,
                ScrollBars = RichTextBoxScrollBars.None,
                AcceptsTab = true,
                HideSelection = false,
                DetectUrls = false,
                BorderStyle = System.Windows.Forms.BorderStyle.None,
                Font = new Font(owner.FontName, 10f)
            };
            gutter = new Panel { Dock = DockStyle.Left, Width = 0 };
            gutter.Paint += PaintGutter;
            Controls.Add(Box);
            Controls.Add(gutter);
            vbar = CreateVScrollBar();
            hbar = CreateHScrollBar();
            AddBar(vbar, DockStyle.Right, OnVScroll);
            AddBar(hbar, DockStyle.Bottom, OnHScroll);
            Box.BringToFront();
            Box.TextChanged += (s, e) => { if (muted == 0) SyncFromBox(); };
            Box.SelectionChanged += (s, e) => { if (muted == 0) ReadSelectionFromBox(); };
            Box.KeyDown += OnBoxKeyDown;
            Box.KeyPress += (s, e) => Owner.RaiseKeyPress(e);
            Box.VScroll += (s, e) => BeginInvokeRefresh();
            Box.HScroll += (s, e) => BeginInvokeRefresh();
            Box.MouseWheel += (s, e) => BeginInvokeRefresh();
            Box.Resize += (s, e) => RefreshChrome();
            // Mono's rich text box drops formatting given before its window is shown.
            Box.HandleCreated += (s, e) => Box.BeginInvoke(new Action(FullReload));
            Attach(owner.Document);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Box.Focus();
        }

        public Caret Caret { get; private set; }
        public Selection Selection { get; private set; }
        public ViewPainter Painter { get; private set; }
        public ViewMetrics View { get; private set; }

        public SyntaxDocument Document
        {
            get { return doc; }
        }

        protected virtual IScrollBar CreateHScrollBar()
        {
            return new HBar();
        }

        protected virtual IScrollBar CreateVScrollBar()
        {
            return new VBar();
        }

        /// <summary>RTF of the document, or of the selection only, coloured as shown.</summary>
        public string ExportToRTF(bool selectionOnly)
        {
            return doc.ExportToRTF(selectionOnly ? Selection.LogicalBounds : null, Owner.FontName);
        }

        /// <summary>
        /// Selects the next match of pattern after the selection, going on from the document's
        /// start when none follows. Returns false when the document holds no match.
        /// </summary>
        public bool FindNext(string pattern, bool matchCase, bool wholeWord, bool useRegEx)
        {
            if (string.IsNullOrEmpty(pattern))
                return false;
            string p = useRegEx ? pattern : Regex.Escape(pattern);
            if (wholeWord)
                p = "\\b(?:" + p + ")\\b";
            Regex re = new Regex(p, RegexOptions.Multiline | (matchCase ? RegexOptions.None : RegexOptions.IgnoreCase));
            string text = doc.Text;
            TextRange r = Selection.LogicalBounds;
            Match m = re.Match(text, Math.Min(doc.PointToIndex(r.LastColumn, r.LastRow), text.Length));
            if (!m.Success)
                m = re.Match(text);
            if (!m.Success)
                return false;
            TextPoint a = doc.IndexToPoint(m.Index), b = doc.IndexToPoint(m.Index + m.Length);
            Selection.Bounds.SetBounds(a.X, a.Y, b.X, b.Y);
            ScrollIntoView();
            return true;
        }

        /// <summary>Replaces the selected text (or inserts at the caret) and leaves the caret after it.</summary>
        public void ReplaceSelection(string text)
        {
            TextPoint end = doc.ReplaceRange(Selection.IsValid ? Selection.LogicalBounds : CaretRange(), text, true);
            Caret.Position = end;
            ScrollIntoView();
        }

        /// <summary>Moves the caret to the start of the row (0-based) and shows it.</summary>
        public void GotoLine(int rowIndex)
        {
            Caret.Position = new TextPoint(0, Math.Max(0, Math.Min(rowIndex, doc.Count - 1)));
            ScrollIntoView();
        }

        #region Document and box in step

        internal void Attach(SyntaxDocument document)
        {
            if (doc != null)
            {
                doc.Changed -= OnDocChanged;
                doc.VisualChanged -= RefreshChrome;
            }
            doc = document;
            doc.Changed += OnDocChanged;
            doc.VisualChanged += RefreshChrome;
            foreach (Row r in doc)
                r.Shown = null;
            Selection.SetSilently(0, 0, 0, 0);
            Caret.SetSilently(0, 0);
            FullReload();
        }

        internal void SetFont(Font font)
        {
            Box.Font = font;
            foreach (Font f in fonts.Values)
                f.Dispose();
            fonts.Clear();
            FullReload();
        }

        private TextRange CaretRange()
        {
            TextRange r = new TextRange();
            r.Set(Caret.Position.X, Caret.Position.Y, Caret.Position.X, Caret.Position.Y);
            return r;
        }

        internal int BoxIndex(int column, int row)
        {
            row = Math.Max(0, Math.Min(row, doc.Count - 1));
            int start = Box.GetFirstCharIndexFromLine(row);
            if (start < 0)
                return Box.TextLength;
            return start + Math.Max(0, Math.Min(column, doc[row].Text.Length));
        }

        private TextPoint BoxPoint(int index)
        {
            int row = Box.GetLineFromCharIndex(index);
            return new TextPoint(index - Box.GetFirstCharIndexFromLine(row), row);
        }

        /// <summary>Takes what was typed into the box into the document, as one replacement of the rows that differ.</summary>
        private void SyncFromBox()
        {
            string[] lines = Box.Lines;
            if (lines.Length == 0)
                lines = new[] { "" };
            int oc = doc.Count, nc = lines.Length, p = 0, s = 0;
            while (p < oc && p < nc && doc[p].Text == lines[p])
                p++;
            while (s < oc - p && s < nc - p && doc[oc - 1 - s].Text == lines[nc - 1 - s])
                s++;
            if (p == oc && p == nc)
                return;
            string[] mid = new string[nc - p - s];
            Array.Copy(lines, p, mid, 0, mid.Length);
            doc.ReplaceRows(p, oc - p - s, mid, true, true);
            ReadSelectionFromBox();
        }

        private void ReadSelectionFromBox()
        {
            TextPoint a = BoxPoint(Box.SelectionStart), b = BoxPoint(Box.SelectionStart + Box.SelectionLength);
            Selection.SetSilently(a.X, a.Y, b.X, b.Y);
            Caret.SetSilently(b.X, b.Y);
            Owner.RaiseSelectionChange();
            RefreshChrome();
        }

        /// <summary>Shows the selection's bounds in the box; the caret goes to their end.</summary>
        internal void OnSelectionChanged()
        {
            SetCaretClamped(Selection.Bounds.LastColumn, Selection.Bounds.LastRow);
            ApplySelectionToBox();
        }

        private void SetCaretClamped(int column, int row)
        {
            row = Math.Max(0, Math.Min(row, doc.Count - 1));
            Caret.SetSilently(Math.Max(0, Math.Min(column, doc[row].Text.Length)), row);
        }

        /// <summary>A caret moved away from the selection's ends drops the selection.</summary>
        internal void OnCaretChanged()
        {
            TextPoint p = Caret.Position;
            TextRange b = Selection.Bounds;
            bool atEnd = (p.X == b.FirstColumn && p.Y == b.FirstRow) || (p.X == b.LastColumn && p.Y == b.LastRow);
            if (!atEnd || b.IsEmpty)
                Selection.SetSilently(p.X, p.Y, p.X, p.Y);
            ApplySelectionToBox();
        }

        private void ApplySelectionToBox()
        {
            TextRange r = doc.Clamp(Selection.Bounds);
            int a = BoxIndex(r.FirstColumn, r.FirstRow), b = BoxIndex(r.LastColumn, r.LastRow);
            muted++;
            try
            {
                Box.Select(a, b - a);
            }
            finally
            {
                muted--;
            }
            Owner.RaiseSelectionChange();
            RefreshChrome();
        }

        internal void ScrollIntoView()
        {
            Box.ScrollToCaret();
            RefreshChrome();
        }

        private void OnDocChanged(DocumentChange c)
        {
            muted++;
            try
            {
                if (!c.FromView && (c.Removed > 0 || c.Inserted > 0))
                    ApplyTextChange(c);
            }
            finally
            {
                muted--;
            }
            if (!c.FromView)
            {
                TextRange b = doc.Clamp(Selection.Bounds);
                Selection.SetSilently(b.FirstColumn, b.FirstRow, b.LastColumn, b.LastRow);
                SetCaretClamped(Caret.Position.X, Caret.Position.Y);
                ApplySelectionToBox();
            }
            else
                RefreshChrome();
        }

        /// <summary>Puts a change the document got from code into the box.</summary>
        private void ApplyTextChange(DocumentChange c)
        {
            int boxRows = doc.Count - c.Inserted + c.Removed;
            if (c.First == 0 && c.Removed >= boxRows)
            {
                FullReload();
                return;
            }
            string[] boxLines = Box.Lines;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < c.Inserted; i++)
                sb.Append(i > 0 ? "\n" : "").Append(doc[c.First + i].Text);
            string text = sb.ToString();
            int start, end;
            if (c.Removed > 0 && c.Inserted > 0)
            {
                int last = c.First + c.Removed - 1;
                start = Box.GetFirstCharIndexFromLine(c.First);
                end = Box.GetFirstCharIndexFromLine(last) + boxLines[last].Length;
            }
            else if (c.Inserted > 0)
            {
                if (c.First < boxRows)
                {
                    start = end = Box.GetFirstCharIndexFromLine(c.First);
                    text += "\n";
                }
                else
                {
                    start = end = Box.TextLength;
                    text = "\n" + text;
                }
            }
            else if (c.First + c.Removed < boxRows)
            {
                start = Box.GetFirstCharIndexFromLine(c.First);
                end = Box.GetFirstCharIndexFromLine(c.First + c.Removed);
            }
            else
            {
                start = Box.GetFirstCharIndexFromLine(c.First - 1) + boxLines[c.First - 1].Length;
                end = Box.TextLength;
            }
            Box.Select(start, end - start);
            Box.SelectedText = text;
        }

        /// <summary>Loads the whole document into the box as plain text; rows get their colours as they come into view.</summary>
        private void FullReload()
        {
            muted++;
            try
            {
                Box.Text = string.Join("\n", doc.Lines);
                foreach (Row r in doc)
                    r.Shown = Plain;
            }
            finally
            {
                muted--;
            }
            ApplySelectionToBox();
        }

        // The colouring of a row without styled pieces or back colour, as the box shows plain text.
        private const string Plain = "0";

        private static string Signature(Row r)
        {
            StringBuilder sb = new StringBuilder(r.BackColor.ToArgb().ToString());
            foreach (SyntaxDefinition.Segment s in r.Segments)
                sb.Append(';').Append(s.Start).Append(',').Append(s.Length).Append(',').Append(s.Style.ForeColor.ToArgb())
                    .Append(s.Style.Bold ? "b" : "").Append(s.Style.Italic ? "i" : "").Append(s.Style.Underline ? "u" : "");
            return sb.ToString();
        }

        /// <summary>
        /// Colours the rows in view whose colouring changed. Only the rows in view are coloured
        /// (Mono's rich text box takes long to format or load large RTF); the rest follow when
        /// they are scrolled into view.
        /// </summary>
        private void ColourVisible()
        {
            if (colouring || muted > 0 || !Box.IsHandleCreated)
                return;
            colouring = true;
            muted++;
            int selStart = Box.SelectionStart, selLength = Box.SelectionLength;
            bool selected = false;
            try
            {
                int last = Math.Min(doc.Count, FirstVisibleRow + VisibleRows + 1);
                for (int row = FirstVisibleRow; row < last; row++)
                {
                    Row r = doc[row];
                    Owner.RaiseRenderRow(r);
                    string signature = Signature(r);
                    int start = Box.GetFirstCharIndexFromLine(row);
                    if (signature == r.Shown || start < 0)
                        continue;
                    selected = true;
                    Box.Select(start, r.Text.Length);
                    Box.SelectionColor = Box.ForeColor;
                    Box.SelectionFont = Box.Font;
                    Box.SelectionBackColor = r.BackColor.IsEmpty ? Box.BackColor : r.BackColor;
                    foreach (SyntaxDefinition.Segment s in r.Segments)
                    {
                        Box.Select(start + s.Start, s.Length);
                        if (!s.Style.ForeColor.IsEmpty)
                            Box.SelectionColor = s.Style.ForeColor;
                        FontStyle fs = (s.Style.Bold ? FontStyle.Bold : 0) | (s.Style.Italic ? FontStyle.Italic : 0) | (s.Style.Underline ? FontStyle.Underline : 0);
                        if (fs != FontStyle.Regular)
                            Box.SelectionFont = FontFor(fs);
                    }
                    r.Shown = signature;
                }
                if (selected)
                    Box.Select(selStart, selLength);
            }
            finally
            {
                muted--;
                colouring = false;
            }
        }

        private Font FontFor(FontStyle style)
        {
            Font f;
            if (!fonts.TryGetValue(style, out f))
                fonts[style] = f = new Font(Box.Font, style);
            return f;
        }

        #endregion

        #region Keys

        private void OnBoxKeyDown(object sender, KeyEventArgs e)
        {
            Owner.RaiseKeyDown(e);
            if (e.Handled)
                return;
            KeyboardActionEventArgs args = new KeyboardActionEventArgs();
            foreach (KeyboardAction a in Owner.KeyboardActions.ToArray())
            {
                if (a.Key != e.KeyCode || a.Shift != e.Shift || a.Control != e.Control || a.Alt != e.Alt)
                    continue;
                e.Handled = e.SuppressKeyPress = true;
                if (Owner.ReadOnly && !a.AllowReadOnly)
                    continue;
                a.Action?.Invoke(Owner, args);
                if (args.Cancel)
                    break;
            }
            if (e.Handled)
                return;
            bool edit = !Owner.ReadOnly;
            // Ctrl+Z, Y, C, X and V are handled here only when no keyboard action matched, because
            // this stub's KeyboardActions list starts empty, while SyntaxBox fills that list with
            // its default shortcuts.
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.Z: Owner.Undo(); break;
                    case Keys.Y: Owner.Redo(); break;
                    case Keys.C: Owner.Copy(); break;
                    case Keys.X: if (edit) Owner.Cut(); break;
                    case Keys.V: if (edit) Owner.Paste(); break;
                    default: return;
                }
                e.Handled = e.SuppressKeyPress = true;
            }
            else if (e.Modifiers == Keys.None && edit && e.KeyCode == Keys.Tab && Owner.TabsToSpaces)
            {
                int size = Math.Max(1, Owner.TabSize);
                ReplaceSelection(new string(' ', size - Selection.LogicalBounds.FirstColumn % size));
                e.Handled = e.SuppressKeyPress = true;
            }
            else if (e.Modifiers == Keys.None && edit && e.KeyCode == Keys.Enter && Owner.Indent != IndentStyle.None)
            {
                TextRange r = Selection.LogicalBounds;
                string line = doc[Math.Min(r.FirstRow, doc.Count - 1)].Text;
                int n = 0;
                while (n < line.Length && n < r.FirstColumn && (line[n] == ' ' || line[n] == '\t'))
                    n++;
                ReplaceSelection("\n" + line.Substring(0, n));
                e.Handled = e.SuppressKeyPress = true;
            }
        }

        internal void CopySelection()
        {
            if (!Selection.IsValid)
                return;
            DataObject data = new DataObject();
            data.SetData(DataFormats.UnicodeText, Selection.Text);
            if (Owner.CopyAsRTF)
                data.SetData(DataFormats.Rtf, ExportToRTF(true));
            Clipboard.SetDataObject(data, true);
        }

        #endregion

        #region Gutter and scroll bars

        private void AddBar(IScrollBar bar, DockStyle dock, ScrollEventHandler handler)
        {
            if (bar == null)
                return;
            bar.Minimum = 0;
            bar.Scroll += handler;
            Control c = bar as Control;
            if (c != null)
            {
                c.Dock = dock;
                Controls.Add(c);
            }
        }

        private int FirstVisibleRow
        {
            get { return Math.Max(0, Box.GetLineFromCharIndex(Box.GetCharIndexFromPosition(new Point(1, 1)))); }
        }

        private int VisibleRows
        {
            get { return Math.Max(1, Box.ClientSize.Height / Math.Max(1, View.RowHeight)); }
        }

        /// <summary>Refreshes once the box has finished what scrolled it.</summary>
        private void BeginInvokeRefresh()
        {
            if (refreshQueued || !IsHandleCreated)
                return;
            refreshQueued = true;
            BeginInvoke(new Action(() => { refreshQueued = false; RefreshChrome(); }));
        }

        /// <summary>Brings the gutter and the scroll bars up to date with the box.</summary>
        internal void RefreshChrome()
        {
            ColourVisible();
            int numbers = Owner.ShowLineNumbers ? TextRenderer.MeasureText(doc.Count.ToString(), Box.Font).Width + 4 : 0;
            int width = (Owner.ShowGutterMargin ? Owner.GutterWidth : 0) + numbers;
            if (gutter.Width != width)
                gutter.Width = width;
            gutter.BackColor = Owner.GutterMarginColor;
            gutter.Invalidate();
            if (barScrolling)
                return;
            int first = FirstVisibleRow, charWidth = View.CharWidth;
            SetBar(vbar, vstate, doc.Count - 1, VisibleRows, first);
            int longest = 0;
            foreach (Row r in doc)
                longest = Math.Max(longest, r.Text.Length);
            int x = Box.GetPositionFromCharIndex(BoxIndex(0, first)).X;
            SetBar(hbar, hstate, longest, Math.Max(1, Box.ClientSize.Width / charWidth), Math.Max(0, (1 - x + charWidth / 2) / charWidth));
        }

        private static void SetBar(IScrollBar bar, int[] state, int maximum, int largeChange, int value)
        {
            if (bar == null)
                return;
            maximum = Math.Max(0, maximum);
            value = Math.Max(0, Math.Min(value, Math.Max(0, maximum - largeChange + 1)));
            if (state[0] == maximum && state[1] == largeChange && state[2] == value)
                return;
            if (maximum < state[2])
                bar.Value = 0;
            bar.Maximum = maximum;
            bar.LargeChange = largeChange;
            bar.Value = value;
            state[0] = maximum;
            state[1] = largeChange;
            state[2] = value;
        }

        /// <summary>Scrolling the box means moving its caret to the row (or column) that comes into view.</summary>
        private void OnVScroll(object sender, ScrollEventArgs e)
        {
            vstate[2] = e.NewValue;
            int first = FirstVisibleRow;
            if (e.NewValue == first)
                return;
            int row = e.NewValue < first ? e.NewValue : Math.Min(doc.Count - 1, e.NewValue + VisibleRows - 1);
            ScrollBy(Caret.Position.X, row);
        }

        private void OnHScroll(object sender, ScrollEventArgs e)
        {
            hstate[2] = e.NewValue;
            int columns = Math.Max(1, Box.ClientSize.Width / View.CharWidth);
            int column = e.NewValue < Caret.Position.X ? e.NewValue : e.NewValue + columns - 1;
            ScrollBy(column, Caret.Position.Y);
        }

        private void ScrollBy(int column, int row)
        {
            barScrolling = true;
            try
            {
                Caret.Position = new TextPoint(Math.Min(column, doc[row].Text.Length), row);
                Box.ScrollToCaret();
            }
            finally
            {
                barScrolling = false;
            }
            gutter.Invalidate();
        }

        private void PaintGutter(object sender, PaintEventArgs e)
        {
            int margin = Owner.ShowGutterMargin ? Owner.GutterWidth : 0, height = View.RowHeight;
            Image mark = Owner.GutterIcons.Images.Count > 1 ? Owner.GutterIcons.Images[1] : null;
            for (int row = FirstVisibleRow; row < doc.Count; row++)
            {
                int start = Box.GetFirstCharIndexFromLine(row);
                if (start < 0)
                    break;
                int y = Box.GetPositionFromCharIndex(start).Y + Box.Top - gutter.Top;
                if (y > gutter.Height)
                    break;
                if (margin > 0 && doc[row].Bookmarked)
                {
                    e.Graphics.FillRectangle(Brushes.SteelBlue, 2, y + 2, Math.Max(4, margin - 6), Math.Max(4, height - 4));
                    if (mark != null)
                        e.Graphics.DrawImage(mark, 1, y);
                }
                if (Owner.ShowLineNumbers)
                    TextRenderer.DrawText(e.Graphics, (row + 1).ToString(), Box.Font, new Rectangle(margin, y, gutter.Width - margin - 2, height), Color.Teal, TextFormatFlags.Right);
            }
        }

        #endregion
    }
}
