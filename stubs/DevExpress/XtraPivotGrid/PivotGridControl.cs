// Stand-in for DevExpress.XtraPivotGrid.PivotGridControl (DevExpress WinForms suite): a control
// hosting a read-only DataGridView that shows the pivot computed from the DataSource (a DataView,
// DataTable or DataSet member): row and column field values as headers, data field summaries as
// cells. It hands out its cells, summary, drill-down rows, chart data and exports.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraPivotGrid.Customization;
using DevExpress.XtraPivotGrid.Data;
using DevExpress.XtraPivotGrid.Selection;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Export;

namespace DevExpress.XtraPivotGrid
{
    /// <summary>
    /// Builds a pivot from a bound DataView and shows it in a docked DataGridView, with a label
    /// above it that lists the areas. Every option setter, every field change and every ListChanged
    /// on the bound view calls LayoutChanged, which drops the cached PivotResult and marks the
    /// chart table stale. Unless BeginUpdate is open or no handle exists yet, LayoutChanged queues
    /// one RefreshView through BeginInvoke, and refreshPending stops further changes from queuing
    /// more. RefreshView writes the result's header rows and columns, then its data cells, into the
    /// view and keeps that result as shown, so formatting, selection and drag-drop work on the
    /// pivot on screen. The selection is kept in PivotGridCells.selected as data-cell coordinates
    /// and is offset by the header counts when pushed to the view; the syncing flag stops the
    /// view's own SelectionChanged and CurrentCellChanged from echoing back. Once GetList has
    /// created the chart table, selection and layout changes refill that same table in place.
    /// </summary>
    public enum PivotGridScrolling { CellsArea, Control }
    public enum PivotRowTotalsLocation { Near, Far, Tree }
    public enum PivotTotalsLocation { Near, Far }

    /// <summary>Option sets whose changes make the grid compute its cells (or its chart data) again.</summary>
    public abstract partial class PivotGridOptionsBase
    {
        readonly Action changed;
        internal PivotGridOptionsBase(Action changed) { this.changed = changed; }
        protected void Set<T>(ref T field, T value) { field = value; if (changed != null) changed(); }
    }

    public partial class PivotGridOptionsView : PivotGridOptionsBase
    {
        bool columnGrandTotals = true, columnTotals = true, rowGrandTotals = true, rowTotals = true, customTotalsForSingle, totalsForSingle;
        PivotTotalsLocation columnTotalsLocation = PivotTotalsLocation.Far;
        PivotRowTotalsLocation rowTotalsLocation = PivotRowTotalsLocation.Far;
        internal PivotGridOptionsView(Action changed) : base(changed) { }
        public bool ShowColumnGrandTotals { get { return columnGrandTotals; } set { Set(ref columnGrandTotals, value); } }
        public bool ShowColumnTotals { get { return columnTotals; } set { Set(ref columnTotals, value); } }
        public bool ShowRowGrandTotals { get { return rowGrandTotals; } set { Set(ref rowGrandTotals, value); } }
        public bool ShowRowTotals { get { return rowTotals; } set { Set(ref rowTotals, value); } }
        public bool ShowCustomTotalsForSingleValues { get { return customTotalsForSingle; } set { Set(ref customTotalsForSingle, value); } }
        public bool ShowTotalsForSingleValues { get { return totalsForSingle; } set { Set(ref totalsForSingle, value); } }
        public PivotTotalsLocation ColumnTotalsLocation { get { return columnTotalsLocation; } set { Set(ref columnTotalsLocation, value); } }
        public PivotRowTotalsLocation RowTotalsLocation { get { return rowTotalsLocation; } set { Set(ref rowTotalsLocation, value); } }
    }

