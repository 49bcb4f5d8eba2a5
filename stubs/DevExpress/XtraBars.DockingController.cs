// Stand-in for DevExpress.XtraBars (DevExpress WinForms suite): the bar and docking controller's
// bar settings; the stand-in keeps them.
using System.ComponentModel;

namespace DevExpress.XtraBars
{
    public partial class BarManagerProperties
    {
        public bool AllowLinkLighting { get; set; } = true;
    }

    public partial class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController() { }
        public BarAndDockingController(IContainer container) { if (container != null) container.Add(this); }
        public BarManagerProperties PropertiesBar { get; } = new BarManagerProperties();
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraBars
{
    public partial class BarManager
    {
        public BarAndDockingController Controller { get; set; }
    }
}
