// Stand-in for DevExpress.XtraTab (DevExpress WinForms suite): the tab control and its pages are the
// Windows Forms ones; changing the page raises SelectedPageChanged.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public partial class XtraTabPage : TabPage { }

    public partial class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public partial class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage shown;
        public event TabPageChangedEventHandler SelectedPageChanged;
        /// <summary>
        /// Built on the WinForms SelectedTab, whereas the DevExpress XtraTabControl does not derive
        /// from the WinForms TabControl.
        /// </summary>
        public XtraTabPage SelectedTabPage { get { return SelectedTab as XtraTabPage; } set { SelectedTab = value; } }
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            XtraTabPage previous = shown;
            shown = SelectedTabPage;
            if (SelectedPageChanged != null)
                SelectedPageChanged(this, new TabPageChangedEventArgs(previous, shown));
        }
    }
}
