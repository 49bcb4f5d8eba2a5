// Stand-in for DevExpress.XtraGrid (DevExpress WinForms suite): the grid control is a DataGridView
// that shows its DataSource through its main view's columns (or all of the source's fields) and
// reports focused rows, selected rows and cell values from it.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Export;
using System.IO;

namespace DevExpress.XtraGrid
{
    public partial class NavigatorButton
    {
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
    }

    public partial class NavigatorButtons
    {
        public NavigatorButton Append { get; } = new NavigatorButton();
        public NavigatorButton Remove { get; } = new NavigatorButton();
        public NavigatorButton Edit { get; } = new NavigatorButton();
        public NavigatorButton EndEdit { get; } = new NavigatorButton();
        public NavigatorButton CancelEdit { get; } = new NavigatorButton();
        public NavigatorButton First { get; } = new NavigatorButton();
        public NavigatorButton Last { get; } = new NavigatorButton();
        public NavigatorButton Next { get; } = new NavigatorButton();
        public NavigatorButton Prev { get; } = new NavigatorButton();
    }

    public partial class ControlNavigator
    {
        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
    }

    public partial class ViewRepositoryCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (BaseView v in views) Add(v); }
    }

    public partial class GridControl : DataGridView, ISupportInitialize, DevExpress.XtraPrinting.IPrintable, IExportTableSource
    {
        BaseView mainView;
        bool useNavigator;

        public GridControl()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            RowHeadersWidth = 24;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            BackgroundColor = SystemColors.Window;
            // Mono's DataGridView new row breaks on a bound list, so the navigator's Append is
            // the "+" corner cell and the Insert key, which add through the list's AddNew.
            MouseClick += (s, e) => { if (HitTest(e.X, e.Y).Type == DataGridViewHitTestType.TopLeftHeader) AppendRow(); };
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Insert && !IsCurrentCellInEditMode) { AppendRow(); e.Handled = true; } };
        }

        // Mono's DataGridView reads its first column for a horizontal scroll bar whenever its row
        // headers are wider than the grid, so a grid with no columns yet paints its background alone then.
        protected override void OnPaint(PaintEventArgs e)
        {
            if (ColumnCount == 0 && RowHeadersVisible && RowHeadersWidth > ClientSize.Width) e.Graphics.Clear(BackgroundColor);
            else base.OnPaint(e);
        }

        bool appendable;
        void AppendRow()
        {
            if (!appendable || DataSource == null) return;
            CurrencyManager cm = (CurrencyManager)BindingContext[DataSource, DataMember];
            cm.AddNew();
            cm.EndCurrentEdit();
            if (cm.Position >= 0)
                foreach (DataGridViewColumn c in Columns)
                    if (c.Visible) { CurrentCell = this[c.Index, cm.Position]; BeginEdit(true); return; }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set { mainView = value; if (value != null) value.GridControl = this; ApplyView(); }
        }
        public BaseView DefaultView { get { return mainView; } }
        /// <summary>
        /// FocusedView is always the main view here, while DevExpress returns the focused detail
        /// view when master-detail views are open.
        /// </summary>
        public BaseView FocusedView { get { return mainView; } }
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        /// <summary>The navigator's append and remove buttons become the grid's own new-row and
        /// delete-row abilities.</summary>
        public bool UseEmbeddedNavigator
        {
            get { return useNavigator; }
            set { useNavigator = value; ApplyView(); }
        }

        public new object DataSource
        {
            get { return base.DataSource; }
            set { base.DataSource = value; ApplyView(); }
        }

        public void RefreshDataSource()
        {
            CurrencyManager cm = DataSource == null ? null : (CurrencyManager)BindingContext[DataSource, DataMember];
            if (cm != null) cm.Refresh();
            Refresh();
        }

        /// <summary>
        /// Does nothing here, while DevExpress's ForceInitialize finishes the grid's pending
        /// initialization at once; this stub instead applies the view on EndInit and on every
        /// MainView or DataSource change.
        /// </summary>
        public void ForceInitialize() { }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { ApplyView(); }

        /// <summary>The visible columns and the rows as the view shows them (its sort and filter order).</summary>
        public ExportTable GetExportTable()
        {
            List<DataGridViewColumn> cols = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn c in Columns) if (c.Visible) cols.Add(c);
            cols.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            ExportTable t = new ExportTable("", cols.ConvertAll(c => c.HeaderText));
            foreach (DataGridViewRow r in Rows)
                if (!r.IsNewRow && r.Visible) t.Rows.Add(cols.ConvertAll(c => r.Cells[c.Index].Value).ToArray());
            return t;
        }

        internal void Export(object fileOrStream, ExportOptionsBase options, ExportTarget target)
        {
            options = options ?? TableExportWriter.CreateOptions(target);
            if (fileOrStream is Stream) TableExportWriter.Write(GetExportTable(), (Stream)fileOrStream, options);
            else TableExportWriter.Write(GetExportTable(), (string)fileOrStream, options);
        }

        public void ExportToPdf(string file, PdfExportOptions options = null) { Export(file, options, ExportTarget.Pdf); }
        public void ExportToPdf(Stream stream, PdfExportOptions options = null) { Export(stream, options, ExportTarget.Pdf); }
        public void ExportToXls(string file, XlsExportOptions options = null) { Export(file, options, ExportTarget.Xls); }
        public void ExportToXls(Stream stream, XlsExportOptions options = null) { Export(stream, options, ExportTarget.Xls); }
        public void ExportToXlsx(string file, XlsxExportOptions options = null) { Export(file, options, ExportTarget.Xlsx); }
        public void ExportToXlsx(Stream stream, XlsxExportOptions options = null) { Export(stream, options, ExportTarget.Xlsx); }
        public void ExportToHtml(string file, HtmlExportOptions options = null) { Export(file, options, ExportTarget.Html); }
        public void ExportToHtml(Stream stream, HtmlExportOptions options = null) { Export(stream, options, ExportTarget.Html); }
        public void ExportToMht(string file, MhtExportOptions options = null) { Export(file, options, ExportTarget.Mht); }
        public void ExportToMht(Stream stream, MhtExportOptions options = null) { Export(stream, options, ExportTarget.Mht); }
        public void ExportToRtf(string file, RtfExportOptions options = null) { Export(file, options, ExportTarget.Rtf); }
        public void ExportToRtf(Stream stream, RtfExportOptions options = null) { Export(stream, options, ExportTarget.Rtf); }
        public void ExportToText(string file, TextExportOptions options = null) { Export(file, options, ExportTarget.Text); }
        public void ExportToText(Stream stream, TextExportOptions options = null) { Export(stream, options, ExportTarget.Text); }
        public void ExportToCsv(string file, CsvExportOptions options = null) { Export(file, options, ExportTarget.Csv); }
        public void ExportToCsv(Stream stream, CsvExportOptions options = null) { Export(stream, options, ExportTarget.Csv); }
        public void ExportToXps(string file, XpsExportOptions options = null) { Export(file, options, ExportTarget.Xps); }
        public void ExportToXps(Stream stream, XpsExportOptions options = null) { Export(stream, options, ExportTarget.Xps); }
        public void ExportToImage(string file, ImageExportOptions options = null) { Export(file, options, ExportTarget.Image); }
        public void ExportToImage(Stream stream, ImageExportOptions options = null) { Export(stream, options, ExportTarget.Image); }

        /// <summary>Sets the shown columns from the main view and its options.</summary>
        internal void ApplyView()
        {
            ColumnView view = mainView as ColumnView;
            bool editable = view == null || view.OptionsBehavior.Editable;
            ReadOnly = !editable;
            appendable = editable && useNavigator && EmbeddedNavigator.Buttons.Append.Visible;
            TopLeftHeaderCell.Value = appendable ? "+" : null;
            AllowUserToDeleteRows = editable && useNavigator && EmbeddedNavigator.Buttons.Remove.Visible;
            if (view == null) return;
            MultiSelect = view.MultiSelectEnabled;
            if (view.Columns.Count == 0) { AutoGenerateColumns = true; return; }
            object source = base.DataSource;
            AutoGenerateColumns = false;
            base.DataSource = null;
            Columns.Clear();
            List<GridColumn> shown = new List<GridColumn>();
            foreach (GridColumn c in view.Columns) if (c.Visible) shown.Add(c);
            shown.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
            foreach (GridColumn c in shown)
            {
                // Every column becomes a plain text box column, so ColumnEdit, AppearanceCell and
                // AppearanceHeader are not applied, whereas DevExpress edits and paints a column
                // through its repository item and appearances.
                DataGridViewTextBoxColumn dc = new DataGridViewTextBoxColumn { DataPropertyName = c.FieldName, HeaderText = c.Caption ?? c.FieldName, Name = c.FieldName, Tag = c };
                if (c.Width > 0) dc.Width = c.Width;
                dc.ReadOnly = !c.OptionsColumn.AllowEdit;
                Columns.Add(dc);
            }
            base.DataSource = source;
        }
    }

    /// <summary>Holds a grid (split views are not made by the stand-in).</summary>
    public partial class GridSplitContainer : SplitContainer
    {
        GridControl grid;
        public event EventHandler SplitViewCreated;
        public GridSplitContainer() { Panel2Collapsed = true; }
        public GridControl Grid { get { return grid; } set { grid = value; } }
        public GridControl SplitChildGrid { get { return grid; } }
        protected void OnSplitViewCreated() { if (SplitViewCreated != null) SplitViewCreated(this, EventArgs.Empty); }
    }
}

