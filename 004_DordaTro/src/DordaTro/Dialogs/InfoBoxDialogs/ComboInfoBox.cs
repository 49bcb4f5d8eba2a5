/*
 * An info box with an editable combo box: Value is the box's text, which may be typed or chosen,
 * and Items is its list.
 */
using System.Windows.Forms;

namespace DordaTro.Dialogs.InfoBoxDialogs
{
    /// <summary>Info box with a choice from a list (a value may also be typed).</summary>
    public class ComboInfoBox : InfoBoxDialog
    {
        private readonly ComboBox editor = new ComboBox();

        public ComboInfoBox()
        {
            SetEditor(editor, editor.PreferredHeight);
        }

        public string Value
        {
            get { return editor.Text; }
            set { editor.Text = value; }
        }

        public string[] Items
        {
            get
            {
                string[] items = new string[editor.Items.Count];
                // The getter returns a new array on each call; changing it leaves the combo's list
                // as it was.
                editor.Items.CopyTo(items, 0);
                return items;
            }
            set
            {
                // The typed text is saved before clearing and put back afterwards, so replacing
                // the list keeps the current value.
                string text = editor.Text;
                editor.Items.Clear();
                if (value != null)
                    editor.Items.AddRange(value);
                editor.Text = text;
            }
        }
    }
}
