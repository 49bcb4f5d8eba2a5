// Stand-in for more of DevExpress.XtraBars.Docking (DevExpress WinForms suite): a panel docked by a
// DockingStyle and a tabbed container panel whose active child is shown on
// top of the others.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    public partial class DockPanel
    {
        DockPanel activeChild;
        int wantedSize = -1, shownSize = -1;

        /// <summary>Docks the panel to that side of its parent (Float leaves it undocked).</summary>
        public new DockingStyle Dock
        {
            get { return DockStyle; }
            set
            {
                DockStyle = value;
                base.Dock = value == DockingStyle.Top ? System.Windows.Forms.DockStyle.Top : value == DockingStyle.Bottom ? System.Windows.Forms.DockStyle.Bottom
                    : value == DockingStyle.Left ? System.Windows.Forms.DockStyle.Left : value == DockingStyle.Right ? System.Windows.Forms.DockStyle.Right
                    : value == DockingStyle.Fill ? System.Windows.Forms.DockStyle.Fill : System.Windows.Forms.DockStyle.None;
            }
        }
        public bool Tabbed { get; set; }

        /// <summary>The child panel shown; the children of a container panel fill it.</summary>
        public DockPanel ActiveChild
        {
            get { return activeChild; }
            set { activeChild = value; if (value != null) value.BringToFront(); }
        }

        /// <summary>A panel docked to a side of a form takes at most a third of it, so that the form's
        /// fill area stays in sight in a small window; it keeps the size asked for when there is room.</summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            bool across = DockStyle == DockingStyle.Top || DockStyle == DockingStyle.Bottom;
            if (Parent is Form && (across || DockStyle == DockingStyle.Left || DockStyle == DockingStyle.Right))
            {
                int size = across ? height : width;
                if (size != shownSize) wantedSize = size;
                shownSize = System.Math.Min(wantedSize, (across ? Parent.ClientSize.Height : Parent.ClientSize.Width) / 3);
                if (across) height = shownSize; else width = shownSize;
            }
            base.SetBoundsCore(x, y, width, height, specified);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is DockPanel) ((DockPanel)e.Control).Dock = DockingStyle.Fill;
        }
    }
}
