// Stand-in for DevExpress.XtraBars (DevExpress WinForms suite): a check item that toggles on click
// and raises CheckedChanged, and a button group that shows its items' links under one drop-down.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public partial class BarCheckItem : BarBaseButtonItem
    {
        public event ItemClickEventHandler CheckedChanged;
        public int SmallWithTextWidth { get; set; }
        public bool Checked
        {
            get { return Down; }
            set { if (Down == value) return; Down = value; if (CheckedChanged != null) CheckedChanged(this, new ItemClickEventArgs(this, Links.Count > 0 ? Links[0] : null)); }
        }
        protected override void OnItemClick(ItemClickEventArgs e) { Checked = !Checked; base.OnItemClick(e); }
    }

    public partial class BarButtonGroup : BarItem
    {
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        internal override ToolStripItem CreateView(BarItemLink link, bool asMenu)
        {
            ToolStripDropDownItem v = asMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            ItemLinks.Fill(v.DropDownItems, true);
            return v;
        }
    }
}
