/*
 * Wires a DevExpress grid control to its toolbar, printing, export and mail commands, and to the
 * table tree beside it. When the grid registers a view, AttachViewEvents sets every column to
 * custom sorting, hooks string-aware sort, group, draw and edit handlers, and lets the matching
 * tree node restore its saved layout. FormatConditions edits the active view's conditions in a
 * dialog and copies them back into the focused node's table properties. Highlighted table names
 * are kept sorted so the tree's draw handler can find them by binary search and show those tables
 * in bold.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraNavBar;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraLayout;

using DordaTro.Common;
using DordaTro.Dialogs;

namespace DordaTro.Plugins.Grid.Forms
{
    public partial class Grid : XtraUserControl
    {
        #region UpdateItemStates

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateItemStates()
        {
            // The buttons are usable only when there is a data source and the main view is a
            // GridView with at least one column. FormatConditions uses the same test, so a
            // disabled button and an early return there always agree.
            bool enabled = DataSource != null
                && DataGrid.MainView is GridView
                && ((GridView)DataGrid.MainView).Columns.Count > 0;

            // All eight command buttons share the one flag, so none can be enabled on its own.
            btnFormatConditions.Enabled = enabled;
            btnGridProperties.Enabled = enabled;
            btnPrintPreview.Enabled = enabled;
            btnExport.Enabled = enabled;
            btnMail.Enabled = enabled;
            btnReportPreview.Enabled = enabled;
            btnEditInExcel.Enabled = enabled;
            btnShowFindPanel.Enabled = enabled;
        }

        #endregion

        #region FormatConditions

        [MethodImpl( MethodImplOptions.NoInlining )]
        public void FormatConditions()
        {
            // Both guards return silently, with no message, when there is nothing to edit.
            if( DataSource == null )
                return;

            if( DataGrid.MainView == null || !(DataGrid.MainView is GridView) || ((GridView)DataGrid.MainView).Columns.Count <= 0 )
                return;

            GridView view = (GridView)DataGrid.MainView;

            // The dialog is modal and edits the view's conditions in place, so the conditions are
            // read back from the view only after it closes.
            using( FormatConditionsEditor frm = new FormatConditionsEditor( view ) )
            {
                frm.ShowDialog( this );
            }

            // Only a focused TablePathNode receives the edited conditions; with any other focus
            // the view changes but nothing is saved to table properties.
            TablePathNode node = treeTables.FocusedPathNode as TablePathNode;
            if( node != null )
            {
                PythiaFormatConditionList formatConditions = node.TableProperties.FormatConditions;
                // The stored list is cleared before the copy, so conditions removed in the dialog
                // are dropped as well. Conditions that are not PythiaFormatCondition are skipped
                // and are not kept in the table properties.
                formatConditions.Clear();
                foreach( StyleFormatCondition style in view.FormatConditions )
                {
                    var format = style as PythiaFormatCondition;
                    if( format != null )
                        formatConditions.Add( format );
                }
            }

            // The current row is updated and the grid refreshed so the new conditions are painted
            // at once, and IsModified marks the change as unsaved.
            if( DataGrid.MainView != null )
                DataGrid.MainView.UpdateCurrentRow();

            DataGrid.Refresh();
            IsModified = true;
        }

        #endregion

        #region local methods

        #region OnFormatConditionsClick

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void OnFormatConditionsClick( object sender, ItemClickEventArgs e )
        {
            FormatConditions();
        }

        #endregion

        #region AttachViewEvents

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void AttachViewEvents( object sender, ViewOperationEventArgs e )
        {
            // Print and export progress is turned off for any view, before the type checks below.
            if( e.View == null )
                return;

            e.View.OptionsPrint.ShowPrintExportProgress = false;

            GridView view = e.View as GridView;
            DataView dataView = e.View.DataSource as DataView;
            // Handlers are attached only to a GridView whose data source is a DataView; other
            // views get just the progress setting.
            if( view == null || dataView == null )
                return;

            // Columns are switched to custom sort mode first, so the sort handler hooked on the
            // next line is actually called for them.
            InitializeColumns( view );
            view.CustomColumnSort += new CustomColumnSortEventHandler( OnCustomColumnSort );
            view.CustomColumnGroup += OnCustomColumnGroup;
            view.CustomDrawCell += OnRowCellCustomDraw;
            view.CustomRowCellEdit += OnCustomRowCellEdit;

            view.ShowingEditor += new CancelEventHandler( OnShowingEditor );

            // The tree is searched by the view's underlying DataTable; if no TablePathNode holds
            // that table, the saved layout step is skipped.
            TablePathNode node = treeTables.FindObjectNode( dataView.Table ) as TablePathNode;
            if( node == null )
                return;

            node.LoadGridView( (GridView)e.View );
        }

        #endregion

        #region DetachViewEvents

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void DetachViewEvents( object sender, ViewOperationEventArgs e )
        {
            GridView view = e.View as GridView;
            if( view == null )
                return;

            InitializeColumns( view );
            // Removal works with a new delegate instance because delegates compare equal when they
            // have the same target and method.
            view.CustomColumnSort -= new CustomColumnSortEventHandler( OnCustomColumnSort );
            view.CustomColumnGroup -= OnCustomColumnGroup;
            view.CustomDrawCell -= OnRowCellCustomDraw;
            view.CustomRowCellEdit -= OnCustomRowCellEdit;

            view.ShowingEditor -= new CancelEventHandler( OnShowingEditor );
        }

        #endregion

        #region Printing

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void OnPrintClick( object sender, ItemClickEventArgs e )
        {
            PrintGrid( this );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public void PrintGrid( IWin32Window owner )
        {
            // With a null owner the control itself becomes the owner of the print dialog.
            Printing.PrintControl( owner ?? this, DataGrid );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public void ExecutePrintCommand( PrintingSystemCommand command )
        {
            // Both overloads forward to the shared Printing helper, always against DataGrid; the
            // second passes extra arguments on to the command.
            Printing.ExecutePrintCommand( DataGrid, command );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public void ExecutePrintCommand( PrintingSystemCommand command, object[] args )
        {
            Printing.ExecutePrintCommand( DataGrid, command, args );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void OnExportImageClick( object sender, ItemClickEventArgs e )
        {
            // Each Export handler maps one menu item to one export format, and each Mail handler
            // below maps to the matching Send command for the same format.
            ExecutePrintCommand( PrintingSystemCommand.ExportGraphic );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void OnExportXlsClick( object sender, ItemClickEventArgs e )
        {
            ExecutePrintCommand( PrintingSystemCommand.ExportXls );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void OnExportHtmlClick( object sender, ItemClickEventArgs e )
        {
            ExecutePrintCommand( PrintingSystemCommand.ExportHtm );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void OnExportMhtClick( object sender, ItemClickEventArgs e )
        {
            ExecutePrintCommand( PrintingSystemCommand.ExportMht );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void OnExportXlsxClick( object sender, ItemClickEventArgs e )
        {
            ExecutePrintCommand( PrintingSystemCommand.ExportXlsx );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void OnExportCsvClick( object sender, ItemClickEventArgs e )
        {
            ExecutePrintCommand( PrintingSystemCommand.ExportCsv );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void OnExportTextClick( object sender, ItemClickEventArgs e )
        {
            ExecutePrintCommand( PrintingSystemCommand.ExportTxt );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void OnExportRtfClick( object sender, ItemClickEventArgs e )
        {
            ExecutePrintCommand( PrintingSystemCommand.ExportRtf );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void OnExportPdfClick( object sender, ItemClickEventArgs e )
        {
            ExecutePrintCommand( PrintingSystemCommand.ExportPdf );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void OnMailXlsxClick( object sender, ItemClickEventArgs e )
        {
            ExecutePrintCommand( PrintingSystemCommand.SendXlsx );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void OnMailMhtClick( object sender, ItemClickEventArgs e )
        {
            ExecutePrintCommand( PrintingSystemCommand.SendMht );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void OnMailRtfClick( object sender, ItemClickEventArgs e )
        {
            ExecutePrintCommand( PrintingSystemCommand.SendRtf );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void OnMailCsvClick( object sender, ItemClickEventArgs e )
        {
            ExecutePrintCommand( PrintingSystemCommand.SendCsv );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void OnMailTextClick( object sender, ItemClickEventArgs e )
        {
            ExecutePrintCommand( PrintingSystemCommand.SendTxt );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void OnMailImageClick( object sender, ItemClickEventArgs e )
        {
            ExecutePrintCommand( PrintingSystemCommand.SendGraphic );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void OnMailXlsClick( object sender, ItemClickEventArgs e )
        {
            ExecutePrintCommand( PrintingSystemCommand.SendXls );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void OnMailPdfClick( object sender, ItemClickEventArgs e )
        {
            ExecutePrintCommand( PrintingSystemCommand.SendPdf );
        }

        #endregion

        #region HidePopupIfVisible

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void HidePopupIfVisible()
        {
            // A mouse press in the grid, either nav bar, the table tree or a property grid row
            // closes the grid properties popup if it is open.
            if( popupControlGridProperties.Visible )
                popupControlGridProperties.HidePopup();
        }

        #endregion

        #region OnPopupMouseDown

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void OnGridMouseDown( object sender, MouseEventArgs e )
        {
            HidePopupIfVisible();
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void OnNavBarLeftMouseDown( object sender, MouseEventArgs e )
        {
            HidePopupIfVisible();
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void OnTreeTablesMouseDown( object sender, MouseEventArgs e )
        {
            HidePopupIfVisible();
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void OnNavBarRightMouseDown( object sender, MouseEventArgs e )
        {
            HidePopupIfVisible();
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void OnPropertyGridRowMouseDown( object sender, MouseEventArgs e )
        {
            HidePopupIfVisible();
        }

        #endregion

        #region OnCustomColumnSort

        /// <summary>
        /// Overrides the built-in sorting methods and uses
        /// the StringLogicalComparer class to do the comparisons.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        private void OnCustomColumnSort( object sender, CustomColumnSortEventArgs e )
        {
            // Quit if the some other column defined the sort order.
            if( e.Handled )
                return;

            // Only a pair of strings is compared here. If either value is something else, such as
            // DBNull next to a string, Handled stays false and the grid uses its own comparison.
            if( e.Value1 is string && e.Value2 is string )
            {
                e.Handled = true;
                e.Result = StringLogicalComparer.Compare( (string)e.Value1, (string)e.Value2 );
            }
            return;
        }

        #endregion

        #region OnCustomColumnGroup

        /// <summary>
        /// Grouping uses the same comparison as sorting, so two string values fall into one group
        /// only when StringLogicalComparer returns 0 for them.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        private void OnCustomColumnGroup( object sender, CustomColumnSortEventArgs e )
        {
            // Quit if the some other column defined the sort order.
            if( e.Handled )
                return;

            if( e.Value1 is string && e.Value2 is string )
            {
                // Handled must be set, or the grid ignores Result and groups by its default rule.
                e.Handled = true;
                e.Result = StringLogicalComparer.Compare( (string)e.Value1, (string)e.Value2 );
            }
            return;
        }

        #endregion

        #region OnCustomDrawNodeCell

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void OnCustomDrawNodeCell( object sender, CustomDrawNodeCellEventArgs e )
        {
            // Only nodes that stand for a DataTable can be highlighted; any other node keeps its
            // normal look.
            DataTable table = treeTables.GetNodeObject( e.Node ) as DataTable;
            if( table == null )
                return;

            // BinarySearch needs the list sorted with the same comparer, which HighlighTables
            // ensures. A negative result means the name is absent, so the cell is drawn normally.
            if( highlightedTables.BinarySearch( table.TableName ) < 0 )
                return;

            // The bold font comes from the draw cache rather than being created on each paint.
            e.Appearance.Font = e.Cache.GetFont( e.Appearance.Font, FontStyle.Bold );
        }

        #endregion

        #endregion

        #region Grid highlighting

        [MethodImpl( MethodImplOptions.NoInlining )]
        public void HighlighTables( IList<string> TableNames )
        {
            // The previous highlight set is replaced, not merged. Duplicate names in the input are
            // harmless, because any match from the search counts.
            ClearHighlightTables();
            highlightedTables.AddRange( TableNames );
            // Sorting after the add is required; without it the binary search in
            // OnCustomDrawNodeCell could miss names and leave those tables unhighlighted.
            highlightedTables.Sort();            
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public void ClearHighlightTables()
        {
            highlightedTables.Clear();
        }

        #endregion

        #region InitializeColumns

        /// <summary>
        /// Only columns present at the time of the call are changed. Columns added later keep their
        /// sort mode and do not raise CustomColumnSort.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public static void InitializeColumns( GridView view )
        {
            foreach( GridColumn column in view.Columns )
            {
                // The CustomColumnSort event will be raised to do the actual comparisons.
                column.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            }
        }

        #endregion

        #region UpdateParameters

        [MethodImpl( MethodImplOptions.NoInlining )]
        public void UpdateParameters()
        {
            // New settings are loaded into a fresh parameters object and applied to gridSettings
            // on each call.
            GridParametersObject parameters = new GridParametersObject();
            parameters.Load();
            gridSettings.ApplyParamters( parameters );
            isUpdating = parameters.ExportToOldExcel;
        }

        #endregion
    }
}
