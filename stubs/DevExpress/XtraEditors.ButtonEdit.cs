// Stand-in for the editor buttons of DevExpress.XtraEditors (DevExpress WinForms suite): a button
// editor shows its buttons (all but the combo arrow) as small buttons at its right edge, and a click
// raises ButtonClick with the button; combo editors and lookups keep their buttons and the event.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.Utils
{
    public partial class SerializableAppearanceObject : AppearanceObject { }

    public partial class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public partial class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public partial class EditorButton
    {
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation,
            Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
        {
            // Only the kind, caption, visibility and tag are kept; width, enabled state, image,
            // shortcut, appearance and tooltips are dropped, unlike DevExpress, which keeps them
            // all.
            Kind = kind; Caption = caption; Visible = visible; Tag = tag;
        }
        public object Tag { get; set; }
        /// <summary>The button's place in its editor's Buttons, set when it is pressed.</summary>
        public int Index { get; internal set; }

        internal static void Press(object sender, EditorButtonCollection buttons, EditorButton button, ButtonPressedEventHandler handler)
        {
            // Index reads 0 until the first press, unlike DevExpress, where it always gives the
            // button's place.
            button.Index = buttons.IndexOf(button);
            if (handler != null)
                handler(sender, new ButtonPressedEventArgs(button));
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemButtonEdit
    {
        public event ButtonPressedEventHandler ButtonClick;
        public TextEditStyles TextEditStyle { get; set; }
        internal void RaiseButtonClick(object sender, EditorButton button) { EditorButton.Press(sender, Buttons, button, ButtonClick); }
    }

    /// <summary>A lookup over a list: DataSource rows, the ValueMember as value, shown in View.</summary>
    public partial class RepositoryItemGridLookUpEdit : RepositoryItemButtonEdit
    {
        public object DataSource { get; set; }
        public string ValueMember { get; set; }
        public string DisplayMember { get; set; }
        public DefaultBoolean AllowNullInput { get; set; }
        public bool ImmediatePopup { get; set; }
        public string NullText { get; set; }
        public GridView View { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    public partial class ButtonEdit
    {
        public event ButtonPressedEventHandler ButtonClick;
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }
        protected override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemButtonEdit(); }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Buttons are made once, when the control is created, so buttons added or hidden later
            // do not show or vanish, unlike DevExpress; each is a fixed 22 pixels wide, whatever
            // width was given.
            foreach (EditorButton button in Properties.Buttons)
            {
                if (!button.Visible || button.Kind == ButtonPredefines.Combo)
                    continue;
                EditorButton pressed = button;
                Button view = new Button { Text = string.IsNullOrEmpty(button.Caption) ? "..." : button.Caption, Dock = DockStyle.Right, Width = 22, Cursor = Cursors.Default };
                view.Click += delegate { EditorButton.Press(this, Properties.Buttons, pressed, ButtonClick); Properties.RaiseButtonClick(this, pressed); };
                Controls.Add(view);
            }
        }
    }

    public partial class ComboBoxEdit
    {
        public event ButtonPressedEventHandler ButtonClick;
    }

    public partial class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties = new RepositoryItemCheckEdit(this); }
        public RepositoryItemCheckEdit Properties { get; }
        public IStyleController StyleController { get; set; }
        public object EditValue { get { return Checked; } set { Checked = value is bool && (bool)value; } }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemCheckEdit : RepositoryItem
    {
        readonly CheckBox owner;
        public RepositoryItemCheckEdit() { }
        internal RepositoryItemCheckEdit(CheckBox owner) { this.owner = owner; }
        /// <summary>
        /// An instance made without an owning check box gives null and drops any caption set,
        /// unlike DevExpress, which keeps the caption.
        /// </summary>
        public string Caption { get { return owner == null ? null : owner.Text; } set { if (owner != null) owner.Text = value; } }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public partial class ComboBoxItemCollection
    {
        public void AddRange(System.Collections.ICollection items) { foreach (object i in items) Add(i); }
    }
}
