// Stand-in for more of DevExpress.XtraLayout (DevExpress WinForms suite): the spacing of a layout
// group, which the stand-in keeps without using it.
namespace DevExpress.XtraLayout.Utils
{
    public partial struct Padding
    {
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; }
        public int Right { get; }
        public int Top { get; }
        public int Bottom { get; }
    }
}

namespace DevExpress.XtraLayout
{
    public partial class LayoutControlGroup
    {
        public Utils.Padding Spacing { get; set; }
    }
}
