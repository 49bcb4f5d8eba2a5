/*
 * Shows a text value in a plain read-only window with both scroll bars and no word wrap, so long
 * lines keep their layout. The caller sets Caption and EditText and then calls ShowDialog.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DordaTro.Plugins.Grid.Forms
{
    /// <summary>
    /// Shows a long text value of a grid cell in a window of its own.
    /// </summary>
    public class MemoEditor : XtraForm
    {
        private readonly TextBox textBox = new TextBox();

        public MemoEditor()
        {
            textBox.Multiline = true;
            // Read-only, so the window only shows the value and nothing typed here reaches the
            // grid.
            textBox.ReadOnly = true;
            textBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            textBox.WordWrap = false;
            textBox.Dock = DockStyle.Fill;
            Controls.Add(textBox);
            ClientSize = new Size(480, 320);
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Caption and EditText only forward to the form title and the text box.
        /// </summary>
        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }

        public string EditText
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }
    }
}
