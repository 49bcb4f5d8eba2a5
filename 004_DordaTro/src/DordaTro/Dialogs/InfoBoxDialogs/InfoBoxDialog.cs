using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Result = System.Windows.Forms.DialogResult;

namespace DordaTro.Dialogs.InfoBoxDialogs
{
    /// <summary>
    /// Message box with an icon, a bold caption, RTF or plain content and a row of buttons:
    /// the standard ones of Buttons, then CustomButtons, which close with 100, 101 and so on.
    /// AcceptButton and CancelButton name the results of the Enter and Escape buttons.
    /// Subclasses add an input control under the content.
    /// </summary>
    public class InfoBoxDialog : BaseForm
    {
        /// <summary>Result of the first custom button; the next ones count up from it.</summary>
        public const int FirstCustomResult = 100;

        private readonly PictureBox picture;
        private readonly Label lblCaption;
        private readonly RichTextBox txtContent;
        private readonly FlowLayoutPanel buttonRow;
        private readonly Panel editorPanel;
        private InfoBoxIcon icon = InfoBoxIcon.None;
        private int customResult = -1;

        public InfoBoxDialog()
        {
            picture = new PictureBox { Location = new Point(12, 12), Size = new Size(32, 32), SizeMode = PictureBoxSizeMode.CenterImage };
            lblCaption = new Label { Location = new Point(52, 12), Size = new Size(356, 32), Font = new Font(Font, FontStyle.Bold), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            txtContent = new RichTextBox
            {
                Location = new Point(52, 48), Size = new Size(356, 84), ReadOnly = true, BorderStyle = BorderStyle.None,
                BackColor = SystemColors.Control, TabStop = false, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
            };
            editorPanel = new Panel { Dock = DockStyle.Bottom, Height = 0, Padding = new Padding(52, 4, 12, 4) };
            buttonRow = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(8) };
            // Sized before the anchored controls are added, so they keep their places as it grows.
            ClientSize = new Size(420, 184);
            Controls.AddRange(new Control[] { txtContent, lblCaption, picture, editorPanel, buttonRow });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Buttons = InfoBoxButtons.OK;
        }

        public string Caption
        {
            get { return lblCaption.Text; }
            set { lblCaption.Text = value; }
        }

        /// <summary>RTF (as InfoBox.MakeRtf builds it) or plain text.</summary>
        public string Content
        {
            get { return txtContent.Text; }
            set
            {
                if (value != null && value.StartsWith("{\\rtf"))
                    txtContent.Rtf = value;
                else
                    txtContent.Text = value;
            }
        }

        public InfoBoxIcon InfoBoxIcon
        {
            get { return icon; }
            set
            {
                icon = value;
                picture.Image = GetIcon(value);
            }
        }

        public InfoBoxButtons Buttons { get; set; }
        public string[] CustomButtons { get; set; }
        public new int AcceptButton { get; set; }
        public new int CancelButton { get; set; }

        /// <summary>
        /// The pressed button: a DialogResult value, or FirstCustomResult and up for a custom
        /// button (which Form.DialogResult cannot hold).
        /// </summary>
        public new int DialogResult
        {
            get { return customResult >= 0 ? customResult : (int)base.DialogResult; }
        }

        private static Image GetIcon(InfoBoxIcon icon)
        {
            switch (icon)
            {
                case InfoBoxIcon.None: return null;
                case InfoBoxIcon.Warning: return SystemIcons.Warning.ToBitmap();
                case InfoBoxIcon.Stop:
                case InfoBoxIcon.Error:
                case InfoBoxIcon.Delete: return SystemIcons.Error.ToBitmap();
                case InfoBoxIcon.Question: return SystemIcons.Question.ToBitmap();
                default: return SystemIcons.Information.ToBitmap();
            }
        }

        /// <summary>Places an input control under the content.</summary>
        protected void SetEditor(Control editor, int height)
        {
            editor.Dock = DockStyle.Fill;
            editorPanel.Controls.Add(editor);
            editorPanel.Height = height + editorPanel.Padding.Vertical;
            // The content keeps its height, so it does not grow over the editor below it.
            txtContent.Anchor &= ~AnchorStyles.Bottom;
            ClientSize = new Size(ClientSize.Width, ClientSize.Height + editorPanel.Height);
        }

        protected override void OnLoad(EventArgs e)
        {
            List<KeyValuePair<string, int>> buttons = new List<KeyValuePair<string, int>>();
            switch (Buttons)
            {
                case InfoBoxButtons.OK: Add(buttons, "&OK", (int)Result.OK); break;
                case InfoBoxButtons.OKCancel: Add(buttons, "&OK", (int)Result.OK); Add(buttons, "&Cancel", (int)Result.Cancel); break;
                case InfoBoxButtons.AbortRetryIgnore: Add(buttons, "&Abort", (int)Result.Abort); Add(buttons, "&Retry", (int)Result.Retry); Add(buttons, "&Ignore", (int)Result.Ignore); break;
                case InfoBoxButtons.YesNoCancel: Add(buttons, "&Yes", (int)Result.Yes); Add(buttons, "&No", (int)Result.No); Add(buttons, "&Cancel", (int)Result.Cancel); break;
                case InfoBoxButtons.YesNo: Add(buttons, "&Yes", (int)Result.Yes); Add(buttons, "&No", (int)Result.No); break;
                case InfoBoxButtons.RetryCancel: Add(buttons, "&Retry", (int)Result.Retry); Add(buttons, "&Cancel", (int)Result.Cancel); break;
            }
            if (CustomButtons != null)
                for (int i = 0; i < CustomButtons.Length; i++)
                    Add(buttons, CustomButtons[i], FirstCustomResult + i);

            // The row flows right to left, so the buttons are added last first.
            for (int i = buttons.Count - 1; i >= 0; i--)
            {
                int result = buttons[i].Value;
                SimpleButton button = new SimpleButton { Text = buttons[i].Key, Size = new Size(90, 24) };
                if (result < FirstCustomResult)
                    button.DialogResult = (Result)result;
                else
                    button.Click += delegate { customResult = result; Close(); };
                buttonRow.Controls.Add(button);
                if (result == AcceptButton)
                    base.AcceptButton = button;
                if (result == CancelButton)
                    base.CancelButton = button;
            }
            base.OnLoad(e);
        }

        private static void Add(List<KeyValuePair<string, int>> buttons, string text, int result)
        {
            buttons.Add(new KeyValuePair<string, int>(text, result));
        }
    }
}
