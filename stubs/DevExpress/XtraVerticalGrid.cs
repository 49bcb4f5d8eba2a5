// Stand-in for DevExpress.XtraVerticalGrid (DevExpress WinForms suite): the vertical grid is a plain
// grid turned on its side: one grid row a row of the control (a category row shows its caption),
// one grid column a record of the DataSource; clicking a record makes it the source's current one.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public partial class VGridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }

    public partial class VGridControl : DataGridView, ISupportInitialize
    {
        object dataSource;
        CurrencyManager manager;
        bool initializing;

        public VGridControl()
        {
            Rows = new BaseRowCollection(this);
            AllowUserToAddRows = AllowUserToDeleteRows = AllowUserToResizeRows = false;
            ColumnHeadersVisible = false;
            RowHeadersWidth = 120;
            SelectionMode = DataGridViewSelectionMode.FullColumnSelect;
            ReadOnly = true;
        }

        public VGridOptionsBehavior OptionsBehavior { get; } = new VGridOptionsBehavior();
        public int RecordsInterval { get; set; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public new BaseRowCollection Rows { get; }

        public new object DataSource
        {
            get { return dataSource; }
            set
            {
                if (manager != null) { manager.ListChanged -= OnListChanged; manager.PositionChanged -= OnPositionChanged; }
                dataSource = value;
                manager = value == null ? null : value is ICurrencyManagerProvider ? ((ICurrencyManagerProvider)value).CurrencyManager
                    : (CurrencyManager)(BindingContext ?? (BindingContext = new BindingContext()))[value];
                if (manager != null) { manager.ListChanged += OnListChanged; manager.PositionChanged += OnPositionChanged; }
                Rebuild();
            }
        }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; ReadOnly = !OptionsBehavior.Editable; Rebuild(); }

        void OnListChanged(object sender, ListChangedEventArgs e) { Rebuild(); }
        void OnPositionChanged(object sender, EventArgs e) { SelectRecord(); }

        /// <summary>Shows every row (children after their category) against every record.</summary>
        internal void Rebuild()
        {
            if (initializing) return;
            base.Rows.Clear();
            Columns.Clear();
            IList list = manager == null ? null : manager.List;
            int count = list == null ? 0 : list.Count;
            for (int i = 0; i < count; i++) Columns.Add(new DataGridViewTextBoxColumn { SortMode = DataGridViewColumnSortMode.NotSortable });
            if (count == 0) return;
            PropertyDescriptorCollection props = manager.GetItemProperties();
            List<BaseRow> flat = new List<BaseRow>();
            Flatten(Rows, flat);
            foreach (BaseRow row in flat)
            {
                int index = base.Rows.Add();
                DataGridViewRow view = base.Rows[index];
                view.HeaderCell.Value = row.Properties.Caption;
                if (row.Height > 0) view.Height = row.Height;
                PropertyDescriptor prop = string.IsNullOrEmpty(row.Properties.FieldName) ? null : props.Find(row.Properties.FieldName, true);
                for (int i = 0; i < count; i++)
                    view.Cells[i].Value = prop == null ? null : prop.GetValue(list[i]);
            }
            SelectRecord();
        }

        static void Flatten(IEnumerable<BaseRow> rows, List<BaseRow> flat)
        {
            foreach (BaseRow row in rows) { flat.Add(row); Flatten(row.ChildRows, flat); }
        }

        void SelectRecord()
        {
            if (manager == null || manager.Position < 0 || manager.Position >= ColumnCount) return;
            ClearSelection();
            Columns[manager.Position].Selected = true;
        }

        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
            if (manager != null && e.ColumnIndex >= 0 && e.ColumnIndex < manager.Count) manager.Position = e.ColumnIndex;
        }
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    public partial class RowProperties
    {
        public string Caption { get; set; }
        public string FieldName { get; set; }
        /// <summary>
        /// RowEdit and the RepositoryItems are stored only; every cell is a text box, unlike the
        /// DevExpress grid, which edits a row with its repository item.
        /// </summary>
        public RepositoryItem RowEdit { get; set; }
    }

    public abstract partial class BaseRow : Component
    {
        protected BaseRow() { ChildRows = new BaseRowCollection(null); }
        public string Name { get; set; }
        public int Height { get; set; }
        public RowProperties Properties { get; } = new RowProperties();
        public BaseRowCollection ChildRows { get; }
    }

    public partial class CategoryRow : BaseRow { }
    public partial class EditorRow : BaseRow { }

    /// <summary>Rows of the grid (or a row's children); a change shows again in the grid.</summary>
    public partial class BaseRowCollection : Collection<BaseRow>
    {
        readonly VGridControl grid;
        internal BaseRowCollection(VGridControl grid) { this.grid = grid; }
        public void AddRange(BaseRow[] rows) { foreach (BaseRow r in rows) Add(r); }
        /// <summary>
        /// Only inserts rebuild the grid: removing or replacing a row, or adding a child row, does
        /// not show again, unlike the DevExpress vertical grid, which updates on any change.
        /// </summary>
        protected override void InsertItem(int index, BaseRow item) { base.InsertItem(index, item); if (grid != null) grid.Rebuild(); }
    }
}
