/*
 * Edits report headers and footers and saves or loads print templates for the preview form. Ribbon
 * handlers open an RTF editor seeded from the first link's report header or footer, write the
 * result to every link, and rebuild the document. SaveTemplate copies into a template the first
 * link's page header and footer, paper, margins and RTF texts, and the printing system's
 * watermark. Loading a template from the template root folder passes it to LoadTemplate and then
 * regenerates the document. OK and Cancel set the dialog result when the form is shown modally,
 * and close it otherwise.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraBars;
using DordaTro.Dialogs;
using DordaTro.Common;

namespace DordaTro.Dialogs
{
    public partial class PrintPreviewForm : BaseRibbonForm
    {
        /// <summary>
        /// Reads the RTF from the first link only but writes the edited text to every link, so
        /// afterward all links share one header or footer. Returns without doing anything when
        /// there is no printing system or no links.
        /// </summary>
        private void EditRtfReport(bool isHeader)
        {
            PrintingSystem printingSystem = this.PrintingSystem;

            if (printingSystem == null)
                return;

            if (printingSystem.Links.Count <= 0)
                return;

            using (RichEditorForm frm = new RichEditorForm())
            {
                LinkBase link = printingSystem.Links[0];
                frm.RtfText = isHeader ? link.RtfReportHeader : link.RtfReportFooter;

                // Only an OK result changes the links. On cancel the links keep their text, yet
                // the document is still rebuilt below.
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    foreach (LinkBase link2 in printingSystem.Links)
                    {
                        if (isHeader)
                            link2.RtfReportHeader = Utils.NullString(frm.RtfText);
                        else
                            link2.RtfReportFooter = Utils.NullString(frm.RtfText);
                    }
                }
            }

            // Runs after the editor is disposed, whatever the dialog result was, so the preview
            // shows the links' current RTF.
            CreateDocumentFromLinks();
        }

        private void OnEditHeaderClick(object sender, ItemClickEventArgs e)
        {
            EditRtfReport(true);
        }

        private void OnEditFooterClick(object sender, ItemClickEventArgs e)
        {
            EditRtfReport(false);
        }

        /// <summary>
        /// Clears the template first, so anything not read stays at its cleared value. With no
        /// printing system nothing more is set, and with no links only the watermark is copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveTemplate(PrintPreviewTemplate template)
        {
            template.Clear();

            PrintingSystem printingSystem = this.PrintingSystem;

            if (printingSystem != null)
            {
                LinkBase link = null;

                if (printingSystem.Links.Count > 0)
                    link = printingSystem.Links[0];

                if (link != null)
                {
                    // The cast yields null when the link's page header/footer object is of another
                    // type. Page header and footer then stay cleared, but paper, margins and RTF
                    // are still copied.
                    PageHeaderFooter pageHF = link.PageHeaderFooter as PageHeaderFooter;

                    if (pageHF != null)
                    {
                        int count = pageHF.Header.Content.Count;

                        // Content entries map by position: index 0 to left, 1 to center, 2 to
                        // right. For example, a header with two entries gets left and center and a
                        // null right. Entries past the third are not saved.
                        template.PageHeader.ContentLeft = count > 0 ? pageHF.Header.Content[0] : null;
                        template.PageHeader.ContentCenter = count > 1 ? pageHF.Header.Content[1] : null;
                        template.PageHeader.ContentRight = count > 2 ? pageHF.Header.Content[2] : null;
                        template.PageHeader.Font = CloneFontOrDefault(pageHF.Header.Font);
                        template.PageHeader.LineAlignment = pageHF.Header.LineAlignment;

                        count = pageHF.Footer.Content.Count;

                        template.PageFooter.ContentLeft = count > 0 ? pageHF.Footer.Content[0] : null;
                        template.PageFooter.ContentCenter = count > 1 ? pageHF.Footer.Content[1] : null;
                        template.PageFooter.ContentRight = count > 2 ? pageHF.Footer.Content[2] : null;
                        template.PageFooter.Font = CloneFontOrDefault(pageHF.Footer.Font);
                        template.PageFooter.LineAlignment = pageHF.Footer.LineAlignment;
                    }

                    template.PaperKind = link.PaperKind;
                    template.Landscape = link.Landscape;
                    // Margins and, below, the watermark image are copied with Clone, so the
                    // template holds its own objects rather than the link's.
                    template.Margins = (Margins)link.Margins.Clone();

                    template.RtfReportHeader = link.RtfReportHeader;
                    template.RtfReportFooter = link.RtfReportFooter;
                }

                template.Watermark.Font = CloneFontOrDefault(printingSystem.Watermark.Font);
                template.Watermark.ForeColor = printingSystem.Watermark.ForeColor;
                template.Watermark.Image = printingSystem.Watermark.Image != null ? (Image)printingSystem.Watermark.Image.Clone() : null;
                template.Watermark.ImageAlign = printingSystem.Watermark.ImageAlign;
                template.Watermark.ImageTiling = printingSystem.Watermark.ImageTiling;
                template.Watermark.ImageTransparency = printingSystem.Watermark.ImageTransparency;
                template.Watermark.ImageViewMode = printingSystem.Watermark.ImageViewMode;
                template.Watermark.PageRange = printingSystem.Watermark.PageRange;
                template.Watermark.ShowBehind = printingSystem.Watermark.ShowBehind;
                template.Watermark.Text = printingSystem.Watermark.Text;
                template.Watermark.TextDirection = printingSystem.Watermark.TextDirection;
                template.Watermark.TextTransparency = printingSystem.Watermark.TextTransparency;
            }
        }

        /// <summary>
        /// Disposes the designer components only when called with disposing true, then lets the
        /// base form release its own resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void OnLoadTemplateClick(object sender, ItemClickEventArgs e)
        {
            // A null template leaves the preview unchanged. Otherwise it is applied before the
            // document is rebuilt, so the new settings show.
            PrintPreviewTemplate template = PrintPreviewUtils.GetPrintPreviewTemplate(this, Parameters.TemplateRootFolder);

            if (template != null)
            {
                LoadTemplate(template);
                CreateDocumentFromLinks();
            }
        }

        private void OnCancelClick(object sender, ItemClickEventArgs e)
        {
            // Setting DialogResult ends a modal form. A modeless form has to be closed explicitly.
            if (Modal)
                DialogResult = DialogResult.Cancel;
            else
                Close();
        }

        private void OnOkClick(object sender, ItemClickEventArgs e)
        {
            if (Modal)
                DialogResult = DialogResult.OK;
            else
                Close();
        }
    }
}
