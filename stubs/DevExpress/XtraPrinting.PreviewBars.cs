// Stand-in for the print preview bars of DevExpress.XtraPrinting.Preview (DevExpress WinForms suite):
// a bar manager for preview items and a check item bound to a printing system command; like the
// other bar items they show as tool strip items and only keep their settings.
using DevExpress.XtraBars;

namespace DevExpress.XtraPrinting.Preview
{
    public partial class PrintBarManager : BarManager { }

    public partial class PrintPreviewBarCheckItem : BarButtonItem
    {
        public PrintPreviewBarCheckItem() { ButtonStyle = BarButtonStyle.Check; }
        public PrintingSystemCommand Command { get; set; }
        public object ContextSpecifier { get; set; }
    }
}
