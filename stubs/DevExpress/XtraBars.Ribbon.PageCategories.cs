// Stand-in for the page categories of DevExpress.XtraBars.Ribbon (DevExpress WinForms suite): a
// category holds its caption and pages, which the ribbon it is added to shows after its own pages.
// The default category hands out the ribbon's Pages, the total one a list of all pages; the
// stand-in merges no child ribbon, so the merged lists stay empty.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraBars.Ribbon
{
    public partial class RibbonPageCategory : Component
    {
        static RibbonControl detached;
        static RibbonControl Detached { get { return detached ?? (detached = new RibbonControl()); } }
        internal RibbonControl Ribbon;
        public RibbonPageCategory() { Pages = new CategoryPageCollection(this); }
        internal RibbonPageCategory(RibbonPageCollection pages) { Pages = pages; }
        public string Text { get; set; }
        public string Name { get; set; }
        public Color Color { get; set; }
        public bool Visible { get; set; } = true;
        public RibbonPageCollection Pages { get; }

        /// <summary>Pages of a category: they belong to the category's ribbon once it has one.</summary>
        class CategoryPageCollection : RibbonPageCollection
        {
            readonly RibbonPageCategory category;
            internal CategoryPageCollection(RibbonPageCategory category) : base(Detached) { this.category = category; }
            protected override void InsertItem(int index, RibbonPage item)
            {
                base.InsertItem(index, item);
                item.Category = category;
                if (category.Ribbon != null) { item.Ribbon = category.Ribbon; category.Ribbon.OnChanged(); }
            }
        }

        /// <summary>A list of pages that leaves each page with its own ribbon.</summary>
        internal class PageList : RibbonPageCollection
        {
            internal PageList() : base(Detached) { }
            protected override void InsertItem(int index, RibbonPage item)
            {
                RibbonControl ribbon = item.Ribbon;
                base.InsertItem(index, item);
                item.Ribbon = ribbon;
            }
        }
    }

    public partial class RibbonPageCategoryCollection : Collection<RibbonPageCategory>
    {
        readonly RibbonControl ribbon;
        public RibbonPageCategoryCollection() { }
        internal RibbonPageCategoryCollection(RibbonControl ribbon) { this.ribbon = ribbon; }
        public void AddRange(RibbonPageCategory[] categories) { foreach (RibbonPageCategory c in categories) Add(c); }
        protected override void InsertItem(int index, RibbonPageCategory item)
        {
            base.InsertItem(index, item);
            if (ribbon == null) return;
            item.Ribbon = ribbon;
            foreach (RibbonPage page in item.Pages) page.Ribbon = ribbon;
            ribbon.OnChanged();
        }
    }

    public partial class RibbonPage
    {
        public RibbonPageCategory Category { get; internal set; }
    }

    public partial class RibbonControl
    {
        RibbonPageCategory defaultCategory;
        RibbonPageCategoryCollection pageCategories;
        RibbonPageCollection mergedPages;
        public RibbonPageCategoryCollection PageCategories { get { return pageCategories ?? (pageCategories = new RibbonPageCategoryCollection(this)); } }
        public RibbonPageCategoryCollection Categories { get { return PageCategories; } }
        public RibbonPageCategoryCollection MergedCategories { get; } = new RibbonPageCategoryCollection();
        public RibbonPageCategory DefaultPageCategory { get { return defaultCategory ?? (defaultCategory = new RibbonPageCategory(Pages)); } }
        public RibbonPageCategory TotalPageCategory
        {
            get
            {
                RibbonPageCollection all = new RibbonPageCategory.PageList();
                foreach (RibbonPage page in Pages) all.Add(page);
                foreach (RibbonPageCategory category in PageCategories) foreach (RibbonPage page in category.Pages) all.Add(page);
                return new RibbonPageCategory(all);
            }
        }
        public RibbonPageCollection MergedPages { get { return mergedPages ?? (mergedPages = new RibbonPageCollection(this)); } }
    }
}
