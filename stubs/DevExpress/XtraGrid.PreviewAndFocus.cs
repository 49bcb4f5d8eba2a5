// Stand-in for more of DevExpress.XtraGrid (DevExpress WinForms suite): the grid view's preview
// row and focus rectangle settings, column header and focused cell options, and the layout view's
// hidden items and header panel options; the stand-in keeps them.
using System.Collections.Generic;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public partial class GridView
    {
        public string PreviewFieldName { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public partial class ViewOptionsView
    {
        public bool ShowPreview { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
    }

    public partial class ViewOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    public partial class LayoutViewOptionsHeaderPanel
    {
        public bool EnableCustomizeButton { get; set; } = true;
        public bool ShowCustomizeButton { get; set; } = true;
    }

    public partial class LayoutView
    {
        public List<object> HiddenItems { get; } = new List<object>();
        public LayoutViewOptionsHeaderPanel OptionsHeaderPanel { get; } = new LayoutViewOptionsHeaderPanel();
    }
}
