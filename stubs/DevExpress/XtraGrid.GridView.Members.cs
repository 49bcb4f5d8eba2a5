// Stand-in for DevExpress.XtraGrid (DevExpress WinForms suite): the grid view's events, options,
// selection and copy, format conditions painted on the shown cells, unbound columns filled from
// their expressions, the find panel filtering the rows, and the view's columns made from the
// source's fields.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    public partial class ViewOperationEventArgs : EventArgs
    {
        public ViewOperationEventArgs(BaseView view) { View = view; }
        public BaseView View { get; }
    }
    public delegate void ViewOperationEventHandler(object sender, ViewOperationEventArgs e);

    public partial class GridControl
    {
        /// <summary>Raised for detail views; the stand-in makes none, so they are only kept.</summary>
        public event ViewOperationEventHandler ViewRegistered, ViewRemoved;
        public object MenuManager { get; set; }
        /// <summary>The views that show data now: the main view.</summary>
        public ReadOnlyCollection<BaseView> Views { get { return new ReadOnlyCollection<BaseView>(mainView == null ? new BaseView[0] : new[] { mainView }); } }
        /// <summary>
        /// Does nothing in this stub, while DevExpress removes the grid's split view here.
        /// </summary>
        public void RemoveSplitContainer() { }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public partial class GridSummaryItem
    {
        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
    }

    public partial class GridColumn
    {
        public ColumnSortMode SortMode { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
        public int SortIndex { get; set; } = -1;
        public int GroupIndex { get; set; } = -1;
        public UnboundColumnType UnboundType { get; set; }
        /// <summary>Criteria computing the column's value for each row (unbound columns).</summary>
        public string UnboundExpression { get; set; }
        public GridSummaryItem SummaryItem { get; } = new GridSummaryItem();
        internal ExpressionEvaluator Evaluator; internal string EvaluatorText;
    }

    public partial class GridColumnCollection
    {
        /// <summary>A visible column added without a place goes after the others.</summary>
        protected override void InsertItem(int index, GridColumn item)
        {
            if (item.Visible && item.VisibleIndex < 0) { int last = -1; foreach (GridColumn c in this) if (c.Visible) last = Math.Max(last, c.VisibleIndex); item.VisibleIndex = last + 1; }
            base.InsertItem(index, item);
            if (View != null) View.ColumnsChanged();
        }
        protected override void RemoveItem(int index) { base.RemoveItem(index); if (View != null) View.ColumnsChanged(); }
        protected override void ClearItems() { base.ClearItems(); if (View != null) View.ColumnsChanged(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public partial class CustomColumnSortEventArgs : EventArgs
    {
        public CustomColumnSortEventArgs(GridColumn column, object value1, object value2) { Column = column; Value1 = value1; Value2 = value2; }
        public GridColumn Column { get; }
        public object Value1 { get; }
        public object Value2 { get; }
        public bool Handled { get; set; }
        public int Result { get; set; }
    }
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    public partial class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText) { Column = column; Value = value; DisplayText = displayText; }
        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public partial class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, object cellValue, string displayText) { RowHandle = rowHandle; Column = column; CellValue = cellValue; DisplayText = displayText; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
        public AppearanceObjectEx Appearance { get; } = new AppearanceObjectEx();
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public partial class GridCell
    {
        public GridCell(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
    }

    public partial class ViewPrintOptions
    {
        public bool PrintDetails { get; set; }
        public bool PrintFilterInfo { get; set; }
        public bool PrintPreview { get; set; }
        public bool ShowPrintExportProgress { get; set; } = true;
    }

    public partial class ViewOptionsBehavior
    {
        public bool CopyToClipboardWithColumnHeaders { get; set; } = true;
    }

    public partial class ViewOptionsSelection
    {
        public GridMultiSelectMode MultiSelectMode { get; set; }
    }

    public partial class ViewOptionsView
    {
        public bool ShowFooter { get; set; }
        public bool ShowChildrenInGroupPanel { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }

    public partial class BaseView
    {
        public ViewPrintOptions OptionsPrint { get; } = new ViewPrintOptions();
        /// <summary>The list the view shows (a DataView for a table member), or null.</summary>
        public object DataSource
        {
            get
            {
                if (GridControl == null || GridControl.DataSource == null || GridControl.BindingContext == null) return null;
                try { return ((CurrencyManager)GridControl.BindingContext[GridControl.DataSource, GridControl.DataMember]).List; }
                catch (ArgumentException) { return null; }
            }
        }

        /// <summary>Makes one visible column per field of the source, in the source's order.</summary>
        public void PopulateColumns()
        {
            ColumnView view = this as ColumnView;
            if (view == null || GridControl == null) return;
            view.Columns.Clear();
            object source = GridControl.DataSource;
            if (source == null) return;
            PropertyDescriptorCollection props = ItemProperties(source, GridControl.DataMember);
            List<GridColumn> columns = new List<GridColumn>();
            foreach (PropertyDescriptor p in props)
            {
                if (typeof(System.Collections.IList).IsAssignableFrom(p.PropertyType) || typeof(IListSource).IsAssignableFrom(p.PropertyType)) continue;
                columns.Add(new GridColumn { Name = "col" + p.Name, FieldName = p.Name, Caption = p.DisplayName, Visible = true, VisibleIndex = columns.Count, ColumnType = p.PropertyType });
            }
            view.Columns.AddRange(columns.ToArray());
        }

        /// <summary>The fields of the list a source and member name (table or relation path) give.</summary>
        internal static PropertyDescriptorCollection ItemProperties(object source, string member)
        {
            object list = source is IListSource ? ((IListSource)source).GetList() : source;
            ITypedList typed = list as ITypedList;
            if (typed == null) return list is System.Collections.IList && ((System.Collections.IList)list).Count > 0 ? TypeDescriptor.GetProperties(((System.Collections.IList)list)[0]) : new PropertyDescriptorCollection(null);
            List<PropertyDescriptor> path = new List<PropertyDescriptor>();
            if (!string.IsNullOrEmpty(member))
                foreach (string part in member.Split('.'))
                {
                    PropertyDescriptor p = typed.GetItemProperties(path.ToArray()).Find(part, true);
                    if (p == null) return new PropertyDescriptorCollection(null);
                    path.Add(p);
                }
            return typed.GetItemProperties(path.Count == 0 ? null : path.ToArray());
        }

        public void UpdateCurrentRow() { if (GridControl != null) GridControl.EndEdit(); }
    }

    public partial class ColumnView
    {
        public event CustomColumnSortEventHandler CustomColumnSort, CustomColumnGroup;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CancelEventHandler ShowingEditor;
        internal int changing;

        internal void ColumnsChanged()
        {
            if (changing != 0 || GridControl == null || GridControl.MainView != this) return;
            changing++;
            // Rebinding the shown grid clears its DataMember under Mono; the member is kept.
            string member = GridControl.DataMember;
            try { GridControl.ApplyView(); if (GridControl.DataMember != member) GridControl.DataMember = member; } finally { changing--; }
        }

        public GridColumn FocusedColumn
        {
            get
            {
                DataGridViewCell c = GridControl == null ? null : GridControl.CurrentCell;
                return c == null ? null : ColumnOf(GridControl.Columns[c.ColumnIndex]);
            }
            set
            {
                DataGridViewColumn dc = GridControl == null ? null : ShownColumn(value);
                int row = FocusedRowHandle;
                if (dc != null && row >= 0) GridControl.CurrentCell = GridControl.Rows[row].Cells[dc.Index];
            }
        }

        internal GridColumn ColumnOf(DataGridViewColumn dc)
        {
            return (dc.Tag as GridColumn) ?? Columns[dc.DataPropertyName] ?? Columns[dc.Name];
        }

        internal DataGridViewColumn ShownColumn(GridColumn column)
        {
            if (column == null || GridControl == null) return null;
            foreach (DataGridViewColumn dc in GridControl.Columns)
                if (dc.Tag == column || string.Equals(dc.DataPropertyName, column.FieldName, StringComparison.OrdinalIgnoreCase)) return dc;
            return null;
        }

        /// <summary>
        /// Only handles from zero to RowCount minus one count as valid here, whereas DevExpress
        /// also accepts the negative handles of group rows and of the new item row.
        /// </summary>
        public bool IsValidRowHandle(int rowHandle) { return rowHandle >= 0 && rowHandle < RowCount; }
        public object GetFocusedValue() { DataGridViewCell c = GridControl == null ? null : GridControl.CurrentCell; return c == null ? null : c.Value; }

        /// <summary>
        /// Counts only the whole rows that the shown grid reports as selected. In cell selection
        /// mode, selected cells therefore add no rows here, whereas DevExpress counts each row that
        /// holds a selected cell.
        /// </summary>
        public int SelectedRowsCount { get { return GridControl == null ? 0 : GridControl.SelectedRows.Count; } }

        public void SelectRow(int rowHandle)
        {
            if (!IsValidRowHandle(rowHandle)) return;
            UseSelectionMode();
            if (GridControl.SelectionMode == DataGridViewSelectionMode.FullRowSelect) GridControl.Rows[rowHandle].Selected = true;
            else foreach (DataGridViewCell c in GridControl.Rows[rowHandle].Cells) c.Selected = true;
        }

        public void SelectCell(int rowHandle, GridColumn column)
        {
            DataGridViewColumn dc = ShownColumn(column);
            if (!IsValidRowHandle(rowHandle) || dc == null) return;
            UseSelectionMode();
            GridControl.Rows[rowHandle].Cells[dc.Index].Selected = true;
        }

        public GridCell[] GetSelectedCells()
        {
            List<GridCell> cells = new List<GridCell>();
            if (GridControl != null)
                foreach (DataGridViewCell c in GridControl.SelectedCells) cells.Add(new GridCell(c.RowIndex, ColumnOf(GridControl.Columns[c.ColumnIndex])));
            cells.Sort((a, b) => a.RowHandle != b.RowHandle ? a.RowHandle.CompareTo(b.RowHandle) : 0);
            return cells.ToArray();
        }


        /// <summary>Row selection mode selects whole rows, cell mode single cells.</summary>
        void UseSelectionMode()
        {
            DataGridViewSelectionMode mode = OptionsSelection.MultiSelectMode == GridMultiSelectMode.RowSelect ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect;
            if (GridControl.SelectionMode != mode) GridControl.SelectionMode = mode;
        }

        /// <summary>Copies the selected rows (row mode) or the rows and columns of the selected
        /// cells as tab separated text, with the captions first when asked.</summary>
        public void CopyToClipboard()
        {
            if (GridControl == null) return;
            SortedDictionary<int, SortedDictionary<int, DataGridViewCell>> rows = new SortedDictionary<int, SortedDictionary<int, DataGridViewCell>>();
            SortedDictionary<int, DataGridViewColumn> columns = new SortedDictionary<int, DataGridViewColumn>();
            foreach (DataGridViewCell c in GridControl.SelectedCells)
            {
                if (c.RowIndex < 0 || !c.OwningColumn.Visible) continue;
                if (!rows.ContainsKey(c.RowIndex)) rows[c.RowIndex] = new SortedDictionary<int, DataGridViewCell>();
                rows[c.RowIndex][c.OwningColumn.DisplayIndex] = c;
                columns[c.OwningColumn.DisplayIndex] = c.OwningColumn;
            }
            if (rows.Count == 0) return;
            StringBuilder sb = new StringBuilder();
            if (OptionsBehavior.CopyToClipboardWithColumnHeaders)
                sb.AppendLine(string.Join("\t", new List<DataGridViewColumn>(columns.Values).ConvertAll(c => c.HeaderText)));
            foreach (SortedDictionary<int, DataGridViewCell> row in rows.Values)
            {
                List<string> texts = new List<string>();
                foreach (int index in columns.Keys)
                {
                    DataGridViewCell c;
                    texts.Add(row.TryGetValue(index, out c) ? Convert.ToString(c.FormattedValue) : "");
                }
                sb.AppendLine(string.Join("\t", texts));
            }
            Clipboard.SetText(sb.ToString());
        }

        internal int RaiseCustomColumnSort(GridColumn column, object value1, object value2, out bool handled)
        {
            CustomColumnSortEventArgs e = new CustomColumnSortEventArgs(column, value1, value2);
            if (CustomColumnSort != null) CustomColumnSort(this, e);
            handled = e.Handled;
            return e.Result;
        }

        internal string RaiseCustomColumnDisplayText(GridColumn column, object value, string text)
        {
            if (CustomColumnDisplayText == null) return text;
            CustomColumnDisplayTextEventArgs e = new CustomColumnDisplayTextEventArgs(column, value, text);
            CustomColumnDisplayText(this, e);
            return e.DisplayText;
        }

        internal bool HasDisplayTextHandlers { get { return CustomColumnDisplayText != null; } }

        internal bool RaiseShowingEditor()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (ShowingEditor != null) ShowingEditor(this, e);
            return !e.Cancel;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CellSelect }

    public partial class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, object cellValue, RepositoryItem item) { RowHandle = rowHandle; Column = column; CellValue = cellValue; RepositoryItem = item; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public partial class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridHitInfo hitInfo, Point point) { HitInfo = hitInfo; Point = point; }
        public GridHitInfo HitInfo { get; }
        public Point Point { get; }
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public partial class GridMenuItemClickEventArgs : EventArgs
    {
        public GridMenuItemClickEventArgs(GridColumn column) { Column = column; }
        public GridColumn Column { get; }
    }
    public delegate void GridMenuItemClickEventHandler(object sender, GridMenuItemClickEventArgs e);

    public partial class GridOptionsDetail
    {
        public bool AllowExpandEmptyDetails { get; set; }
        public bool AllowOnlyOneMasterRowExpanded { get; set; }
        public bool AutoZoomDetail { get; set; }
        public bool EnableDetailToolTip { get; set; }
        public bool ShowDetailTabs { get; set; } = true;
    }

    public partial class GridOptionsFilter
    {
        public bool UseNewCustomFilterDialog { get; set; }
    }

    public partial class GridView
    {
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event GridMenuItemClickEventHandler GridMenuItemClick;
        readonly StyleFormatConditionCollection formatConditions = new StyleFormatConditionCollection();
        readonly HashSet<int> expandedRows = new HashSet<int>();
        Panel findPanel; TextBox findText;

        public StyleFormatConditionCollection FormatConditions { get { return formatConditions; } }
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();

        /// <summary>Master rows have no detail views in the stand-in; their expanded state is kept.</summary>
        public bool GetMasterRowExpanded(int rowHandle) { return expandedRows.Contains(rowHandle); }
        public void SetMasterRowExpanded(int rowHandle, bool expanded) { if (expanded) expandedRows.Add(rowHandle); else expandedRows.Remove(rowHandle); }
        public void CollapseAllDetails() { expandedRows.Clear(); }

        public GridHitInfo CalcHitInfo(Point point)
        {
            GridHitInfo info = new GridHitInfo();
            if (GridControl == null) return info;
            DataGridView.HitTestInfo hit = GridControl.HitTest(point.X, point.Y);
            info.RowHandle = hit.RowIndex;
            if (hit.ColumnIndex >= 0) info.Column = ColumnOf(GridControl.Columns[hit.ColumnIndex]);
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell: info.HitTest = GridHitTest.RowCell; break;
                case DataGridViewHitTestType.RowHeader: info.HitTest = GridHitTest.Row; break;
                case DataGridViewHitTestType.ColumnHeader: info.HitTest = GridHitTest.Column; break;
                // Every other hit, such as the empty area, the top-left header or a point outside
                // the cells, is reported as EmptyRow here, while DevExpress reports None or a more
                // specific area for these.
                default: info.HitTest = GridHitTest.EmptyRow; break;
            }
            return info;
        }

        public bool IsFindPanelVisible { get { return findPanel != null && findPanel.Visible; } }

        /// <summary>A text box over the grid; the rows holding the typed text in any shown cell stay visible.</summary>
        public void ShowFindPanel()
        {
            if (GridControl == null) return;
            if (findPanel == null)
            {
                findPanel = new Panel { Height = 26, Dock = DockStyle.Top };
                findText = new TextBox { Dock = DockStyle.Fill };
                findText.TextChanged += delegate { ApplyFindFilter(findText.Text); };
                findPanel.Controls.Add(findText);
                Control host = GridControl.Parent ?? GridControl;
                host.Controls.Add(findPanel);
                if (host != GridControl) findPanel.SendToBack();
            }
            findPanel.Visible = true;
            findText.Focus();
        }

        public void HideFindPanel()
        {
            if (findPanel == null) return;
            findPanel.Visible = false;
            findText.Text = "";
        }

        /// <summary>Hides the rows whose shown cells do not contain the text (any case). The current
        /// row moves to the first match first, since the current row cannot be hidden.</summary>
        public void ApplyFindFilter(string text)
        {
            GridControl g = GridControl;
            if (g == null) return;
            List<DataGridViewRow> hidden = new List<DataGridViewRow>();
            DataGridViewRow first = null;
            foreach (DataGridViewRow r in g.Rows)
            {
                if (r.IsNewRow) continue;
                bool match = string.IsNullOrEmpty(text);
                for (int i = 0; !match && i < r.Cells.Count; i++)
                    match = g.Columns[i].Visible && Convert.ToString(r.Cells[i].FormattedValue).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
                if (match) { if (first == null) first = r; r.Visible = true; }
                else hidden.Add(r);
            }
            // When nothing matches, the focused row is not moved and stays shown, whereas a
            // DevExpress find filter with no match shows no data rows.
            if (first != null) FocusedRowHandle = first.Index;
            foreach (DataGridViewRow r in hidden)
                if (g.CurrentCell == null || g.CurrentCell.RowIndex != r.Index) r.Visible = false;
        }

        protected override void Attach(GridControl g)
        {
            base.Attach(g);
            formatConditionsOwner = this;
            if (g.BindingContext == null) g.BindingContext = new BindingContext();
            g.CellFormatting += OnCellFormatting;
            g.DataBindingComplete += (s, e) => { if (g.MainView == this) FillUnboundColumns(); };
            g.ColumnWidthChanged += (s, e) => { GridColumn c = ColumnOf(e.Column); if (g.MainView == this && c != null) c.Width = e.Column.Width; };
            g.ColumnDisplayIndexChanged += (s, e) => { if (g.MainView == this && changing == 0) foreach (DataGridViewColumn dc in g.Columns) { GridColumn c = ColumnOf(dc); if (c != null && c.Visible) c.VisibleIndex = dc.DisplayIndex; } };
            g.CellBeginEdit += (s, e) => { if (g.MainView == this && !RaiseShowingEditor()) e.Cancel = true; };
            g.SortCompare += (s, e) =>
            {
                GridColumn c = ColumnOf(e.Column);
                if (g.MainView != this || c == null || c.SortMode != ColumnSortMode.Custom) return;
                bool handled;
                int result = RaiseCustomColumnSort(c, e.CellValue1, e.CellValue2, out handled);
                if (handled) { e.SortResult = result; e.Handled = true; }
            };
            g.MouseUp += (s, e) =>
            {
                if (g.MainView != this || e.Button != MouseButtons.Right || PopupMenuShowing == null) return;
                PopupMenuShowing(this, new PopupMenuShowingEventArgs(CalcHitInfo(e.Location), e.Location));
            };
        }
        GridView formatConditionsOwner;

        /// <summary>Unbound columns with an expression get their values row by row.</summary>
        void FillUnboundColumns()
        {
            GridControl g = GridControl;
            foreach (DataGridViewColumn dc in g.Columns)
            {
                GridColumn c = ColumnOf(dc);
                if (c == null || dc.IsDataBound || c.UnboundType == UnboundColumnType.Bound || string.IsNullOrEmpty(c.UnboundExpression)) continue;
                foreach (DataGridViewRow r in g.Rows)
                {
                    if (r.IsNewRow || r.DataBoundItem == null) continue;
                    try
                    {
                        if (c.Evaluator == null || c.EvaluatorText != c.UnboundExpression)
                        {
                            c.Evaluator = new ExpressionEvaluator(TypeDescriptor.GetProperties(r.DataBoundItem), c.UnboundExpression);
                            c.EvaluatorText = c.UnboundExpression;
                        }
                        r.Cells[dc.Index].Value = c.Evaluator.Evaluate(r.DataBoundItem);
                    }
                    catch (Exception) { r.Cells[dc.Index].Value = null; }
                }
            }
        }

        /// <summary>Shown text and colours of a cell: custom display text, custom draw, then the
        /// format conditions that match the cell or its row.</summary>
        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            GridControl g = GridControl;
            if (g.MainView != this || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            GridColumn column = ColumnOf(g.Columns[e.ColumnIndex]);
            object row = g.Rows[e.RowIndex].DataBoundItem;
            object value = g[e.ColumnIndex, e.RowIndex].Value;
            string text = RaiseCustomColumnDisplayText(column, value, value == null || value == DBNull.Value ? "" : Convert.ToString(value));
            AppearanceObjectEx appearance = null;
            if (CustomDrawCell != null)
            {
                RowCellCustomDrawEventArgs draw = new RowCellCustomDrawEventArgs(e.RowIndex, column, value, text);
                CustomDrawCell(this, draw);
                text = draw.DisplayText; appearance = draw.Appearance;
            }
            if (text != null && (value == null || value == DBNull.Value || value is byte[] || HasDisplayTextHandlers || CustomDrawCell != null))
            {
                e.Value = text; e.FormattingApplied = true;
            }
            if (appearance != null) Paint(e.CellStyle, appearance);
            foreach (StyleFormatCondition condition in formatConditions)
            {
                if (!condition.ApplyToRow && condition.Column != column && condition.Condition != FormatConditionEnum.Expression) continue;
                if (!condition.ApplyToRow && condition.Column != null && condition.Column != column) continue;
                object tested = condition.Column == null || condition.Column == column ? value : GetRowCellValue(e.RowIndex, condition.Column.FieldName);
                if (condition.CheckValue(condition.Column ?? column, tested, row)) Paint(e.CellStyle, condition.Appearance);
            }
        }

        static void Paint(DataGridViewCellStyle style, AppearanceObjectEx a)
        {
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty) style.BackColor = a.BackColor;
            if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) style.ForeColor = a.ForeColor;
            if (a.Options.UseFont && a.Font != null) style.Font = a.Font;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, RowCell, Row, RowPreview, Column, ColumnPanel, Footer, GroupPanel, EmptyRow }

    public partial class GridHitInfo
    {
        public GridHitTest HitTest { get; internal set; }
        public int RowHandle { get; internal set; } = -1;
        public GridColumn Column { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public partial class BaseView
    {
        /// <summary>The data item of a row of a column view (a DataRowView for tables), or null.</summary>
        public object GetRow(int rowHandle) { ColumnView view = this as ColumnView; return view == null ? null : view.GetRow(rowHandle); }
    }
}
