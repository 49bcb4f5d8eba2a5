/*
 * Holds one print preview page setup as plain properties marked for XML storage: paper and
 * orientation, margins, RTF report header and footer, a page header and footer, and the watermark.
 * The constructor calls Clear, so a new template never has null Margins, PageHeader, PageFooter or
 * Watermark; only the two RTF texts start null.
 */
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DordaTro.DataStorage;

namespace DordaTro.Dialogs
{
    /// <summary>
    /// A saved page setup (.previewx file): paper, margins, page header and footer, report
    /// header and footer and the watermark.
    /// </summary>
    [XmlStorageType(RootNodeName = "PrintPreview", ListNodeName = "Templates", ItemNodeName = "Template")]
    public class PrintPreviewTemplate
    {
        /// <summary>
        /// Text of a page header or footer, split into left, centered and right parts that share
        /// one font and one line alignment; a new instance leaves every member at its type's
        /// default.
        /// </summary>
        [XmlStorageType(RootNodeName = "PageArea", ListNodeName = "Areas", ItemNodeName = "Area")]
        public class PageArea
        {
            [XmlStorageProperty] public string ContentLeft { get; set; }
            [XmlStorageProperty] public string ContentCenter { get; set; }
            [XmlStorageProperty] public string ContentRight { get; set; }
            [XmlStorageProperty] public Font Font { get; set; }
            [XmlStorageProperty] public BrickAlignment LineAlignment { get; set; }
        }

        /// <summary>
        /// Carries settings for both a text and an image watermark; a new instance has only type
        /// defaults, so Clear supplies the values a fresh template starts with.
        /// </summary>
        [XmlStorageType(RootNodeName = "Watermark", ListNodeName = "Watermarks", ItemNodeName = "Watermark")]
        public class WatermarkSettings
        {
            [XmlStorageProperty] public Font Font { get; set; }
            [XmlStorageProperty] public Color ForeColor { get; set; }
            [XmlStorageProperty] public Image Image { get; set; }
            [XmlStorageProperty] public ContentAlignment ImageAlign { get; set; }
            [XmlStorageProperty] public bool ImageTiling { get; set; }
            [XmlStorageProperty] public int ImageTransparency { get; set; }
            [XmlStorageProperty] public ImageViewMode ImageViewMode { get; set; }
            [XmlStorageProperty] public string PageRange { get; set; }
            [XmlStorageProperty] public bool ShowBehind { get; set; }
            [XmlStorageProperty] public string Text { get; set; }
            [XmlStorageProperty] public DirectionMode TextDirection { get; set; }
            [XmlStorageProperty] public int TextTransparency { get; set; }
        }

        public PrintPreviewTemplate()
        {
            Clear();
        }

        [XmlStorageProperty] public PaperKind PaperKind { get; set; }
        [XmlStorageProperty] public bool Landscape { get; set; }
        [XmlStorageProperty] public Margins Margins { get; set; }
        [XmlStorageProperty] public string RtfReportHeader { get; set; }
        [XmlStorageProperty] public string RtfReportFooter { get; set; }
        [XmlStorageProperty] public PageArea PageHeader { get; set; }
        [XmlStorageProperty] public PageArea PageFooter { get; set; }
        [XmlStorageProperty] public WatermarkSettings Watermark { get; set; }

        /// <summary>Back to an A4 portrait page with 1 inch margins and no header, footer or watermark.</summary>
        public void Clear()
        {
            PaperKind = PaperKind.A4;
            Landscape = false;
            // Margins counts in hundredths of an inch, so 100 on each side gives the one inch
            // margins.
            Margins = new Margins(100, 100, 100, 100);
            RtfReportHeader = null;
            RtfReportFooter = null;
            PageHeader = new PageArea();
            PageFooter = new PageArea();
            // Text and PageRange start empty and Image null, while the red colour, forward
            // diagonal direction, transparency of 50 and placement behind the content are ready
            // for when a watermark text is set.
            Watermark = new WatermarkSettings
            {
                ForeColor = Color.Red,
                ImageAlign = ContentAlignment.MiddleCenter,
                PageRange = string.Empty,
                ShowBehind = true,
                Text = string.Empty,
                TextDirection = DirectionMode.ForwardDiagonal,
                TextTransparency = 50,
            };
        }
    }
}
