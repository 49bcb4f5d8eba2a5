using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;

namespace DordaTro.Dialogs
{
    /// <summary>
    /// Print preview and print or export commands for printable controls and RTF text, each
    /// through a printing system of its own.
    /// </summary>
    public static class Printing
    {
        /// <summary>Shows the control's document in the print preview.</summary>
        public static void PrintControl(IWin32Window owner, IPrintable printable)
        {
            using (PrintingSystem printingSystem = new PrintingSystem())
            using (PrintableComponentLink link = new PrintableComponentLink(printingSystem))
            {
                link.Component = printable;
                printingSystem.Links.Add(link);
                link.CreateDocument(printingSystem);
                ShowPreview(owner, printingSystem);
            }
        }

        public static void ExecutePrintCommand(IPrintable printable, PrintingSystemCommand command)
        {
            ExecutePrintCommand(printable, command, null);
        }

        /// <summary>Builds the control's document and runs the command on it (export, print …).</summary>
        public static void ExecutePrintCommand(IPrintable printable, PrintingSystemCommand command, object[] args)
        {
            using (PrintingSystem printingSystem = new PrintingSystem())
            using (PrintableComponentLink link = new PrintableComponentLink(printingSystem))
            {
                link.Component = printable;
                printingSystem.Links.Add(link);
                link.CreateDocument(printingSystem);
                printingSystem.ExecCommand(command, args);
            }
        }

        /// <summary>Shows the RTF text in the print preview; the preview builds its document when shown.</summary>
        public static void PrintRtfText(IWin32Window owner, string rtf)
        {
            using (PrintingSystem printingSystem = new PrintingSystem())
            using (RichTextBoxLink link = new RichTextBoxLink(printingSystem))
            {
                link.Rtf = rtf;
                printingSystem.Links.Add(link);
                ShowPreview(owner, printingSystem);
            }
        }

        public static void ExecutePrintCommandForRtf(string rtf, PrintingSystemCommand command)
        {
            using (PrintingSystem printingSystem = new PrintingSystem())
            using (RichTextBoxLink link = new RichTextBoxLink(printingSystem))
            {
                link.Rtf = rtf;
                printingSystem.Links.Add(link);
                link.CreateDocument(printingSystem);
                printingSystem.ExecCommand(command);
            }
        }

        private static void ShowPreview(IWin32Window owner, PrintingSystem printingSystem)
        {
            using (PrintPreviewForm form = new PrintPreviewForm())
            {
                form.PrintingSystem = printingSystem;
                form.ShowDialog(owner);
            }
        }
    }
}
