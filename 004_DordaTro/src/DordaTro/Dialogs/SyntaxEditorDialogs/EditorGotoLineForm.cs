/*
 * Asks for a line number and, once the dialog closes with OK, moves the editor view's caret to
 * that line. The constructor reads the document's line count and the caret row to bound and
 * prefill the spin box, and OnFormClosed turns the 1-based entry back into the view's 0-based line
 * index.
 */
using System.Drawing;
using System.Windows.Forms;
using Alsing.Windows.Forms.SyntaxBox;
using DevExpress.XtraEditors;

namespace DordaTro.Dialogs.SyntaxEditorDialogs
{
    /// <summary>Modal box that moves the view's caret to the line number entered (1-based).</summary>
    public class EditorGotoLineForm : XtraForm
    {
        private readonly EditViewControl view;
        private readonly NumericUpDown numLine = new NumericUpDown { Location = new Point(12, 30), Width = 200, Minimum = 1 };

        public EditorGotoLineForm(EditViewControl view)
        {
            this.view = view;
            Text = "Go to line";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(224, 96);
            // Max(1, ...) keeps the range at least 1 to 1 even when the document has no lines.
            int lines = System.Math.Max(1, view.Document.Count);
            numLine.Maximum = lines;
            // The caret row is 0-based, so row 4 shows as 5; Min keeps the value inside the range
            // if the caret sits past the last line.
            numLine.Value = System.Math.Min(lines, view.Caret.Position.Y + 1);
            Controls.Add(new Label { Text = string.Format("&Line number (1 - {0}):", lines), Location = new Point(12, 10), AutoSize = true });
            Controls.Add(numLine);
            SimpleButton btnOK = new SimpleButton { Text = "&OK", DialogResult = DialogResult.OK, Location = new Point(12, 62), Size = new Size(96, 24) };
            SimpleButton btnCancel = new SimpleButton { Text = "&Cancel", DialogResult = DialogResult.Cancel, Location = new Point(116, 62), Size = new Size(96, 24) };
            Controls.AddRange(new Control[] { btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The caret moves only on OK, from the button or Enter through AcceptButton; Cancel or
            // Escape leaves it where it was.
            if (DialogResult == DialogResult.OK)
                view.GotoLine((int)numLine.Value - 1);
            base.OnFormClosed(e);
        }
    }
}
