// Stand-in for DevExpress.XtraBars (DevExpress WinForms suite): dock panel appearance and options,
// the dock manager's root panel and z-order lists, a popup menu's ribbon, and a check-style
// button's DownChanged (a click toggles Down and raises it).
using System.Collections.Generic;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Docking
{
    public partial class DockPanelOptions
    {
        public bool ShowCloseButton { get; set; } = true;
    }

    public partial class DockPanel
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        public AppearanceObject Appearance { get { return appearance; } }
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        protected override void OnCreateControl() { base.OnCreateControl(); if (appearance.Options.UseBackColor) BackColor = appearance.BackColor; }
    }

    public partial class DockPanelCollection : List<DockPanel>
    {
    }

    public partial class DockManager
    {
        public DockPanelCollection RootPanels { get; } = new DockPanelCollection();
        public List<string> TopZIndexControls { get; } = new List<string>();
    }
}

namespace DevExpress.XtraBars
{
    public partial class PopupMenu
    {
        public Ribbon.RibbonControl Ribbon { get; set; }
    }

    public partial class BarButtonItem
    {
        public event ItemClickEventHandler DownChanged;
        protected override void OnItemClick(ItemClickEventArgs e)
        {
            if (ButtonStyle == BarButtonStyle.Check)
            {
                Down = !Down;
                if (DownChanged != null) DownChanged(this, e);
            }
            base.OnItemClick(e);
        }
    }
}
