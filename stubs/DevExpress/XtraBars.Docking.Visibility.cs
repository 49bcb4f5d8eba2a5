// Stand-in for DevExpress.XtraBars.Docking (DevExpress WinForms suite): a dock panel's visibility;
// Hidden hides the panel, and each change raises VisibilityChanged.
using System;

namespace DevExpress.XtraBars.Docking
{
    public enum DockVisibility { Visible, Hidden, AutoHide }

    public partial class VisibilityChangedEventArgs : EventArgs
    {
        public VisibilityChangedEventArgs(DockPanel panel, DockVisibility visibility, DockVisibility oldVisibility) { Panel = panel; Visibility = visibility; OldVisibility = oldVisibility; }
        public DockPanel Panel { get; }
        public DockVisibility Visibility { get; }
        public DockVisibility OldVisibility { get; }
    }
    public delegate void VisibilityChangedEventHandler(object sender, VisibilityChangedEventArgs e);

    public partial class DockPanel
    {
        public event VisibilityChangedEventHandler VisibilityChanged;
        public DockVisibility Visibility
        {
            // Never reports AutoHide in this stub, because setting AutoHide just shows the panel;
            // DevExpress slides such a panel into an auto-hide strip.
            get { return Visible ? DockVisibility.Visible : DockVisibility.Hidden; }
            set
            {
                DockVisibility old = Visibility;
                Visible = value != DockVisibility.Hidden;
                if (old != Visibility && VisibilityChanged != null) VisibilityChanged(this, new VisibilityChangedEventArgs(this, Visibility, old));
            }
        }
    }
}
