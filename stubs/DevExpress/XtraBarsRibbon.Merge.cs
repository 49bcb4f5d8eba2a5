// Stand-in for the ribbon merge members of DevExpress.XtraBars.Ribbon (DevExpress WinForms suite):
// MDI children keep their own ribbon here, so the merge events are declared and never raised, and
// a merged status bar shows the child's links after its own.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public partial class RibbonMergeEventArgs : EventArgs
    {
        public RibbonMergeEventArgs(RibbonControl mergedChild) { MergedChild = mergedChild; }
        public RibbonControl MergedChild { get; }
    }
    public delegate void RibbonMergeEventHandler(object sender, RibbonMergeEventArgs e);

    public partial class RibbonControl
    {
        public string ApplicationCaption { get; set; }
        public event RibbonMergeEventHandler Merge;
        public event RibbonMergeEventHandler UnMerge;
    }

    public partial class RibbonStatusBar
    {
        RibbonStatusBar merged;
        public RibbonStatusBar MergedStatusBar { get { return merged; } }
        public void MergeStatusBar(RibbonStatusBar statusBar)
        {
            merged = statusBar;
            statusBar.ItemLinks.Fill(Items, false);
        }
        public void UnMergeStatusBar()
        {
            if (merged == null) return;
            merged = null;
            Items.Clear();
            ItemLinks.Fill(Items, false);
        }
    }
}
