/*
 * An info box with a masked text box; Value is its text and Mask its input mask.
 */
using System.Windows.Forms;

namespace DordaTro.Dialogs.InfoBoxDialogs
{
    /// <summary>Info box with a text input that follows a mask.</summary>
    public class MaskEditInfoBox : InfoBoxDialog
    {
        private readonly MaskedTextBox editor = new MaskedTextBox();

        public MaskEditInfoBox()
        {
            SetEditor(editor, editor.PreferredHeight);
        }

        public string Value
        {
            get { return editor.Text; }
            set { editor.Text = value; }
        }

        public string Mask
        {
            get { return editor.Mask; }
            // Null is turned into an empty mask, so setting null removes the mask.
            set { editor.Mask = value ?? string.Empty; }
        }
    }
}
