// Stand-in for more of DevExpress.XtraPrinting.Preview (DevExpress WinForms suite): the XLSX export
// and send images of the preview ribbon, blank like the others.
using System.Drawing;

namespace DevExpress.XtraPrinting.Preview
{
    public static partial class PrintRibbonControllerResources
    {
        public static Image RibbonPrintPreview_ExportXlsx { get { return Small; } }
        public static Image RibbonPrintPreview_SendXlsx { get { return Small; } }
        public static Image RibbonPrintPreview_SendXlsxLarge { get { return Large; } }
    }
}
