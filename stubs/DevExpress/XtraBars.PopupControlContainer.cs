// Stand-in for DevExpress.XtraBars.PopupControlContainer and bar buttons with a drop-down control
// (DevExpress WinForms suite): the container's controls are shown in a drop-down window; a button
// whose DropDownControl is a popup menu or container opens it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public partial class PopupControlContainer : Panel
    {
        ToolStripDropDown dropDown;
        public BarManager Manager { get; set; }
        public DevExpress.XtraBars.Ribbon.RibbonControl Ribbon { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowSizeGrip { get; set; }
        public bool CloseOnOuterMouseClick { get; set; } = true;

        public void ShowPopup(Point screenPoint)
        {
            HidePopup();
            Visible = true;
            dropDown = new ToolStripDropDown { Padding = Padding.Empty };
            dropDown.Items.Add(new ToolStripControlHost(this) { AutoSize = false, Size = Size, Padding = Padding.Empty, Margin = Padding.Empty });
            dropDown.Show(screenPoint);
        }

        public void HidePopup()
        {
            if (dropDown == null) return;
            ToolStripDropDown d = dropDown;
            dropDown = null;
            d.Close();
        }
    }

    public partial class BarButtonItem
    {
        /// <summary>A button with a drop-down control opens it: on any click when it acts as a
        /// drop-down, else from its arrow.</summary>
        internal override ToolStripItem CreateView(BarItemLink link, bool asMenu)
        {
            if (DropDownControl == null || asMenu || (!ActAsDropDown && ButtonStyle != BarButtonStyle.DropDown))
                return base.CreateView(link, asMenu);
            ToolStripSplitButton v = new ToolStripSplitButton();
            v.DropDownItems.Add(new ToolStripSeparator());
            v.ButtonClick += delegate { if (ActAsDropDown) ShowDropDown(v); else OnClick(link); };
            v.DropDown.Opening += delegate (object s, CancelEventArgs e) { e.Cancel = true; ShowDropDown(v); };
            return v;
        }

        void ShowDropDown(ToolStripItem v)
        {
            Point p = v.Owner != null ? v.Owner.PointToScreen(new Point(v.Bounds.Left, v.Bounds.Bottom)) : Control.MousePosition;
            if (DropDownControl is PopupMenu) ((PopupMenu)DropDownControl).ShowPopup(p);
            else if (DropDownControl is PopupControlContainer) ((PopupControlContainer)DropDownControl).ShowPopup(p);
        }
    }
}