namespace DevExpress.XtraGrid.Localization
{
    public enum GridStringId { FindControlFindButton, FindControlClearButton, MenuColumnSortAscending, MenuColumnSortDescending, MenuColumnClearSorting, MenuColumnGroup, MenuColumnUnGroup, MenuColumnBestFit, MenuColumnColumnCustomization, MenuColumnFilterEditor, MenuFooterSum, MenuFooterMin, MenuFooterMax, MenuFooterCount, MenuFooterAverage, MenuFooterNone, GridGroupPanelText, GridNewRowText }

    /// <summary>Grid captions by id; the stand-in's own texts are the ids' names.</summary>
    public partial class GridLocalizer
    {
        public static GridLocalizer Active { get; set; } = new GridLocalizer();
        public virtual string GetLocalizedString(GridStringId id) { return id.ToString(); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public partial class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowSort { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
    }

    public partial class GridColumn : Component
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public Type ColumnType { get; internal set; } = typeof(object);
        public object Tag { get; set; }
    }

    public partial class LayoutViewColumn : GridColumn
    {
        public LayoutViewColumn() { Visible = true; VisibleIndex = int.MaxValue; }
        public Views.Layout.LayoutViewField LayoutViewField { get; set; }
    }

    public partial class GridColumnCollection : Collection<GridColumn>
    {
        internal ColumnView View;
        public void AddRange(GridColumn[] columns) { foreach (GridColumn c in columns) Add(c); }
        public GridColumn this[string fieldName]
        {
            get { foreach (GridColumn c in this) if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c; return null; }
        }
        public GridColumn ColumnByFieldName(string fieldName) { return this[fieldName]; }
        public GridColumn AddField(string fieldName) { GridColumn c = new GridColumn { FieldName = fieldName, Caption = fieldName, Visible = true, VisibleIndex = Count }; Add(c); return c; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public partial class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public partial class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public partial class ViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; }
        public bool ReadOnly { get; set; }
        public bool AllowRuntimeCustomization { get; set; } = true;
        public EditorShowMode EditorShowMode { get; set; }
    }

