// Stand-in for Alsing SyntaxBox (Alsing.Windows.Forms.SyntaxBox): keyboard actions of the editor,
// row paint events and the indent style.
using System;
using System.Windows.Forms;
using Alsing.SourceCode;

namespace Alsing.Windows.Forms.SyntaxBox
{
    public delegate void ActionDelegate(object sender, KeyboardActionEventArgs e);

    public class KeyboardActionEventArgs : EventArgs
    {
        /// <summary>Set by an action to keep later actions bound to the same key from running.</summary>
        public bool Cancel { get; set; }
    }

    /// <summary>A key with its modifiers bound to an action; the key is not typed when an action runs.</summary>
    public class KeyboardAction
    {
        public KeyboardAction(Keys key, bool shift, bool control, bool alt, bool allowReadOnly, ActionDelegate action)
        {
            Key = key;
            Shift = shift;
            Control = control;
            Alt = alt;
            AllowReadOnly = allowReadOnly;
            Action = action;
        }

        public Keys Key { get; set; }
        public bool Shift { get; set; }
        public bool Control { get; set; }
        public bool Alt { get; set; }
        /// <summary>Whether the action also runs while the editor is read-only.</summary>
        public bool AllowReadOnly { get; set; }
        public ActionDelegate Action { get; set; }
    }

    public class RowPaintEventArgs : EventArgs
    {
        internal RowPaintEventArgs(Row row)
        {
            Row = row;
        }

        public Row Row { get; private set; }
    }

    public delegate void RowPaintHandler(object sender, RowPaintEventArgs e);

    /// <summary>How Enter indents the new row: not at all, or as the row it breaks.</summary>
    public enum IndentStyle
    {
        None,
        Scope
    }
}
