/*
 * An info box with a single text box, whose text is Value.
 */
using System.Windows.Forms;

namespace DordaTro.Dialogs.InfoBoxDialogs
{
    /// <summary>Info box with a text input.</summary>
    public class EditInfoBox : InfoBoxDialog
    {
        private readonly TextBox editor = new TextBox();

        public EditInfoBox()
        {
            // The editor area gets the text box's preferred height.
            SetEditor(editor, editor.PreferredHeight);
        }

        public string Value
        {
            get { return editor.Text; }
            set { editor.Text = value; }
        }
    }
}
