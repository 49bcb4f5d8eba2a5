// Stand-in for DevExpress.XtraRichEdit (DevExpress WinForms suite): the rich edit control is a
// Windows Forms RichTextBox; its text is read and written as RTF, plain text or simple HTML.
using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit
{
    public enum RichEditViewType { PrintLayout, Draft, Simple }

    public partial class RichEditControl : RichTextBox
    {
        public RichEditViewType ActiveViewType { get; set; }

        /// <summary>The document as RTF; text that is not RTF is taken as plain text.</summary>
        public string RtfText
        {
            get { return Rtf; }
            set
            {
                if (value != null && value.TrimStart().StartsWith("{\\rtf")) Rtf = value;
                else Text = value;
            }
        }

        /// <summary>The text in paragraphs; tags of a set value are dropped.</summary>
        public string HtmlText
        {
            get { return "<html><body><p>" + WebUtility.HtmlEncode(Text).Replace("\n", "</p><p>") + "</p></body></html>"; }
            set { Text = value == null ? null : WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(value, "</p>|<br */?>", "\n", RegexOptions.IgnoreCase), "<[^>]*>", "")).Trim(); }
        }
    }
}
