// Stand-in for more of DevExpress.XtraBars (DevExpress WinForms suite): the size modes of a static
// item and the item that holds links to other items (shown as a drop-down of them).
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarStaticItemSize { None, Content, Spring }

    public partial class BarCustomContainerItem : BarItem
    {
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        internal override ToolStripItem CreateView(BarItemLink link, bool asMenu)
        {
            ToolStripDropDownItem v = asMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            v.DropDownItems.Add(new ToolStripSeparator());
            v.DropDownOpening += delegate { v.DropDownItems.Clear(); ItemLinks.Fill(v.DropDownItems, true); };
            return v;
        }
    }
}
