// Stand-in for DevExpress.XtraNavBar (DevExpress WinForms suite): navigation pane settings and
// groups that hold a control container; the container fills the nav bar.
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    public enum NavBarViewKind { Default, ExplorerBar, NavigationPane, SideBar }
    public enum NavBarGroupStyle { Default, SmallIconsText, LargeIconsText, SmallIconsList, LargeIconsList, ControlContainer }
    public enum NavPaneState { Expanded, Collapsed }

    public partial class NavBarGroupControlContainer : Panel { }

    public partial class OptionsNavPane
    {
        public int ExpandedWidth { get; set; }
        public NavPaneState NavPaneState { get; set; }
        public bool ShowOverflowPanel { get; set; } = true;
    }

    public partial class NavBarGroup
    {
        NavBarGroupControlContainer container;
        public NavBarGroupStyle GroupStyle { get; set; }
        public int GroupClientHeight { get; set; }
        public NavBarGroupControlContainer ControlContainer
        {
            get { return container; }
            // The container fills the whole nav bar. GroupStyle, GroupClientHeight and
            // OptionsNavPane are never read, whereas DevExpress shows the container only inside
            // its group's client area.
            set { container = value; if (value != null) { value.Dock = DockStyle.Fill; value.BringToFront(); } }
        }
    }

    public partial class NavBarControl
    {
        public string ContentButtonHint { get; set; }
        public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();
        public NavBarViewKind PaintStyleKind { get; set; }
        public ViewInfo.SkinNavigationPaneViewInfoRegistrator View { get; set; }
    }
}

namespace DevExpress.XtraNavBar.ViewInfo
{
    public partial class SkinNavigationPaneViewInfoRegistrator { }
}