    public partial class ViewOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedRow { get; set; } = true;
    }

    public partial class ViewOptionsView
    {
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool AllowHotTrackFields { get; set; }
        public bool ShowCardFieldBorders { get; set; }
        public Views.Layout.LayoutViewMode ViewMode { get; set; }
    }

    public partial class BaseView : Component, ISupportInitialize
    {
        GridControl grid;
        public string Name { get; set; }
        public GridControl GridControl
        {
            get { return grid; }
            set { if (grid == value) return; grid = value; if (value != null) Attach(value); }
        }
        protected virtual void Attach(GridControl grid) { }
        public void BeginInit() { }
        public void EndInit() { if (grid != null && grid.MainView == this) grid.ApplyView(); }
    }

    /// <summary>Row handles are the rows' indexes in the shown grid.</summary>
    public partial class ColumnView : BaseView
    {
        public event CellValueChangedEventHandler CellValueChanged;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event MouseEventHandler MouseDown, MouseUp, MouseMove;
        public event EventHandler DoubleClick;
        int focused = -1;

        public ColumnView() { Columns = new GridColumnCollection { View = this }; }
        public GridColumnCollection Columns { get; }
        public ViewOptionsBehavior OptionsBehavior { get; } = new ViewOptionsBehavior();
        public ViewOptionsSelection OptionsSelection { get; } = new ViewOptionsSelection();
        public ViewOptionsView OptionsView { get; } = new ViewOptionsView();
        internal virtual bool MultiSelectEnabled { get { return OptionsSelection.MultiSelect; } }

        protected override void Attach(GridControl g)
        {
            g.CellValueChanged += (s, e) =>
            {
                if (g.MainView != this || e.RowIndex < 0 || e.ColumnIndex < 0) return;
                GridColumn c = (g.Columns[e.ColumnIndex].Tag as GridColumn) ?? Columns[g.Columns[e.ColumnIndex].DataPropertyName];
                if (CellValueChanged != null) CellValueChanged(this, new CellValueChangedEventArgs(e.RowIndex, c, g[e.ColumnIndex, e.RowIndex].Value));
            };
            g.CurrentCellChanged += (s, e) =>
            {
                int row = g.CurrentCell == null ? -1 : g.CurrentCell.RowIndex;
                if (g.MainView != this || row == focused) return;
                int prev = focused; focused = row;
                if (FocusedRowChanged != null) FocusedRowChanged(this, new FocusedRowChangedEventArgs(prev, row));
            };
            g.MouseDown += (s, e) => { if (g.MainView == this && MouseDown != null) MouseDown(this, e); };
            g.MouseUp += (s, e) => { if (g.MainView == this && MouseUp != null) MouseUp(this, e); };
            g.MouseMove += (s, e) => { if (g.MainView == this && MouseMove != null) MouseMove(this, e); };
            g.DoubleClick += (s, e) => { if (g.MainView == this && DoubleClick != null) DoubleClick(this, e); };
        }

