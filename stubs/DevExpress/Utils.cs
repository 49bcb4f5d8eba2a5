// Stand-in for DevExpress.Utils and DevExpress.LookAndFeel (DevExpress WinForms suite): plain
// holders for what the project's files set; tool tips show as ordinary tool tip text.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }
    public enum GroupElementLocation { Default, BeforeText, AfterText }
    public enum Locations { Default, Top, Bottom, Left, Right }

    public partial class AppearanceOptions
    {
        public bool UseImage { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    /// <summary>Colours and font; a control that owns it applies them through Changed.</summary>
    public partial class AppearanceObject
    {
        Color backColor, foreColor; Font font;
        internal event EventHandler Changed;
        public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = true; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = true; OnChanged(); } }
        public Font Font { get { return font; } set { font = value; Options.UseFont = true; OnChanged(); } }
        public Image Image { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        /// <summary>
        /// Options flags are not copied here, unlike DevExpress, whose Assign copies them along
        /// with the colours and font.
        /// </summary>
        public void Assign(AppearanceObject source)
        {
            if (source == null) return;
            backColor = source.backColor; foreColor = source.foreColor; font = source.font; Image = source.Image;
            OnChanged();
        }
        void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
        internal void ApplyTo(Control c)
        {
            if (!backColor.IsEmpty) c.BackColor = backColor;
            if (!foreColor.IsEmpty) c.ForeColor = foreColor;
            if (font != null) c.Font = font;
        }
    }

    public abstract partial class BaseToolTipItem
    {
        public string Text { get; set; }
        public Image Image { get; set; }
        public int LeftIndent { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public partial class ToolTipItem : BaseToolTipObject { }
    public partial class ToolTipTitleItem : BaseToolTipItem { }

    public partial class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();
        /// <summary>
        /// FixedTooltipWidth and MaxWidth are stored only: the plain tool tip this stub shows
        /// ignores width limits, images and appearance, which DevExpress super tips apply.
        /// </summary>
        public bool FixedTooltipWidth { get; set; }
        public int MaxWidth { get; set; }
        /// <summary>The items' texts one per line, as a plain tool tip shows them.</summary>
        public override string ToString()
        {
            List<string> lines = new List<string>();
            foreach (BaseToolTipItem i in Items) if (!string.IsNullOrEmpty(i.Text)) lines.Add(i.Text);
            return string.Join(Environment.NewLine, lines);
        }
    }

    /// <summary>Images kept for an ImageCollection; the stand-in stores them as a plain list. From
    /// a resource string "count, size" it makes that many blank square images.</summary>
    [Serializable]
    [TypeConverter(typeof(ImageCollectionStreamerConverter))]
    public partial class ImageCollectionStreamer
    {
        public List<Image> Images { get; } = new List<Image>();
    }

    public partial class ImageCollectionStreamerConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) { return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType); }
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            string s = value as string;
            if (s == null) return base.ConvertFrom(context, culture, value);
            string[] parts = s.Split(',');
            int count = int.Parse(parts[0].Trim()), size = parts.Length > 1 ? int.Parse(parts[1].Trim()) : 16;
            ImageCollectionStreamer streamer = new ImageCollectionStreamer();
            for (int i = 0; i < count; i++) streamer.Images.Add(new Bitmap(size, size));
            return streamer;
        }
    }

    public partial class ImageCollection : Component, ISupportInitialize
    {
        readonly ImageList list = new ImageList();
        public ImageCollection() { list.ColorDepth = ColorDepth.Depth32Bit; }
        public ImageCollection(IContainer container) : this() { if (container != null) container.Add(this); }
        public Size ImageSize { get { return list.ImageSize; } set { list.ImageSize = value; } }
        public ImageCollectionImages Images { get { return new ImageCollectionImages(list.Images); } }
        public ImageList ImageList { get { return list; } }
        /// <summary>Takes the streamer's images; a missing stream (no resource) leaves the list as it is.</summary>
        public ImageCollectionStreamer ImageStream
        {
            get { ImageCollectionStreamer s = new ImageCollectionStreamer(); foreach (Image i in list.Images) s.Images.Add(i); return s; }
            set { if (value != null) foreach (Image i in value.Images) list.Images.Add(i); }
        }
        public void AddImage(Image image) { list.Images.Add(image); }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        protected override void Dispose(bool disposing) { if (disposing) list.Dispose(); base.Dispose(disposing); }
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    /// <summary>Plain: keeps the skin settings the code sets and draws nothing itself.</summary>
    public partial class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public UserLookAndFeel ParentLookAndFeel { get; set; }
        public string SkinName { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        /// <summary>
        /// Only stores the name in this stub; in DevExpress the call also switches the look and
        /// feel to that skin and repaints the controls that follow it.
        /// </summary>
        public void SetSkinStyle(string skinName) { SkinName = skinName; }
    }
}

namespace DevExpress.Utils
{
    public partial class ImageCollectionImages : System.Collections.IEnumerable
    {
        readonly System.Windows.Forms.ImageList.ImageCollection images;
        internal ImageCollectionImages(System.Windows.Forms.ImageList.ImageCollection images) { this.images = images; }
        public int Count { get { return images.Count; } }
        public System.Drawing.Image this[int index] { get { return images[index]; } }
        public int Add(System.Drawing.Image image) { images.Add(image); return images.Count - 1; }
        public void AddRange(System.Drawing.Image[] range) { images.AddRange(range); }
        public void Clear() { images.Clear(); }
        public void SetKeyName(int index, string name) { images.SetKeyName(index, name); }
        public System.Collections.IEnumerator GetEnumerator() { return images.GetEnumerator(); }
    }
}
