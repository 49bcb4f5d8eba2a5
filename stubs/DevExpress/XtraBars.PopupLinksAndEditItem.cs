// Stand-in for more of DevExpress.XtraBars (DevExpress WinForms suite): a popup menu's persisted
// links (added to its item links) and its BeforePopup event, an edit item's AutoFillWidth and
// EditValueChanged, a bar's floating bounds (kept), the bar manager's repository items, and the
// index Add of the dock controls.
using System;
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public partial class PopupMenu
    {
        PopupLinksInfo linksPersistInfo;
        public event CancelEventHandler BeforePopup;
        public LinksInfo LinksPersistInfo { get { return linksPersistInfo ?? (linksPersistInfo = new PopupLinksInfo(this)); } }
        /// <summary>Raises BeforePopup; true when a handler cancelled the popup.</summary>
        internal bool RaiseBeforePopup()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (BeforePopup != null)
                BeforePopup(this, e);
            return e.Cancel;
        }
    }

    internal class PopupLinksInfo : LinksInfo
    {
        readonly PopupMenu menu;
        internal PopupLinksInfo(PopupMenu menu) { this.menu = menu; }
        protected override void InsertItem(int index, LinkPersistInfo item) { base.InsertItem(index, item); menu.ItemLinks.Add(item.Item, item.BeginGroup); }
    }

    public partial class BarEditItem
    {
        public event EventHandler EditValueChanged;
        public bool AutoFillWidth { get; set; }
        internal void RaiseEditValueChanged() { if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty); }
    }

    public partial class Bar
    {
        public System.Drawing.Point FloatLocation { get; set; }
        public System.Drawing.Size FloatSize { get; set; }
    }

    public partial class BarManager
    {
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
    }

    public partial class BarDockControls
    {
        public new int Add(BarDockControl item) { base.Add(item); return Count - 1; }
    }
}