    public partial class PivotGridOptionsData : PivotGridOptionsBase
    {
        bool caseSensitive = true, allowCrossGroupVariation = true;
        internal PivotGridOptionsData(Action changed) : base(changed) { }
        /// <summary>Whether text values differing only in case are grouped apart.</summary>
        public bool CaseSensitive { get { return caseSensitive; } set { Set(ref caseSensitive, value); } }
        /// <summary>Whether a variation compares with the previous value across its group's border.</summary>
        public bool AllowCrossGroupVariation { get { return allowCrossGroupVariation; } set { Set(ref allowCrossGroupVariation, value); } }
    }

    public partial class PivotGridOptionsBehavior
    {
        public bool CopyToClipboardWithFieldValues { get; set; }
        public PivotGridScrolling HorizontalScrolling { get; set; }
    }

    /// <summary>Which cells the grid gives a chart bound to it, and whether columns or rows make the series.</summary>
    public partial class PivotGridOptionsChartDataSourceBase : PivotGridOptionsBase
    {
        bool byColumns = true, selectionOnly = true, columnTotals, columnCustomTotals, columnGrandTotals, rowTotals, rowCustomTotals, rowGrandTotals;
        internal PivotGridOptionsChartDataSourceBase(Action changed) : base(changed) { }
        public bool ProvideDataByColumns { get { return byColumns; } set { Set(ref byColumns, value); } }
        public bool SelectionOnly { get { return selectionOnly; } set { Set(ref selectionOnly, value); } }
        public bool ProvideColumnTotals { get { return columnTotals; } set { Set(ref columnTotals, value); } }
        public bool ProvideColumnCustomTotals { get { return columnCustomTotals; } set { Set(ref columnCustomTotals, value); } }
        public bool ProvideColumnGrandTotals { get { return columnGrandTotals; } set { Set(ref columnGrandTotals, value); } }
        public bool ProvideRowTotals { get { return rowTotals; } set { Set(ref rowTotals, value); } }
        public bool ProvideRowCustomTotals { get { return rowCustomTotals; } set { Set(ref rowCustomTotals, value); } }
        public bool ProvideRowGrandTotals { get { return rowGrandTotals; } set { Set(ref rowGrandTotals, value); } }
    }

    public partial class PivotGridOptionsCustomization
    {
        public bool AllowFilterInCustomizationForm { get; set; }
        public bool AllowSortInCustomizationForm { get; set; }
        public CustomizationFormLayout CustomizationFormLayout { get; set; }
        public CustomizationFormStyle CustomizationFormStyle { get; set; }
    }

    /// <summary>The data cells (without headers), addressed by column and row index.</summary>
    public partial class PivotGridCells : IMultipleSelection
    {
        readonly PivotGridControl grid;
        internal List<Point> selected = new List<Point>();
        internal PivotGridCells(PivotGridControl grid) { this.grid = grid; }

        public int ColumnCount { get { return grid.Result.Cols.Count; } }
        public int RowCount { get { return grid.Result.Rows.Count; } }
        public PivotCellEventArgs GetCellInfo(int columnIndex, int rowIndex)
        {
            PivotResult r = grid.Result;
            return columnIndex < 0 || rowIndex < 0 || columnIndex >= r.Cols.Count || rowIndex >= r.Rows.Count ? null : new PivotCellEventArgs(r, columnIndex, rowIndex);
        }

        public IMultipleSelection MultiSelection { get { return this; } }
        List<Point> IMultipleSelection.SelectedCells { get { return new List<Point>(selected); } }
        void IMultipleSelection.SetSelection(Point[] cells) { Select(cells); }

        /// <summary>The bounds of the selected cells; setting it selects every cell inside.</summary>
        public Rectangle Selection
        {
            get
            {
                if (selected.Count == 0) return Rectangle.Empty;
                int x = selected.Min(p => p.X), y = selected.Min(p => p.Y);
                return new Rectangle(x, y, selected.Max(p => p.X) - x + 1, selected.Max(p => p.Y) - y + 1);
            }
            set
            {
                List<Point> cells = new List<Point>();
                for (int y = value.Top; y < value.Bottom; y++)
                    for (int x = value.Left; x < value.Right; x++) cells.Add(new Point(x, y));
                Select(cells);
            }
        }

