// Stand-in for more of DevExpress.XtraBars (DevExpress WinForms suite): a popup menu's name and the
// AddItem that puts an item on it, its designer initialisation, and the link Add overload that
// also sets the link's visibility.
using System.ComponentModel;

namespace DevExpress.XtraBars
{
    public partial class PopupMenu : ISupportInitialize
    {
        public string Name { get; set; }
        public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class BarItemLinkCollection
    {
        public BarItemLink Add(BarItem item, bool beginGroup, string keyTip, string dropDownKeyTip, bool visible)
        {
            BarItemLink link = Add(item, beginGroup, keyTip);
            link.Visible = visible;
            return link;
        }
    }
}
