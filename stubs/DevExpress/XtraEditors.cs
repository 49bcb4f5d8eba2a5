// Stand-in for DevExpress.XtraEditors (DevExpress WinForms suite): each editor is the nearest
// Windows Forms control, so it shows and raises its events; skin settings are only kept.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }

    /// <summary>Anything that hands out a common style to editors (a layout control).</summary>
    public interface IStyleController { }

    public partial class XtraForm : Form
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public partial class XtraUserControl : UserControl
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public partial class SimpleButton : Button
    {
        static readonly ToolTip tips = new ToolTip();
        SuperToolTip superTip; string toolTip;
        public IStyleController StyleController { get; set; }
        public ImageLocation ImageLocation
        {
            // Only MiddleCenter and MiddleLeft exist here; every other location is drawn middle
            // left, unlike DevExpress, which places the image at the chosen side.
            get { return ImageAlign == ContentAlignment.MiddleCenter ? ImageLocation.MiddleCenter : ImageLocation.MiddleLeft; }
            set { ImageAlign = value == ImageLocation.MiddleCenter ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft; }
        }
        /// <summary>
        /// The super tip is shown as a plain Windows tooltip, with none of the titles, images or
        /// formatting that DevExpress draws.
        /// </summary>
        public SuperToolTip SuperTip { get { return superTip; } set { superTip = value; tips.SetToolTip(this, value == null ? null : value.ToString()); } }
        public string ToolTip { get { return toolTip; } set { toolTip = value; tips.SetToolTip(this, value); } }
    }

    public partial class LabelControl : Label
    {
        string text;
        public LabelControl() { Appearance.Changed += delegate { Appearance.ApplyTo(this); }; }
        public IStyleController StyleController { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool AllowHtmlString { get; set; }
        public LabelAutoSizeMode AutoSizeMode { get; set; }
        /// <summary>With AllowHtmlString the tags are dropped, so the plain label shows the words.</summary>
        public override string Text
        {
            get { return text ?? ""; }
            // Formatting tags such as bold or color are lost, unlike DevExpress, which draws the
            // tagged text with that formatting.
            set { text = value; base.Text = AllowHtmlString && value != null ? Regex.Replace(value, "<[^>]*>", "") : value; }
        }
    }

    /// <summary>Shared part of the text editors: EditValue over Text, EditValueChanged on each change.</summary>
    public partial class TextEdit : TextBox, ISupportInitialize
    {
        RepositoryItemTextEdit properties;
        public event EventHandler EditValueChanged;
        public IStyleController StyleController { get; set; }
        public RepositoryItemTextEdit Properties { get { return properties ?? (properties = CreateProperties()); } }
        protected virtual RepositoryItemTextEdit CreateProperties() { return new RepositoryItemTextEdit(); }
        /// <summary>
        /// The getter always gives the text as a string, so an assigned number or date comes back
        /// as text, unlike DevExpress, which keeps the assigned object until it is edited.
        /// </summary>
        public virtual object EditValue { get { return Text; } set { Text = Convert.ToString(value); } }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
        }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public partial class ButtonEdit : TextEdit { }

    public partial class MemoEdit : TextEdit
    {
        /// <summary>
        /// Word wrap is off here, unlike the DevExpress memo editor, which wraps by default.
        /// </summary>
        public MemoEdit() { Multiline = true; ScrollBars = ScrollBars.Both; WordWrap = false; AcceptsReturn = true; AcceptsTab = true; }
        protected override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemMemoEdit(); }
    }

    public partial class ComboBoxEdit : ComboBox, ISupportInitialize
    {
        readonly RepositoryItemComboBox properties;
        public event EventHandler EditValueChanged;
        public ComboBoxEdit() { properties = new RepositoryItemComboBox(this); }
        public IStyleController StyleController { get; set; }
        public RepositoryItemComboBox Properties { get { return properties; } }
        /// <summary>The chosen item, or the typed text when nothing of the list is chosen.</summary>
        public object EditValue
        {
            get { return SelectedIndex >= 0 ? SelectedItem : (DropDownStyle == ComboBoxStyle.DropDownList ? null : Text); }
            set
            {
                int i = value == null ? -1 : Items.IndexOf(value);
                if (i >= 0 || DropDownStyle == ComboBoxStyle.DropDownList) SelectedIndex = i;
                else Text = Convert.ToString(value);
            }
        }
        protected override void OnSelectedIndexChanged(EventArgs e) { base.OnSelectedIndexChanged(e); RaiseEditValueChanged(); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); if (SelectedIndex < 0) RaiseEditValueChanged(); }
        void RaiseEditValueChanged() { if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty); }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public partial class ListBoxControl : ListBox, ISupportInitialize
    {
        /// <summary>
        /// Descending sorts ascending here, unlike DevExpress, which sorts the items in reverse
        /// order.
        /// </summary>
        public SortOrder SortOrder { get { return Sorted ? SortOrder.Ascending : SortOrder.None; } set { Sorted = value != SortOrder.None; } }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public partial class PanelControl : Panel, ISupportInitialize
    {
        public new BorderStyles BorderStyle
        {
            // Every style but NoBorder is drawn as one single line and reads back as Default,
            // unlike DevExpress, which keeps and draws each style.
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; }
            set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public partial class SplitContainerControl : SplitContainer
    {
        /// <summary>Width (or height) of the first panel; kept in range while the control is small.</summary>
        public int SplitterPosition
        {
            get { return SplitterDistance; }
            set { try { SplitterDistance = value; } catch (ArgumentException) { } catch (InvalidOperationException) { } }
        }
        public bool Horizontal
        {
            get { return Orientation == Orientation.Vertical; }
            set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        }
    }

    /// <summary>A scroll bar control holding the Windows Forms bar of its direction.</summary>
    public abstract partial class ScrollBarBase : Control
    {
        readonly ScrollBar bar;
        public event ScrollEventHandler Scroll;
        public event EventHandler ValueChanged;
        protected ScrollBarBase(ScrollBar bar)
        {
            this.bar = bar;
            bar.Dock = DockStyle.Fill;
            bar.Scroll += (s, e) => { if (Scroll != null) Scroll(this, e); };
            bar.ValueChanged += (s, e) => { if (ValueChanged != null) ValueChanged(this, e); };
            Controls.Add(bar);
        }
        public int LargeChange { get { return bar.LargeChange; } set { bar.LargeChange = value; } }
        public int SmallChange { get { return bar.SmallChange; } set { bar.SmallChange = value; } }
        public int Maximum { get { return bar.Maximum; } set { bar.Maximum = value; } }
        public int Minimum { get { return bar.Minimum; } set { bar.Minimum = value; } }
        public int Value { get { return bar.Value; } set { bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, value)); } }
    }

    public partial class HScrollBar : ScrollBarBase
    {
        public HScrollBar() : base(new System.Windows.Forms.HScrollBar()) { Height = SystemInformation.HorizontalScrollBarHeight; }
    }

    public partial class VScrollBar : ScrollBarBase
    {
        public VScrollBar() : base(new System.Windows.Forms.VScrollBar()) { Width = SystemInformation.VerticalScrollBarWidth; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, OK, Plus, Minus, Redo, Undo, Delete, Search, Clear, Combo, DropDown, Ellipsis, SpinUp, SpinDown, SpinRight, SpinLeft }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public partial class ComboBoxItem
    {
        public ComboBoxItem() { }
        public ComboBoxItem(object value) { Value = value; }
        public object Value { get; set; }
        public override string ToString() { return Convert.ToString(Value); }
    }

    public partial class CheckedListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) { Value = value; }
        public CheckedListBoxItem(object value, bool isChecked) { Value = value; CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public CheckedListBoxItem(object value, string description) { Value = value; Description = description; }
        public CheckedListBoxItem(object value, string description, CheckState checkState) { Value = value; Description = description; CheckState = checkState; }
        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; } = true;
        public override string ToString() { return Description ?? Convert.ToString(Value); }
    }

    public partial class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
    }

    public partial class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons) { foreach (EditorButton b in buttons) Add(b); }
    }

    /// <summary>The items of a combo box editor, kept in step with the combo box that shows them.</summary>
    public partial class ComboBoxItemCollection : Collection<object>
    {
        readonly ComboBox owner;
        public ComboBoxItemCollection() { }
        internal ComboBoxItemCollection(ComboBox owner) { this.owner = owner; }
        public void AddRange(object[] items) { foreach (object i in items) Add(i); }
        public void BeginUpdate() { if (owner != null) owner.BeginUpdate(); }
        public void EndUpdate() { if (owner != null) owner.EndUpdate(); }
        protected override void InsertItem(int index, object item) { base.InsertItem(index, item); if (owner != null) owner.Items.Insert(index, item); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); if (owner != null) owner.Items.RemoveAt(index); }
        protected override void SetItem(int index, object item) { base.SetItem(index, item); if (owner != null) owner.Items[index] = item; }
        protected override void ClearItems() { base.ClearItems(); if (owner != null) owner.Items.Clear(); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum ScrollThumbStyle { Rectangle, ArrowDownRight }

    /// <summary>Editor settings that grids, bars and editors share; the stand-in only keeps them.</summary>
    public partial class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public bool ReadOnly { get; set; }
        public bool AllowFocused { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class RepositoryItemTextEdit : RepositoryItem { }
    public partial class RepositoryItemMemoEdit : RepositoryItemTextEdit { }
    public partial class RepositoryItemPictureEdit : RepositoryItem { }
    public partial class RepositoryItemProgressBar : RepositoryItem
    {
        public bool UseParentBackground { get; set; }
    }
    public partial class RepositoryItemZoomTrackBar : RepositoryItem
    {
        public int Maximum { get; set; } = 10;
        public int Minimum { get; set; }
        public ScrollThumbStyle ScrollThumbStyle { get; set; }
        public bool UseParentBackground { get; set; }
    }

    public partial class RepositoryItemComboBox : RepositoryItemTextEdit
    {
        readonly ComboBox owner;
        TextEditStyles textEditStyle;
        public RepositoryItemComboBox() { Items = new ComboBoxItemCollection(); }
        internal RepositoryItemComboBox(ComboBox owner) { this.owner = owner; Items = new ComboBoxItemCollection(owner); }
        public ComboBoxItemCollection Items { get; }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        /// <summary>DisableTextEditor makes the shown combo box a drop-down list.</summary>
        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set { textEditStyle = value; if (owner != null) owner.DropDownStyle = value == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList; }
        }
    }

    public partial class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (RepositoryItem i in items) Add(i); }
    }
}
