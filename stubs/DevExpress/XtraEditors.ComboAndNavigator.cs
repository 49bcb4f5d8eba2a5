// Stand-in for DevExpress.XtraEditors, XtraGrid and XtraVerticalGrid (DevExpress WinForms suite):
// combo box cell editor settings and value events, grid navigator page buttons and text, and the
// vertical grid's header width and hit test (the record, i.e. column, under a point).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemComboBox
    {
        public event CancelEventHandler QueryPopUp;
        public event ConvertEditValueEventHandler ParseEditValue, FormatEditValue;
        public bool PopupSizeable { get; set; }
        public bool Sorted { get; set; }
    }
}

namespace DevExpress.XtraGrid
{
    public partial class NavigatorButtons
    {
        public NavigatorButton NextPage { get; } = new NavigatorButton();
        public NavigatorButton PrevPage { get; } = new NavigatorButton();
    }

    public partial class ControlNavigator
    {
        public XtraEditors.NavigatorButtonsTextLocation TextLocation { get; set; }
        public string TextStringFormat { get; set; }
    }
}

namespace DevExpress.XtraVerticalGrid
{
    public partial class VGridHitInfo
    {
        public int RecordIndex { get; internal set; } = -1;
    }

    public partial class VGridControl
    {
        public int RowHeaderWidth { get { return RowHeadersWidth; } set { RowHeadersWidth = value; } }
        public VGridHitInfo CalcHitInfo(Point point)
        {
            return new VGridHitInfo { RecordIndex = HitTest(point.X, point.Y).ColumnIndex };
        }
    }
}