        void Select(IEnumerable<Point> cells)
        {
            PivotResult r = grid.Result;
            selected = cells.Where(p => p.X >= 0 && p.Y >= 0 && p.X < r.Cols.Count && p.Y < r.Rows.Count).Distinct().ToList();
            grid.ShowSelection();
            grid.OnCellSelectionChanged();
        }

        /// <summary>Copies the selected cells' block as tab-separated text, with the row and column
        /// values beside and above it when OptionsBehavior.CopyToClipboardWithFieldValues is set.</summary>
        public void CopySelectionToClipboard()
        {
            if (selected.Count == 0) return;
            PivotResult r = grid.Result;
            Rectangle b = Selection;
            HashSet<Point> set = new HashSet<Point>(selected);
            bool withValues = grid.OptionsBehavior.CopyToClipboardWithFieldValues;
            StringBuilder sb = new StringBuilder();
            List<string> line = new List<string>();
            if (withValues)
                for (int h = 0; h < r.HeaderRows; h++)
                {
                    line.Clear();
                    for (int w = 0; w < r.HeaderCols; w++) line.Add(r.Corner(h, w));
                    for (int x = b.Left; x < b.Right; x++) line.Add(r.ColumnHeader(h, x, false));
                    sb.Append(string.Join("\t", line)).Append("\r\n");
                }
            for (int y = b.Top; y < b.Bottom; y++)
            {
                line.Clear();
                if (withValues) for (int w = 0; w < r.HeaderCols; w++) line.Add(r.RowHeader(y, w, false));
                for (int x = b.Left; x < b.Right; x++) line.Add(set.Contains(new Point(x, y)) ? r.CellText(y, x) : "");
                sb.Append(string.Join("\t", line)).Append("\r\n");
            }
            Clipboard.SetText(sb.ToString());
        }
    }

    public partial class PivotGridControl : Control, ISupportInitialize, IPrintable, IExportTableSource, IListSource, IPivotGridViewInfoDataOwner
    {
        readonly DataGridView view;
        readonly Label areas;
        object dataSource;
        DataView boundView;
        PivotResult result, shown;
        PivotGridViewInfoData viewInfoData;
        Font headerFont;
        DataTable chartTable;
        bool chartStale;
        int updateCount;
        bool layoutPending, refreshPending, syncing;

        public PivotGridControl()
        {
            Fields = new PivotGridFieldCollection(this);
            Groups = new PivotGridGroupCollection(this);
            FormatConditions = new PivotGridFormatConditionCollection(this);
            Cells = new PivotGridCells(this);
            OptionsView = new PivotGridOptionsView(LayoutChanged);
            OptionsData = new PivotGridOptionsData(LayoutChanged);
            OptionsChartDataSource = new PivotGridOptionsChartDataSourceBase(ChartChanged);
            view = new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false, RowHeadersVisible = false, ColumnHeadersVisible = false, AllowDrop = true,
                SelectionMode = DataGridViewSelectionMode.CellSelect, BackgroundColor = SystemColors.Window, BorderStyle = BorderStyle.None
            };
            view.CellFormatting += OnCellFormatting;
            view.SelectionChanged += OnViewSelectionChanged;
            view.CurrentCellChanged += (s, e) => { if (!syncing && FocusedCellChanged != null) FocusedCellChanged(this, EventArgs.Empty); };
            view.MouseDown += (s, e) => OnMouseDown(e);
            view.DragOver += OnFieldDragOver;
            view.DragDrop += OnFieldDragDrop;
            areas = new Label { Dock = DockStyle.Top, Height = 20, AllowDrop = true, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.Control };
            areas.DragOver += OnFieldDragOver;
            areas.DragDrop += OnFieldDragDrop;
            Controls.Add(view);
            Controls.Add(areas);
        }

        protected override Size DefaultSize { get { return new Size(400, 200); } }

