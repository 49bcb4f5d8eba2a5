// Stand-in for DevExpress.Utils (DevExpress WinForms suite): taking a font with its style into an
// appearance.
using System.Drawing;

namespace DevExpress.Utils
{
    public partial class AppearanceObject
    {
        public void ApplyFontAndStyle(Font font) { if (font != null) { Font = font; Options.UseFont = true; } }
    }
}
