// Stand-in for DevExpress.XtraEditors.DataNavigator and the button editor's repository item
// (DevExpress WinForms suite), and the editors' auto height setting: the navigator is a Windows Forms binding navigator over its
// BindingSource (first, previous, position, next, last, append, remove); hiding a button hides its
// tool strip item.
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum NavigatorButtonsTextLocation { None, Begin, Center, End }

    public partial class DataNavigatorButton
    {
        readonly ToolStripItem item;
        bool visible = true;
        internal DataNavigatorButton(ToolStripItem item) { this.item = item; }
        public bool Visible { get { return visible; } set { visible = value; if (item != null) item.Visible = value; } }
    }

    public partial class DataNavigatorButtons
    {
        internal DataNavigatorButtons(BindingNavigator n)
        {
            First = new DataNavigatorButton(n.MoveFirstItem); Prev = new DataNavigatorButton(n.MovePreviousItem);
            Next = new DataNavigatorButton(n.MoveNextItem); Last = new DataNavigatorButton(n.MoveLastItem);
            Append = new DataNavigatorButton(n.AddNewItem); Remove = new DataNavigatorButton(n.DeleteItem);
            EndEdit = new DataNavigatorButton(null); CancelEdit = new DataNavigatorButton(null);
        }
        public DataNavigatorButton First { get; }
        public DataNavigatorButton Prev { get; }
        public DataNavigatorButton Next { get; }
        public DataNavigatorButton Last { get; }
        public DataNavigatorButton Append { get; }
        public DataNavigatorButton Remove { get; }
        public DataNavigatorButton EndEdit { get; }
        public DataNavigatorButton CancelEdit { get; }
    }

    public partial class DataNavigator : BindingNavigator
    {
        public DataNavigator() : base(true) { GripStyle = ToolStripGripStyle.Hidden; Buttons = new DataNavigatorButtons(this); }
        public DataNavigatorButtons Buttons { get; }
        public NavigatorButtonsTextLocation TextLocation { get; set; }
        /// <summary>A BindingSource is navigated as it is; any other source gets one of its own.</summary>
        public object DataSource
        {
            get { return BindingSource; }
            set { BindingSource = value as BindingSource ?? (value == null ? null : new BindingSource(value, null)); }
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem
    {
        public bool AutoHeight { get; set; } = true;
    }

    public partial class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
    }
}
