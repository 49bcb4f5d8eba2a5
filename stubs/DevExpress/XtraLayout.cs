// Stand-in for DevExpress.XtraLayout (DevExpress WinForms suite): a layout control is a panel
// whose controls keep the places the designer gave them; it draws the items' captions and hides
// the controls of items set to Never.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    public partial class OptionsItemText
    {
        public int TextToControlDistance { get; set; }
    }

    public partial class BaseLayoutItem : Component, ISupportInitialize
    {
        LayoutVisibility visibility;
        public string Name { get; set; }
        public virtual string Text { get; set; }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Size TextSize { get; set; }
        public int TextToControlDistance { get; set; }
        public bool TextVisible { get; set; } = true;
        public Locations TextLocation { get; set; }
        public bool AllowHotTrack { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        internal LayoutControl Owner { get; set; }
        public LayoutVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; OnVisibilityChanged(); }
        }
        public bool IsHidden { get { return visibility == LayoutVisibility.Never || visibility == LayoutVisibility.OnlyInCustomization; } }
        protected virtual void OnVisibilityChanged() { if (Owner != null) Owner.Invalidate(); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>One control with its caption; hiding the item hides the control.</summary>
    public partial class LayoutControlItem : BaseLayoutItem
    {
        Control control;
        public Control Control
        {
            get { return control; }
            set { control = value; OnVisibilityChanged(); }
        }
        protected override void OnVisibilityChanged()
        {
            if (control != null) control.Visible = !IsHidden;
            base.OnVisibilityChanged();
        }
    }

    public partial class EmptySpaceItem : BaseLayoutItem { }
    public partial class SimpleSeparator : BaseLayoutItem { }
    public partial class SplitterItem : BaseLayoutItem { }

    public partial class LayoutGroupItemCollection : Collection<BaseLayoutItem>
    {
        readonly LayoutControlGroup group;
        internal LayoutGroupItemCollection(LayoutControlGroup group) { this.group = group; }
        public void AddRange(BaseLayoutItem[] items) { foreach (BaseLayoutItem i in items) Add(i); }
        protected override void InsertItem(int index, BaseLayoutItem item) { base.InsertItem(index, item); item.Owner = group.Owner; }
    }

    public partial class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutControlGroup() { Items = new LayoutGroupItemCollection(this); }
        public LayoutGroupItemCollection Items { get; }
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
        public GroupElementLocation ExpandButtonLocation { get; set; }
        internal void SetOwner(LayoutControl owner)
        {
            Owner = owner;
            foreach (BaseLayoutItem i in Items) { i.Owner = owner; if (i is LayoutControlGroup) ((LayoutControlGroup)i).SetOwner(owner); }
        }
    }

    public partial class LayoutControl : Panel, ISupportInitialize, IStyleController
    {
        LayoutControlGroup root;
        public LayoutControlGroup Root
        {
            get { return root; }
            set { root = value; if (value != null) value.SetOwner(this); Invalidate(); }
        }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { if (root != null) root.SetOwner(this); }

        /// <summary>Draws each shown item's caption beside (or above) its control.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (root != null) PaintCaptions(e.Graphics, root);
        }

        /// <summary>
        /// Unlike DevExpress, which sizes and places each item's control itself, this stub leaves
        /// every control where the designer put it and only paints captions beside its bounds.
        /// MinSize, MaxSize, SizeConstraintsType and TextSize are stored but never applied, and
        /// group borders and group captions are not drawn.
        /// </summary>
        void PaintCaptions(Graphics g, LayoutControlGroup group)
        {
            foreach (BaseLayoutItem item in group.Items)
            {
                if (item is LayoutControlGroup) { PaintCaptions(g, (LayoutControlGroup)item); continue; }
                LayoutControlItem ci = item as LayoutControlItem;
                if (ci == null || ci.Control == null || ci.IsHidden || !ci.TextVisible || string.IsNullOrEmpty(ci.Text)) continue;
                Rectangle c = ci.Control.Bounds;
                Size sz = TextRenderer.MeasureText(ci.Text, Font);
                Point p = ci.TextLocation == Locations.Top ? new Point(c.Left, c.Top - sz.Height - 2)
                    : new Point(c.Left - sz.Width - Math.Max(ci.TextToControlDistance, 4), c.Top + 2);
                TextRenderer.DrawText(g, ci.Text, Font, p, ForeColor);
            }
        }
    }
}
