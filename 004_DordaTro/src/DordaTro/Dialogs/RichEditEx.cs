using DevExpress.XtraRichEdit;

namespace DordaTro.Dialogs
{
    /// <summary>The dialogs' rich text editor (RTF, HTML or plain text).</summary>
    public class RichEditEx : RichEditControl
    {
    }
}
