/*
 * A modal memo dialog with a caption line, an optional link and the edited text, closed with OK or
 * Cancel. Text is overridden to mean the memo's contents, so the window title is set through
 * base.Text: first to the application name, then to each new Caption. The link shows only while
 * LinkText is not empty, and clicking it starts LinkURL.
 */
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DordaTro.Dialogs
{
    /// <summary>
    /// Modal memo box: a caption line, an optional web link, the text and OK/Cancel. Text (and
    /// MemoText) is the edited text, as the callers read it; the caption is also the window title.
    /// </summary>
    public class MemoEditor : BaseForm, IMemoHolder
    {
        private readonly MemoEdit memo = new MemoEdit { Dock = DockStyle.Fill };
        private readonly LabelControl lblCaption = new LabelControl { Dock = DockStyle.Top, Height = 22, Padding = new Padding(4) };
        /// <summary>
        /// Placed at a fixed position in the bottom panel, left of the right-docked buttons.
        /// </summary>
        private readonly LinkLabel link = new LinkLabel { Location = new Point(6, 9), AutoSize = true, Visible = false };

        public MemoEditor()
        {
            SimpleButton btnOK = new SimpleButton { Text = "&OK", DialogResult = DialogResult.OK, Size = new Size(100, 24) };
            SimpleButton btnCancel = new SimpleButton { Text = "&Cancel", DialogResult = DialogResult.Cancel, Size = new Size(100, 24) };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Right, Width = 216, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { btnCancel, btnOK });
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            bottom.Controls.AddRange(new Control[] { buttons, link });
            // A click does nothing while LinkURL is null or empty.
            link.LinkClicked += delegate { if (!string.IsNullOrEmpty(LinkURL)) Process.Start(LinkURL); };
            // The fill memo is added first, so the caption and the bottom panel claim their edges
            // before the memo takes the rest.
            Controls.AddRange(new Control[] { memo, lblCaption, bottom });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(500, 300);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            // base.Text is needed here because Text itself is overridden to reach the memo.
            base.Text = Common.Parameters.ApplicationName;
        }

        public string Caption
        {
            get { return lblCaption.Text; }
            // One value sets both the caption line and the window title.
            set { lblCaption.Text = value; base.Text = value; }
        }

        public string LinkText
        {
            get { return link.Text; }
            // An empty or null link text also hides the link.
            set { link.Text = value; link.Visible = !string.IsNullOrEmpty(value); }
        }

        public string LinkURL { get; set; }

        /// <summary>The edited text (not the window title).</summary>
        public override string Text
        {
            get { return memo.Text; }
            set { memo.Text = value; }
        }

        /// <summary>
        /// Same value as Text, under a name that can't be confused with the window title.
        /// </summary>
        public string MemoText
        {
            get { return memo.Text; }
            set { memo.Text = value; }
        }
    }
}
