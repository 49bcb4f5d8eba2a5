// Stand-in for more of DevExpress.XtraBars.Docking (DevExpress WinForms suite): the active panel of
// a dock manager (shown and brought to the front of its tabbed container), the dock side a panel
// is restored to, and panel options that are only kept.
namespace DevExpress.XtraBars.Docking
{
    public partial class DockManager
    {
        DockPanel activePanel;

        public DockPanel ActivePanel
        {
            get { return activePanel; }
            set
            {
                activePanel = value;
                if (value == null) return;
                value.Visible = true;
                DockPanel container = value.Parent as DockPanel;
                if (container != null) container.ActiveChild = value;
                else value.BringToFront();
            }
        }
    }

    public partial class DockPanel
    {
        public DockingStyle SavedDock { get; set; }
        public int SavedIndex { get; set; }
    }

    public partial class DockPanelOptions
    {
        public bool AllowFloating { get; set; } = true;
        public bool FloatOnDblClick { get; set; } = true;
        public bool ShowAutoHideButton { get; set; } = true;
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public partial class RibbonPageGroup
    {
        public bool AllowMinimize { get; set; } = true;
        public bool AllowTextClipping { get; set; } = true;
    }

    public partial class RibbonControl
    {
        /// <summary>The control's right-click menu is shown by the control itself.</summary>
        public void SetPopupContextMenu(System.Windows.Forms.Control control, PopupMenu menu)
        {
            control.MouseUp += (sender, e) =>
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right && menu != null)
                    menu.ShowPopup(control.PointToScreen(e.Location));
            };
        }
    }
}

namespace DevExpress.XtraTreeList
{
    public partial class TreeListOptionsBehavior
    {
        public bool MoveOnEdit { get; set; }
    }

    public partial class TreeListOptionsView
    {
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
    }
}
