// Stand-in for Alsing SyntaxBox (Alsing.Windows.Forms.SyntaxBoxControl): the editor control. It
// shows its SyntaxDocument in one edit view (GetNewView) and offers the editing commands,
// bookmarks, keyboard actions and display settings. Settings that a plain text box cannot show
// (folding, split views, tab guides, white space, info tips, auto lists) are held only.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Alsing.SourceCode;
using Alsing.Windows.Forms.SyntaxBox;

namespace Alsing.Windows.Forms
{
    public enum ActiveView
    {
        BottomRight
    }

    public enum BorderStyle
    {
        None
    }

    public class SyntaxBoxControl : UserControl
    {
        private SyntaxDocument document = new SyntaxDocument();
        private string fontName = "Courier New";
        private bool showLineNumbers = true, showGutterMargin = true;
        private int gutterWidth = 19;
        private Color gutterMarginColor = SystemColors.Control;

        public event EventHandler SelectionChange;
        public event RowPaintHandler RenderRow;

        public SyntaxBoxControl()
        {
            KeyboardActions = new List<KeyboardAction>();
            GutterIcons = new ImageList();
            // Index 0 is the breakpoint image, 1 the bookmark image; both start blank.
            GutterIcons.Images.Add(new Bitmap(16, 16));
            GutterIcons.Images.Add(new Bitmap(16, 16));
            TabSize = 4;
            ActiveViewControl = GetNewView();
            ActiveViewControl.Dock = DockStyle.Fill;
            Controls.Add(ActiveViewControl);
        }

        /// <summary>Creates the view that shows the document.</summary>
        protected virtual SplitViewChildControl GetNewView()
        {
            return new EditViewControl(this);
        }

        public SplitViewChildControl ActiveViewControl { get; private set; }

        private EditViewControl View
        {
            get { return ActiveViewControl as EditViewControl; }
        }

        public SyntaxDocument Document
        {
            get { return document; }
            set
            {
                document = value ?? new SyntaxDocument();
                View?.Attach(document);
            }
        }

        public List<KeyboardAction> KeyboardActions { get; private set; }

        public ImageList GutterIcons { get; private set; }

        public Caret Caret { get { return View.Caret; } }

        public Selection Selection { get { return View.Selection; } }

        public bool ReadOnly
        {
            get { return View.Box.ReadOnly; }
            set { View.Box.ReadOnly = value; }
        }

        public string FontName
        {
            get { return fontName; }
            set
            {
                fontName = value;
                View?.SetFont(new Font(value, 10f));
            }
        }

        public int ClientHeight { get { return ClientSize.Height; } }

        public int ClientWidth { get { return ClientSize.Width; } }

        #region Editing commands

        public bool CanUndo { get { return document.CanUndo; } }

        public bool CanRedo { get { return document.CanRedo; } }

        public bool CanCopy { get { return Selection.IsValid; } }

        public bool CanPaste { get { return !ReadOnly && Clipboard.ContainsText(); } }

        public bool CopyAsRTF { get; set; }

        public void Undo()
        {
            TextPoint p = document.Undo();
            if (p != null)
                Caret.Position = p;
        }

        public void Redo()
        {
            TextPoint p = document.Redo();
            if (p != null)
                Caret.Position = p;
        }

        /// <summary>Copies the selection as text, and as RTF too when CopyAsRTF is set.</summary>
        public void Copy()
        {
            View.CopySelection();
        }

        public void Cut()
        {
            if (!Selection.IsValid)
                return;
            Copy();
            View.ReplaceSelection("");
        }

        public void Paste()
        {
            if (Clipboard.ContainsText())
                View.ReplaceSelection(Clipboard.GetText());
        }

        public void ScrollIntoView()
        {
            View.ScrollIntoView();
        }

        /// <summary>Held only, like the document's Folding.</summary>
        public void GenerateFoldingMarkers()
        {
        }

        #endregion

        #region Bookmarks

        public void ToggleBookmark()
        {
            Row row = document[Math.Max(0, Math.Min(Caret.Position.Y, document.Count - 1))];
            row.Bookmarked = !row.Bookmarked;
        }

        public void GotoNextBookmark()
        {
            GotoBookmark(1);
        }

        public void GotoPreviousBookmark()
        {
            GotoBookmark(-1);
        }

        /// <summary>Moves the caret to the next bookmarked row in the direction, going round the document's end.</summary>
        private void GotoBookmark(int step)
        {
            int count = document.Count, current = Math.Max(0, Math.Min(Caret.Position.Y, count - 1));
            for (int i = 1; i <= count; i++)
            {
                int row = ((current + step * i) % count + count) % count;
                if (document[row].Bookmarked)
                {
                    Caret.Position = new TextPoint(0, row);
                    ScrollIntoView();
                    return;
                }
            }
        }

        #endregion

        #region Display settings

        public bool ShowLineNumbers
        {
            get { return showLineNumbers; }
            set { showLineNumbers = value; View?.RefreshChrome(); }
        }

        public bool ShowGutterMargin
        {
            get { return showGutterMargin; }
            set { showGutterMargin = value; View?.RefreshChrome(); }
        }

        public int GutterWidth
        {
            get { return gutterWidth; }
            set { gutterWidth = value; View?.RefreshChrome(); }
        }

        public Color GutterMarginColor
        {
            get { return gutterMarginColor; }
            set { gutterMarginColor = value; View?.RefreshChrome(); }
        }

        public IndentStyle Indent { get; set; }

        public IndentStyle IndentStyle
        {
            get { return Indent; }
            set { Indent = value; }
        }

        public int TabSize { get; set; }
        public bool TabsToSpaces { get; set; }
        public bool ShowEOLMarker { get; set; }
        public bool ShowScopeIndicator { get; set; }
        public bool ShowTabGuides { get; set; }
        public bool ShowWhitespace { get; set; }
        public bool SplitView { get; set; }
        /// <summary>
        /// Held only: this stub never paints the caret's row in HighLightedLineColor, while
        /// SyntaxBox does so when this is set.
        /// </summary>
        public bool HighLightActiveLine { get; set; }
        public Color HighLightedLineColor { get; set; }
        public ActiveView ActiveView { get; set; }
        public bool AllowBreakPoints { get; set; }
        public bool AutoListAutoSelect { get; set; }
        public TextPoint AutoListPosition { get; set; }
        public string AutoListSelectedText { get; set; }
        public bool AutoListVisible { get; set; }
        public new BorderStyle BorderStyle { get; set; }
        public int InfoTipCount { get; set; }
        public TextPoint InfoTipPosition { get; set; }
        public int InfoTipSelectedIndex { get; set; }
        public bool InfoTipVisible { get; set; }
        public bool LockCursorUpdate { get; set; }
        public bool SmoothScroll { get; set; }
        public int SplitviewH { get; set; }
        public int SplitviewV { get; set; }
        public Color TabGuideColor { get; set; }
        public Color WhitespaceColor { get; set; }

        #endregion

        #region Events and focus

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            if (View != null)
                View.Box.BackColor = BackColor;
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            if (View != null)
                View.Box.ForeColor = ForeColor;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            View?.Box.Focus();
        }

        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            base.OnInvalidated(e);
            View?.RefreshChrome();
        }

        internal void RaiseSelectionChange()
        {
            SelectionChange?.Invoke(this, EventArgs.Empty);
        }

        internal void RaiseRenderRow(Row row)
        {
            RenderRow?.Invoke(this, new RowPaintEventArgs(row));
        }

        internal void RaiseKeyDown(KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        internal void RaiseKeyPress(KeyPressEventArgs e)
        {
            OnKeyPress(e);
        }

        #endregion
    }
}