        public int RowCount { get { return GridControl == null ? 0 : GridControl.Rows.Count - (GridControl.AllowUserToAddRows ? 1 : 0); } }
        /// <summary>
        /// With no focused row this gives -1, while DevExpress gives GridControl.InvalidRowHandle
        /// and uses negative handles for group rows, so -1 there can be a real group row.
        /// </summary>
        public int FocusedRowHandle
        {
            get { return GridControl == null || GridControl.CurrentCell == null ? -1 : GridControl.CurrentCell.RowIndex; }
            set { if (GridControl != null && value >= 0 && value < GridControl.Rows.Count && GridControl.Columns.Count > 0) GridControl.CurrentCell = GridControl.Rows[value].Cells[FirstVisibleCell()]; }
        }
        int FirstVisibleCell() { foreach (DataGridViewColumn c in GridControl.Columns) if (c.Visible) return c.Index; return 0; }

        /// <summary>The data item shown in the row (a DataRowView for tables), or null.</summary>
        public object GetRow(int rowHandle)
        {
            if (GridControl == null || rowHandle < 0 || rowHandle >= GridControl.Rows.Count) return null;
            return GridControl.Rows[rowHandle].DataBoundItem;
        }
        public object GetFocusedRow() { return GetRow(FocusedRowHandle); }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            object row = GetRow(rowHandle);
            if (row == null) return null;
            PropertyDescriptor p = TypeDescriptor.GetProperties(row).Find(fieldName, true);
            return p == null ? null : p.GetValue(row);
        }
        public object GetRowCellValue(int rowHandle, GridColumn column) { return GetRowCellValue(rowHandle, column.FieldName); }
        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(FocusedRowHandle, fieldName); }

        public int[] GetSelectedRows()
        {
            if (GridControl == null) return new int[0];
            List<int> rows = new List<int>();
            foreach (DataGridViewRow r in GridControl.SelectedRows) if (!r.IsNewRow) rows.Add(r.Index);
            if (rows.Count == 0 && FocusedRowHandle >= 0) rows.Add(FocusedRowHandle);
            rows.Sort();
            return rows.ToArray();
        }

        /// <summary>Replaces the columns with one per field of the data source.</summary>
        public void PopulateColumns()
        {
            // Afterwards Columns stays empty and the grid generates its own columns, whereas
            // DevExpress fills Columns with one GridColumn per field, so code that reads Columns
            // after this call finds none here.
            Columns.Clear();
            if (GridControl == null) return;
            GridControl.AutoGenerateColumns = true;
            object source = GridControl.DataSource;
            GridControl.DataSource = null;
            GridControl.Columns.Clear();
            GridControl.DataSource = source;
        }

        public void BestFitColumns()
        {
            // Sizes columns to the cells on screen and does not consult BestFitMaxRowCount, unlike
            // DevExpress, where that value limits how many rows best fit measures.
            if (GridControl != null) GridControl.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }

        public void RefreshData() { if (GridControl != null) GridControl.RefreshDataSource(); }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView : DevExpress.XtraGrid.Views.Base.ColumnView
    {
        public GridView() { }
        public GridView(GridControl grid) { GridControl = grid; }
        /// <summary>Writes the view's shown rows in the target's format.</summary>
        public void Export(DevExpress.XtraPrinting.ExportTarget target, System.IO.Stream stream, DevExpress.XtraPrinting.ExportOptionsBase options)
        {
            if (GridControl != null) GridControl.Export(stream, options, target);
        }
        public int BestFitMaxRowCount { get; set; } = -1;
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    public enum LayoutViewMode { SingleRecord, Row, Column, MultiRow, MultiColumn, Carousel }

    public partial class LayoutViewField : DevExpress.XtraLayout.LayoutControlItem
    {
        public int EditorPreferredWidth { get; set; }
        public ContentAlignment ImageAlignment { get; set; }
    }

    public partial class LayoutViewCard : DevExpress.XtraLayout.LayoutControlGroup { }

    /// <summary>The card view; the stand-in shows one card per grid row.</summary>
    public partial class LayoutView : DevExpress.XtraGrid.Views.Base.ColumnView
    {
        public string CardCaptionFormat { get; set; }
        public Size CardMinSize { get; set; }
        public LayoutViewCard TemplateCard { get; set; }
    }
}
