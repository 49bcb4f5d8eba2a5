/*
 * Finds and replaces text in an EditViewControl from a small tool window. Find next passes the
 * text and the case, whole word and regex options to the view's own search. Replace and Replace
 * all build a Regex from the same options with CreateRegex and work on the selection or on the
 * whole document text.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Alsing.Windows.Forms.SyntaxBox;
using DevExpress.XtraEditors;
using DordaTro.Common;

namespace DordaTro.Dialogs.SyntaxEditorDialogs
{
    /// <summary>
    /// Modeless find (and replace) box over a syntax edit view: find next, replace the found
    /// text and find again, or replace every match.
    /// </summary>
    public class EditorFindReplaceForm : XtraForm
    {
        private readonly EditViewControl view;
        private readonly TextBox txtFind = new TextBox();
        private readonly TextBox txtReplace = new TextBox();
        private readonly CheckBox chkCase = new CheckBox { Text = "Match &case", AutoSize = true };
        private readonly CheckBox chkWord = new CheckBox { Text = "Match &whole word", AutoSize = true };
        private readonly CheckBox chkRegex = new CheckBox { Text = "Use regular e&xpressions", AutoSize = true };

        public EditorFindReplaceForm(EditViewControl view, string initialText, bool replace)
        {
            this.view = view;
            Text = replace ? "Replace" : "Find";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(400, replace ? 150 : 122);

            // y is the top of the next row: Find sits at 12, Replace (if shown) at 40, and the
            // check boxes follow 22 apart from 40 or 68.
            int y = 12;
            AddRow("Fi&nd what:", txtFind, ref y);
            if (replace)
                AddRow("Re&place with:", txtReplace, ref y);
            chkCase.Location = new Point(12, y);
            chkWord.Location = new Point(12, y + 22);
            chkRegex.Location = new Point(12, y + 44);
            Controls.AddRange(new Control[] { chkCase, chkWord, chkRegex });

            SimpleButton btnFind = AddButton("&Find next", 12, (s, e) => FindNext());
            AcceptButton = btnFind;
            if (replace)
            {
                AddButton("&Replace", 40, (s, e) => Replace());
                AddButton("Replace &all", 68, (s, e) => ReplaceAll());
            }
            // Close takes the slot after the last button, 40 or 96; as CancelButton it also
            // answers Escape.
            CancelButton = AddButton("Close", replace ? 96 : 40, (s, e) => Close());
            txtFind.Text = initialText;
        }

        private void AddRow(string caption, TextBox box, ref int y)
        {
            Controls.Add(new Label { Text = caption, Location = new Point(12, y + 3), AutoSize = true });
            box.Location = new Point(100, y);
            box.Width = 190;
            Controls.Add(box);
            y += 28;
        }

        private SimpleButton AddButton(string text, int y, EventHandler click)
        {
            SimpleButton button = new SimpleButton { Text = text, Location = new Point(300, y), Size = new Size(88, 24) };
            button.Click += click;
            Controls.Add(button);
            return button;
        }

        private Regex CreateRegex()
        {
            // Without the regex option the text is escaped, so a.b becomes a\.b and matches only
            // itself; whole word then gives \b(?:a\.b)\b, the group keeping an alternation like
            // x|y inside both boundaries.
            string pattern = chkRegex.Checked ? txtFind.Text : Regex.Escape(txtFind.Text);
            if (chkWord.Checked)
                pattern = "\\b(?:" + pattern + ")\\b";
            // Multiline lets ^ and $ match at every line of the document text.
            return new Regex(pattern, RegexOptions.Multiline | (chkCase.Checked ? RegexOptions.None : RegexOptions.IgnoreCase));
        }

        private bool FindNext()
        {
            if (string.IsNullOrEmpty(txtFind.Text))
                return false;
            try
            {
                if (view.FindNext(txtFind.Text, chkCase.Checked, chkWord.Checked, chkRegex.Checked))
                    return true;
            }
            catch (ArgumentException ex)
            {
                InfoBox.Show(this, Parameters.ApplicationName, "Invalid regular expression.", ex.Message, InfoBoxDialogs.InfoBoxIcon.Error, InfoBoxDialogs.InfoBoxButtons.OK);
                return false;
            }
            InfoBox.Show(this, Parameters.ApplicationName, "Text not found.", string.Format("\"{0}\" was not found.", txtFind.Text), InfoBoxDialogs.InfoBoxIcon.Information, InfoBoxDialogs.InfoBoxButtons.OK);
            return false;
        }

        /// <summary>Replaces the selection when it is a match, then finds the next one.</summary>
        private void Replace()
        {
            string selected = view.Selection.Text;
            Match m = string.IsNullOrEmpty(selected) ? null : CreateRegex().Match(selected);
            // Only a selection matched from its first to its last character is replaced: searching
            // cat with cats selected gives a match of length 3 against 4, so the selection stays
            // and only the next match is found.
            if (m != null && m.Success && m.Index == 0 && m.Length == selected.Length)
                view.ReplaceSelection(chkRegex.Checked ? m.Result(txtReplace.Text) : txtReplace.Text);
            FindNext();
        }

        private void ReplaceAll()
        {
            if (string.IsNullOrEmpty(txtFind.Text))
                return;
            Regex regex = CreateRegex();
            string text = view.Document.Text;
            int count = regex.Matches(text).Count;
            if (count > 0)
                view.Document.Text = chkRegex.Checked ? regex.Replace(text, txtReplace.Text) : regex.Replace(text, txtReplace.Text.Replace("$", "$$"));
            InfoBox.Show(this, Parameters.ApplicationName, "Replace all", string.Format("{0} occurrence(s) replaced.", count), InfoBoxDialogs.InfoBoxIcon.Information, InfoBoxDialogs.InfoBoxButtons.OK);
        }
    }
}
