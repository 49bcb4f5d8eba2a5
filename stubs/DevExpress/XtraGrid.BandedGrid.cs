// Stand-in for DevExpress.XtraGrid.Views.BandedGrid (DevExpress WinForms suite): a banded grid view
// shows its bands' columns as a plain grid view does; new rows are added through the bound list.
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public partial class BandedGridColumn : GridColumn
    {
        public BandedGridColumn() { Visible = true; }
        public int RowIndex { get; set; }
    }

    public partial class GridBandColumnCollection : Collection<BandedGridColumn> { }

    public partial class GridBand : Component
    {
        public string Caption { get; set; }
        public string Name { get; set; }
        public int Width { get; set; }
        public GridBandColumnCollection Columns { get; } = new GridBandColumnCollection();
    }

    public partial class GridBandCollection : Collection<GridBand>
    {
        public void AddRange(GridBand[] bands) { foreach (GridBand b in bands) Add(b); }
    }

    public partial class AdvBandedGridView : GridView
    {
        public GridBandCollection Bands { get; } = new GridBandCollection();

        /// <summary>Appends a new item to the bound list and focuses it.</summary>
        public void AddNewRow()
        {
            if (GridControl == null || GridControl.BindingContext == null || GridControl.DataSource == null) return;
            System.Windows.Forms.CurrencyManager cm = (System.Windows.Forms.CurrencyManager)GridControl.BindingContext[GridControl.DataSource, GridControl.DataMember];
            cm.AddNew();
            cm.EndCurrentEdit();
        }

        public void PostEditor() { if (GridControl != null) GridControl.EndEdit(); }

        public void DeleteSelectedRows()
        {
            if (GridControl == null) return;
            int[] rows = GetSelectedRows();
            for (int i = rows.Length - 1; i >= 0; i--)
            {
                object row = GetRow(rows[i]);
                if (row is System.Data.DataRowView) ((System.Data.DataRowView)row).Delete();
            }
        }
    }
}
