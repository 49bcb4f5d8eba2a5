/*
 * Edits an RTF text in a resizable modal form whose RtfText reads and writes the editor directly,
 * so a value set before showing the form is what gets edited and reading it after OK returns the
 * changes.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DordaTro.Dialogs
{
    /// <summary>Modal editor of an RTF text with OK and Cancel.</summary>
    public class RichEditorForm : BaseForm
    {
        private readonly RichEditEx editor;

        public RichEditorForm()
        {
            SimpleButton btnOK = new SimpleButton { Text = "&OK", DialogResult = DialogResult.OK, Size = new Size(100, 24) };
            SimpleButton btnCancel = new SimpleButton { Text = "&Cancel", DialogResult = DialogResult.Cancel, Size = new Size(100, 24) };
            // Right-to-left flow puts the first control, Cancel, at the right edge and OK to its
            // left.
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { btnCancel, btnOK });
            editor = new RichEditEx { Dock = DockStyle.Fill };
            // The fill editor is added before the bottom panel because docking starts from the
            // last added control, so the panel claims its strip first and the editor fills the
            // rest.
            Controls.Add(editor);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(600, 400);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            Text = "Editor";
        }

        public string RtfText
        {
            get { return editor.RtfText; }
            set { editor.RtfText = value; }
        }
    }
}
