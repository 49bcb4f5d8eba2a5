// Stand-in for DevExpress.XtraBars.Docking (DevExpress WinForms suite): the side strip that holds
// auto-hidden panels (a plain panel here), and the dock manager's closed, docking and sizing events.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    public partial class AutoHideContainer : Panel
    {
    }

    public partial class AutoHideContainerCollection : List<AutoHideContainer>
    {
    }

    public partial class DockPanelEventArgs : EventArgs
    {
        public DockPanelEventArgs(DockPanel panel) { Panel = panel; }
        public DockPanel Panel { get; private set; }
    }

    public delegate void DockPanelEventHandler(object sender, DockPanelEventArgs e);

    public partial class EndDockingEventArgs : DockPanelEventArgs
    {
        public EndDockingEventArgs(DockPanel panel) : base(panel) { }
    }

    public delegate void EndDockingEventHandler(object sender, EndDockingEventArgs e);

    public partial class EndSizingEventArgs : DockPanelEventArgs
    {
        public EndSizingEventArgs(DockPanel panel) : base(panel) { }
    }

    public delegate void EndSizingEventHandler(object sender, EndSizingEventArgs e);

    public partial class DockManager
    {
        public AutoHideContainerCollection AutoHideContainers { get; } = new AutoHideContainerCollection();
        /// <summary>
        /// None of these events is ever raised in this stub, while DevExpress raises them when a
        /// panel is closed, docked or resized.
        /// </summary>
        public event DockPanelEventHandler ClosedPanel;
        public event EndDockingEventHandler EndDocking;
        public event EndSizingEventHandler EndSizing;
    }
}
