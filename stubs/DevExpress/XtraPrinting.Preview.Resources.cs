// Stand-in for more of DevExpress.XtraPrinting.Preview (DevExpress WinForms suite): the preview's
// document group image, blank like the others.
using System.Drawing;

namespace DevExpress.XtraPrinting.Preview
{
    public static partial class PrintRibbonControllerResources
    {
        public static Image RibbonPrintPreview_Document { get { return Small; } }
    }
}
