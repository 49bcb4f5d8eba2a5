// Stand-in for the page categories of DevExpress.XtraBars.Ribbon (DevExpress WinForms suite): a
// category holds its caption and pages. The stand-in ribbon shows only its own Pages and merges no
// child ribbon, so the default and total categories hand out the ribbon's Pages and the merged lists
// stay empty.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraBars.Ribbon
{
    public partial class RibbonPageCategory : Component
    {
        static RibbonControl detached;
        public RibbonPageCategory() { Pages = new RibbonPageCollection(detached ?? (detached = new RibbonControl())); }
        internal RibbonPageCategory(RibbonPageCollection pages) { Pages = pages; }
        public string Text { get; set; }
        public string Name { get; set; }
        public Color Color { get; set; }
        public bool Visible { get; set; } = true;
        public RibbonPageCollection Pages { get; }
    }

    public partial class RibbonPageCategoryCollection : Collection<RibbonPageCategory>
    {
        public void AddRange(RibbonPageCategory[] categories) { foreach (RibbonPageCategory c in categories) Add(c); }
    }

    public partial class RibbonPage
    {
        public RibbonPageCategory Category { get; internal set; }
    }

    public partial class RibbonControl
    {
        RibbonPageCategory defaultCategory;
        RibbonPageCollection mergedPages;
        public RibbonPageCategoryCollection PageCategories { get; } = new RibbonPageCategoryCollection();
        public RibbonPageCategoryCollection Categories { get { return PageCategories; } }
        public RibbonPageCategoryCollection MergedCategories { get; } = new RibbonPageCategoryCollection();
        public RibbonPageCategory DefaultPageCategory { get { return defaultCategory ?? (defaultCategory = new RibbonPageCategory(Pages)); } }
        public RibbonPageCategory TotalPageCategory { get { return DefaultPageCategory; } }
        public RibbonPageCollection MergedPages { get { return mergedPages ?? (mergedPages = new RibbonPageCollection(this)); } }
    }
}
