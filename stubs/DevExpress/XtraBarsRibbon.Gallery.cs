// Stand-in for the ribbon galleries of DevExpress.XtraBars.Ribbon, the skin gallery helper
// (DevExpress.XtraBars.Helpers) and the bonus skins (DevExpress.UserSkins) of the DevExpress
// WinForms suite: a gallery is a drop-down button listing each group's items as checkable menu items.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Ribbon
{
    public partial class GalleryItem
    {
        public GalleryItem() { }
        public GalleryItem(Image image, string caption, string description) { Image = image; Caption = caption; Description = description; }
        public string Caption { get; set; }
        public string Description { get; set; }
        public string Hint { get; set; }
        public bool Checked { get; set; }
        public Image Image { get; set; }
        public Image HoverImage { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int HoverImageIndex { get; set; } = -1;
        public SuperToolTip SuperTip { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
    }

    public partial class GalleryItemCollection : Collection<GalleryItem>
    {
        public void AddRange(GalleryItem[] items) { foreach (GalleryItem i in items) Add(i); }
    }

    public partial class GalleryItemGroup
    {
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public GalleryItemCollection Items { get; } = new GalleryItemCollection();
    }

    public partial class GalleryItemGroupCollection : Collection<GalleryItemGroup>
    {
        public void AddRange(GalleryItemGroup[] groups) { foreach (GalleryItemGroup g in groups) Add(g); }
    }

    public partial class RibbonGallery
    {
        public GalleryItemGroupCollection Groups { get; } = new GalleryItemGroupCollection();
        public object Images { get; set; }
        public object HoverImages { get; set; }
        public bool ShowItemText { get; set; }
        public bool AllowHoverImages { get; set; }
        public int ColumnCount { get; set; }
        public int RowCount { get; set; }
    }

    public partial class GalleryItemClickEventArgs : EventArgs
    {
        public GalleryItemClickEventArgs(RibbonGallery gallery, GalleryItem item) { Gallery = gallery; Item = item; }
        public RibbonGallery Gallery { get; }
        public GalleryItem Item { get; }
    }
    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);

}

namespace DevExpress.XtraBars
{
    using DevExpress.XtraBars.Ribbon;

    /// <summary>Shown as a drop-down button whose menu is built from the groups each time it opens.</summary>
    public partial class RibbonGalleryBarItem : BarItem
    {
        public RibbonGalleryBarItem() { }
        public RibbonGalleryBarItem(BarManager manager) { if (manager != null) manager.Items.Add(this); }
        public RibbonGallery Gallery { get; } = new RibbonGallery();
        public event GalleryItemClickEventHandler GalleryItemClick;

        internal override ToolStripItem CreateView(BarItemLink link, bool asMenu)
        {
            ToolStripDropDownItem v = asMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            v.DropDownItems.Add(new ToolStripSeparator());
            v.DropDownOpening += delegate { FillMenu(v.DropDownItems); };
            return v;
        }

        void FillMenu(ToolStripItemCollection target)
        {
            target.Clear();
            foreach (GalleryItemGroup g in Gallery.Groups)
            {
                if (!g.Visible) continue;
                if (target.Count > 0) target.Add(new ToolStripSeparator());
                if (!string.IsNullOrEmpty(g.Caption)) target.Add(new ToolStripLabel(g.Caption) { Font = new Font(SystemFonts.MenuFont, FontStyle.Bold) });
                foreach (GalleryItem item in g.Items)
                {
                    if (!item.Visible) continue;
                    GalleryItem i = item;
                    ToolStripMenuItem m = new ToolStripMenuItem(i.Caption, i.Image) { Checked = i.Checked, ToolTipText = i.Hint ?? i.Description };
                    m.Click += delegate { if (GalleryItemClick != null) GalleryItemClick(this, new GalleryItemClickEventArgs(Gallery, i)); };
                    target.Add(m);
                }
            }
            if (target.Count == 0) target.Add(new ToolStripMenuItem("(empty)") { Enabled = false });
        }
    }
}

namespace DevExpress.XtraBars.Helpers
{
    using DevExpress.XtraBars.Ribbon;

    public static partial class SkinHelper
    {
        /// <summary>Fills the gallery with the registered skins; a click applies the skin.</summary>
        public static void InitSkinGallery(RibbonGalleryBarItem gallery)
        {
            // Every skin goes into a single group as a caption with no image, unlike DevExpress,
            // whose skin gallery shows a preview image for each skin.
            GalleryItemGroup group = new GalleryItemGroup { Caption = "Skins" };
            foreach (string name in UserLookAndFeel.SkinNames)
                group.Items.Add(new GalleryItem { Caption = name, Tag = name, Checked = name == UserLookAndFeel.Default.SkinName });
            gallery.Gallery.Groups.Add(group);
            gallery.GalleryItemClick += delegate (object sender, GalleryItemClickEventArgs e)
            {
                foreach (GalleryItem i in group.Items) i.Checked = i == e.Item;
                UserLookAndFeel.Default.SetSkinStyle((string)e.Item.Tag);
                UserLookAndFeel.Default.OnStyleChanged();
            };
        }
    }
}

namespace DevExpress.UserSkins
{
    public static partial class BonusSkins
    {
        /// <summary>
        /// In this stub, Register only adds the skin names to the list that the skin gallery
        /// offers. In DevExpress, it registers the bonus skins themselves with the skin manager so
        /// they can be applied.
        /// </summary>
        public static void Register() { DevExpress.LookAndFeel.UserLookAndFeel.SkinNames.AddRange(new[] { "Coffee", "Liquid Sky", "London Liquid Sky", "Glass Oceans", "Stardust", "Xmas 2008 Blue", "Valentine", "McSkin", "Summer 2008", "Pumpkin", "Dark Side", "Springtime", "Foggy", "High Contrast", "Seven", "Sharp" }); }
    }
}

namespace DevExpress.LookAndFeel
{
    using System.Collections.Generic;

    public partial class UserLookAndFeel
    {
        /// <summary>The skins a skin gallery offers: the standard ones plus any registered.</summary>
        public static List<string> SkinNames { get; } = new List<string> { "DevExpress Style", "Caramel", "Money Twins", "Lilian", "iMaginary", "Black", "Blue", "Office 2010 Blue", "Office 2010 Black", "Office 2010 Silver" };
        public event EventHandler StyleChanged;
        internal void OnStyleChanged() { if (StyleChanged != null) StyleChanged(this, EventArgs.Empty); }
    }
}