        #region Data and fields

        public PivotGridFieldCollection Fields { get; }
        public PivotGridGroupCollection Groups { get; }
        public PivotGridFormatConditionCollection FormatConditions { get; }
        public PivotGridCells Cells { get; }
        public PivotGridOptionsView OptionsView { get; }
        public PivotGridOptionsData OptionsData { get; }
        public PivotGridOptionsBehavior OptionsBehavior { get; } = new PivotGridOptionsBehavior();
        public PivotGridOptionsChartDataSourceBase OptionsChartDataSource { get; }
        public PivotGridOptionsCustomization OptionsCustomization { get; } = new PivotGridOptionsCustomization();
        /// <summary>True while a field header is dragged (PivotGridViewInfo.BeginDrag).</summary>
        public bool IsDragging { get; internal set; }

        /// <summary>A DataView, a DataTable (its default view) or a DataSet (the DataMember table).</summary>
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Rebind(); }
        }

        public string DataMember
        {
            get { return dataMember; }
            set { dataMember = value; Rebind(); }
        }
        string dataMember;

        public object GetDataSource() { return dataSource; }

        internal DataView SourceView
        {
            get
            {
                object s = dataSource;
                DataSet ds = s as DataSet;
                if (ds != null) s = string.IsNullOrEmpty(DataMember) ? (ds.Tables.Count > 0 ? ds.Tables[0] : null) : ds.Tables[DataMember];
                // Any other kind of source, such as a list of objects, gives null here, so no view
                // is bound and the pivot stays empty; the DevExpress PivotGridControl also binds
                // to such lists.
                return s is DataTable ? ((DataTable)s).DefaultView : s as DataView;
            }
        }

        void Rebind()
        {
            if (boundView != null) boundView.ListChanged -= OnSourceChanged;
            boundView = SourceView;
            if (boundView != null) boundView.ListChanged += OnSourceChanged;
            LayoutChanged();
        }

        void OnSourceChanged(object sender, ListChangedEventArgs e) { LayoutChanged(); }

        /// <summary>Makes one field per column of the data source, all in the filter area.</summary>
        public void RetrieveFields()
        {
            BeginUpdate();
            try
            {
                Fields.Clear();
                DataView v = SourceView;
                if (v != null)
                    foreach (DataColumn c in v.Table.Columns)
                        Fields.Add(new PivotGridField(c.ColumnName, PivotArea.FilterArea) { Name = "field" + c.ColumnName, Caption = c.Caption });
            }
            finally { EndUpdate(); }
        }

        public PivotSummaryDataSource CreateSummaryDataSource() { return Result.CreateSummary(); }

        public void BeginUpdate() { updateCount++; }
        public void EndUpdate()
        {
            if (updateCount == 0 || --updateCount > 0) return;
            LayoutChanged();
            if (layoutPending) { layoutPending = false; if (GridLayout != null) GridLayout(this, EventArgs.Empty); }
        }
        void ISupportInitialize.BeginInit() { BeginUpdate(); }
        void ISupportInitialize.EndInit() { EndUpdate(); }

        internal PivotResult Result { get { return result ?? (result = new PivotResult(this)); } }

        internal void FieldsChanged()
        {
            LayoutChanged();
            if (updateCount > 0) layoutPending = true;
            else if (GridLayout != null) GridLayout(this, EventArgs.Empty);
        }

        /// <summary>Drops the computed cells; a shown grid shows them again once the current message is handled.</summary>
        void LayoutChanged()
        {
            result = null;
            chartStale = true;
            if (updateCount > 0 || refreshPending || !IsHandleCreated) return;
            refreshPending = true;
            BeginInvoke((MethodInvoker)RefreshView);
        }

        /// <summary>The area's fields in display order: by AreaIndex, a grouped field bringing its group's fields after it.</summary>
        internal List<PivotGridFieldBase> AreaFields(PivotArea area)
        {
            List<PivotGridFieldBase> list = new List<PivotGridFieldBase>();
            foreach (PivotGridFieldBase f in AreaOrder(area, null))
                if (f.Group == null) { if (!list.Contains(f)) list.Add(f); }
                else foreach (PivotGridFieldBase g in f.Group.fields) if (g.Area == area && g.grid == this && !list.Contains(g)) list.Add(g);
            return list;
        }

        List<PivotGridFieldBase> AreaOrder(PivotArea area, PivotGridFieldBase except)
        {
            List<PivotGridFieldBase> list = new List<PivotGridFieldBase>();
            foreach (PivotGridFieldBase f in Fields) if (f.Area == area && f != except) list.Add(f);
            return list.OrderBy(f => f.areaIndex).ThenBy(f => Fields.IndexOf(f)).ToList();
        }

        /// <summary>Puts the field at the index among its area's fields and numbers them all from 0.</summary>
        internal void Arrange(PivotGridFieldBase field, int index)
        {
            List<PivotGridFieldBase> list = AreaOrder(field.Area, field);
            list.Insert(Math.Max(0, Math.Min(index, list.Count)), field);
            for (int i = 0; i < list.Count; i++) list[i].areaIndex = i;
        }

        internal void Renumber(PivotArea area)
        {
            List<PivotGridFieldBase> list = AreaOrder(area, null);
            for (int i = 0; i < list.Count; i++) list[i].areaIndex = i;
        }

        internal PivotGridViewInfoData ViewInfoData { get { return viewInfoData ?? (viewInfoData = new PivotGridViewInfoData(this)); } }
        PivotGridViewInfoData IPivotGridViewInfoDataOwner.DataViewInfo { get { return ViewInfoData; } }

        #endregion

        #region Events

        public event EventHandler GridLayout;
        public event EventHandler ShowCustomizationForm;
        public event EventHandler FocusedCellChanged;
        public event EventHandler CellSelectionChanged;
        public event EventHandler PrefilterCriteriaChanged;
        public event PivotGridCustomFieldSortEventHandler CustomFieldSort;
        public event EditValueChangedEventHandler EditValueChanged;

        internal void OnCustomFieldSort(PivotGridCustomFieldSortEventArgs e) { if (CustomFieldSort != null) CustomFieldSort(this, e); }
        internal void OnCellSelectionChanged()
        {
            ChartChanged();
            if (CellSelectionChanged != null) CellSelectionChanged(this, EventArgs.Empty);
        }

        #endregion

        #region Showing

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            RefreshView();
        }

        void RefreshView()
        {
            refreshPending = false;
            if (IsDisposed) return;
            PivotResult r = shown = Result;
            syncing = true;
            try
            {
                view.Rows.Clear();
                view.ColumnCount = r.HeaderCols + r.Cols.Count;
                DataGridViewRow[] rows = new DataGridViewRow[r.HeaderRows + r.Rows.Count];
                for (int i = 0; i < rows.Length; i++)
                {
                    rows[i] = new DataGridViewRow();
                    rows[i].CreateCells(view);
                    for (int j = 0; j < view.ColumnCount; j++) rows[i].Cells[j].Value = r.Text(i, j);
                }
                view.Rows.AddRange(rows);
                DataGridViewCellStyle header = new DataGridViewCellStyle { BackColor = SystemColors.Control, Font = headerFont ?? (headerFont = new Font(view.Font, FontStyle.Bold)) };
                foreach (DataGridViewColumn c in view.Columns)
                {
                    c.SortMode = DataGridViewColumnSortMode.NotSortable;
                    c.DefaultCellStyle = c.Index < r.HeaderCols ? header : new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight };
                }
                for (int i = 0; i < r.HeaderRows; i++) view.Rows[i].DefaultCellStyle = header;
                view.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                for (int c = 0; c < r.Cols.Count; c++)
                    if (r.Cols[c].DataField != null) view.Columns[r.HeaderCols + c].MinimumWidth = Math.Max(2, r.Cols[c].DataField.MinWidth);
                areas.Text = r.AreasText();
            }
            finally { syncing = false; }
            ShowSelection();
            ChartChanged();
        }

        internal void ShowSelection()
        {
            PivotResult r = shown;
            if (r == null) return;
            syncing = true;
            try
            {
                view.ClearSelection();
                foreach (Point p in Cells.selected)
                    if (p.Y + r.HeaderRows < view.RowCount && p.X + r.HeaderCols < view.ColumnCount) view[p.X + r.HeaderCols, p.Y + r.HeaderRows].Selected = true;
            }
            finally { syncing = false; }
        }

        void OnViewSelectionChanged(object sender, EventArgs e)
        {
            PivotResult r = shown;
            if (syncing || r == null) return;
            Cells.selected = view.SelectedCells.Cast<DataGridViewCell>()
                .Where(c => c.RowIndex >= r.HeaderRows && c.ColumnIndex >= r.HeaderCols)
                .Select(c => new Point(c.ColumnIndex - r.HeaderCols, c.RowIndex - r.HeaderRows)).ToList();
            OnCellSelectionChanged();
        }

        /// <summary>Data cells take the appearance of the format conditions they meet.</summary>
        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            PivotResult r = shown;
            if (r == null || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            int row = e.RowIndex - r.HeaderRows, col = e.ColumnIndex - r.HeaderCols;
            PivotGridFieldBase field = row < 0 || col < 0 ? null : r.Cols[col].DataField;
            if (field == null) return;
            PivotGridValueType kind = r.CellKind(row, col);
            foreach (PivotGridStyleFormatCondition fc in FormatConditions)
            {
                bool applies = kind == PivotGridValueType.Value ? fc.ApplyToCell : kind == PivotGridValueType.Total ? fc.ApplyToTotalCell
                    : kind == PivotGridValueType.GrandTotal ? fc.ApplyToGrandTotalCell : fc.ApplyToCustomTotalCell;
                if (!applies || !fc.IsValid || !fc.CheckValue(field, r.Values[row, col], null)) continue;
                if (fc.Appearance.Options.UseBackColor) e.CellStyle.BackColor = fc.Appearance.BackColor;
                if (fc.Appearance.Options.UseForeColor) e.CellStyle.ForeColor = fc.Appearance.ForeColor;
                if (fc.Appearance.Options.UseFont && fc.Appearance.Font != null) e.CellStyle.Font = fc.Appearance.Font;
            }
        }

        void OnFieldDragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(PivotGridField)) && (e.AllowedEffect & DragDropEffects.Move) != 0) e.Effect = DragDropEffects.Move;
        }

        /// <summary>A field header dropped on the row or column values, the data cells or elsewhere goes to that area.</summary>
        void OnFieldDragDrop(object sender, DragEventArgs e)
        {
            PivotGridField field = e.Data.GetData(typeof(PivotGridField)) as PivotGridField;
            PivotResult r = shown;
            if (field == null || r == null) return;
            PivotArea area = PivotArea.FilterArea;
            if (sender == view)
            {
                Point p = view.PointToClient(new Point(e.X, e.Y));
                DataGridView.HitTestInfo hit = view.HitTest(p.X, p.Y);
                bool headerRow = hit.RowIndex < r.HeaderRows, headerCol = hit.ColumnIndex < r.HeaderCols;
                if (hit.Type == DataGridViewHitTestType.Cell && headerRow != headerCol) area = headerRow ? PivotArea.ColumnArea : PivotArea.RowArea;
                else if (hit.Type == DataGridViewHitTestType.Cell && !headerRow) area = PivotArea.DataArea;
            }
            if (!Fields.Contains(field)) Fields.Add(field);
            field.Area = area;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && boundView != null) boundView.ListChanged -= OnSourceChanged;
            boundView = null;
            base.Dispose(disposing);
        }

        #endregion

        #region Exports and chart data

        /// <summary>Row field captions and each column's full label, then one row per pivot row: its labels and its cells.</summary>
        ExportTable IExportTableSource.GetExportTable()
        {
            PivotResult r = Result;
            ExportTable t = new ExportTable { Title = Text ?? "" };
            for (int w = 0; w < r.HeaderCols; w++) t.Captions.Add(r.Corner(r.HeaderRows - 1, w));
            foreach (AxisItem c in r.Cols) t.Captions.Add(r.Label(c));
            for (int y = 0; y < r.Rows.Count; y++)
            {
                object[] cells = new object[r.HeaderCols + r.Cols.Count];
                for (int w = 0; w < r.HeaderCols; w++) cells[w] = r.RowHeader(y, w, false);
                for (int x = 0; x < r.Cols.Count; x++) cells[r.HeaderCols + x] = r.ExportValue(y, x);
                t.Rows.Add(cells);
            }
            return t;
        }

        public void ExportToXls(string filePath) { Export(filePath, ExportTarget.Xls); }
        public void ExportToXlsx(string filePath) { Export(filePath, ExportTarget.Xlsx); }
        void Export(string filePath, ExportTarget target)
        {
            TableExportWriter.Write(((IExportTableSource)this).GetExportTable(), filePath, TableExportWriter.CreateOptions(target));
        }

        bool IListSource.ContainsListCollection { get { return false; } }

        /// <summary>Chart data: Series, Arguments and Values, one row per provided cell (OptionsChartDataSource).
        /// The list stays the same and is refilled (raising ListChanged) when the cells or the selection change.</summary>
        IList IListSource.GetList()
        {
            if (chartTable == null)
            {
                chartTable = new DataTable("Chart");
                chartTable.Columns.Add("Series");
                chartTable.Columns.Add("Arguments");
                chartTable.Columns.Add("Values", typeof(double));
                chartStale = true;
            }
            if (chartStale) FillChart();
            return chartTable.DefaultView;
        }

        void FillChart()
        {
            chartStale = false;
            PivotResult r = Result;
            PivotGridOptionsChartDataSourceBase o = OptionsChartDataSource;
            DataTable t = chartTable;
            t.Clear();
            HashSet<Point> selection = o.SelectionOnly && Cells.selected.Count > 0 ? new HashSet<Point>(Cells.selected) : null;
            for (int y = 0; y < r.Rows.Count; y++)
                for (int x = 0; x < r.Cols.Count; x++)
                {
                    if (r.Cols[x].DataField == null || !Provided(r.Rows[y], r.RowFields.Count, o.ProvideRowTotals, o.ProvideRowCustomTotals, o.ProvideRowGrandTotals)
                        || !Provided(r.Cols[x], r.ColFields.Count, o.ProvideColumnTotals, o.ProvideColumnCustomTotals, o.ProvideColumnGrandTotals)
                        || selection != null && !selection.Contains(new Point(x, y))) continue;
                    string row = r.Label(r.Rows[y]), col = r.Label(r.Cols[x]);
                    object v = r.Values[y, x], value = DBNull.Value;
                    try { if (v != null && !(v is string)) value = Convert.ToDouble(v); }
                    catch (InvalidCastException) { }
                    t.Rows.Add(o.ProvideDataByColumns ? col : row, o.ProvideDataByColumns ? row : col, value);
                }
        }

        void ChartChanged()
        {
            chartStale = true;
            if (chartTable != null && IsHandleCreated) FillChart();
        }

        static bool Provided(AxisItem item, int fieldCount, bool totals, bool customTotals, bool grandTotals)
        {
            switch (item.Kind)
            {
                case PivotGridValueType.Total: return totals;
                case PivotGridValueType.CustomTotal: return customTotals;
                case PivotGridValueType.GrandTotal: return grandTotals || fieldCount == 0;
            }
            return true;
        }

        #endregion
    }
}
