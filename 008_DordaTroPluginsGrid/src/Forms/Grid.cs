/*
 * Shows a DataSet in a DevExpress grid, with a tree of its tables in a left nav pane and property
 * grids on the right. Setting DataSource empties the tree and grid, binds the new set, adds one
 * tree node per table, picks the first table and then listens to the set's table collection.
 * Setting DataMember moves the grid to one table, rebuilds and best-fits its columns and calls
 * LoadGridView on the focused table node. Table changes reach the tree through OnTablesChanged,
 * which moves them onto the UI thread first. Per-table settings live on TablePathNode objects and
 * can be listed or swapped by name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList.Columns;

using DordaTro.Common;
using DordaTro.Dialogs;
using DordaTro.DataStorage;
using DordaTro.Plugins;
using DordaTro.Plugins.Base;
using DordaTro.SqlScript;

namespace DordaTro.Plugins.Grid.Forms {
    public partial class Grid : DevExpress.XtraEditors.XtraUserControl {
        GridProperties gridSettings;
        List<string> highlightedTables;
        /// <summary>
        /// Delegate that OnTablesChanged hands to Invoke when a table change arrives on a thread
        /// other than the control's.
        /// </summary>
        CollectionChangeEventHandler tablesChangedHandler;
        bool isUpdating;
        bool modified;
        bool isReadOnly;
        BaseProjectFile currentProjectFile;
        /// <summary>
        /// Backing multicast delegate for IsModifiedChanged; the event's accessors only add to and
        /// remove from it, so raising the event means invoking this field.
        /// </summary>
        EventHandler isModifiedChangedHandler;

        private IContainer components;
        private SplitterControl SplitterTables;
        private SplitterControl SplitterPropertyGrid;
        private GridControl DataGrid;
        private TreeListColumn treeTablesColumnTables;
        private ImageCollection navImages;
        private NavBarControl NavBarLeft;
        private NavBarGroup groupTables;
        private NavBarGroupControlContainer groupTablesContainer;
        private PathTree treeTables;
        private NavBarControl NavBarRight;
        private NavBarGroup groupRow;
        private NavBarGroupControlContainer groupRowContainer;
        public PropertyGridEx PropertyGridRow;
        private StandaloneBarDockControl barGrid;
        private BarManager barManager;
        private BarDockControl dockTop;
        private BarDockControl dockBottom;
        private BarDockControl dockLeft;
        private BarDockControl dockRight;
        private Bar mainBar;
        private BarButtonItem btnFormatConditions;
        private ImageCollection toolbarImages;
        private BarAndDockingController dockingController;
        private RepositoryItemPopupContainerEdit repositoryItemPopupContainerGridProperties;
        private GridView gridViewMain;
        private BarButtonItem btnGridProperties;
        private PopupControlContainer popupControlGridProperties;
        private PropertyGridEx propertyGridProperties;
        private BarButtonItem undoItem;
        private BarButtonItem btnExport;
        private BarButtonItem btnMail;
        private PopupMenu columnPopupMenu;
        private PopupMenu popupMail;
        private BarButtonItem btnExportHtml;
        private BarButtonItem btnExportMht;
        private BarButtonItem btnExportPdf;
        private BarButtonItem btnExportText;
        private BarButtonItem btnExportXls;
        private BarButtonItem btnExportRtf;
        private BarButtonItem btnExportCsv;
        private BarButtonItem btnExportImage;
        private BarButtonItem btnMailMht;
        private BarButtonItem btnMailPdf;
        private BarButtonItem btnMailText;
        private BarButtonItem btnMailXls;
        private BarButtonItem btnMailRtf;
        private BarButtonItem btnMailCsv;
        private BarButtonItem btnMailImage;
        private BarButtonItem btnReportPreview;
        private BarButtonItem btnExportXlsx;
        private BarButtonItem btnMailXlsx;
        private BarButtonItem btnExportDatabase;
        private BarButtonItem deleteItem;
        private RepositoryItemButtonEdit repositoryItemBlobEditor;
        private RepositoryItemButtonEdit repositoryItemStringEditor;
        private BarButtonItem btnShowFindPanel;
        private RepositoryItemDateEdit repositoryItemDateEditor;
        private BarButtonItem btnGridCopySelection;
        private BarButtonItem btnGridCopySelectedRows;
        private BarButtonItem btnGridCopySelectedCells;
        private BarButtonItem btnGridCopySelectionWithHeaders;
        private BarButtonItem btnGridCopySelectedRowsWithHeaders;
        private BarButtonItem btnGridCopySelectedCellsWithHeaders;
        private BarButtonItem btnGridCopyAll;
        private PopupMenu popupGrid;

        public event EventHandler IsModifiedChanged {
            add {
                isModifiedChangedHandler += value;
            }
            remove {
                isModifiedChangedHandler -= value;
            }
        }

        /// <summary>
        /// Static assignment, so it sets the table evaluator for every user of
        /// SqlPythiaDataViewReader in the process, not just this control.
        /// </summary>
        public static void InitializeGrid() {
            SqlPythiaDataViewReader.TableEvaluatorType = typeof(DataViewExpressionEvaluator);
        }

        /// <summary>
        /// Does nothing when the grid has no main view; otherwise it assumes that view is a
        /// ColumnView, drops its columns and, for a GridView, collapses any expanded detail rows.
        /// </summary>
        public void ClearView() {
            BaseView view = DataGrid.MainView;
            if (view == null) {
                return;
            }
            ((ColumnView)view).Columns.Clear();
            if (view is GridView) {
                (view as GridView).CollapseAllDetails();
            }
        }

        public BaseView MainView {
            get {
                return DataGrid.MainView;
            }
        }

        /// <summary>
        /// Reads as null both when nothing is bound and when the grid is bound to something other
        /// than a DataSet.
        /// </summary>
        public DataSet DataSource {
            get {
                return (DataGrid.DataSource != null) && (DataGrid.DataSource is DataSet) ? (DataSet)DataGrid.DataSource : null;
            }
            set {
                // Reassigning the same instance, including null over null, changes nothing and
                // keeps the current table and layout.
                if (DataSource == value) {
                    return;
                }

                treeTables.ClearData();

                DataSet oldSource = DataSource;
                if (oldSource != null) {
                    // A new delegate over the same target and method compares equal, so this
                    // removes the handler added when the old set was bound.
                    oldSource.Tables.CollectionChanged -= new CollectionChangeEventHandler(OnTablesChanged);
                }
                // Member and source are both cleared before binding, so the grid never holds the
                // old table name against the new set.
                DataGrid.DataMember = null;
                DataGrid.DataSource = null;

                ClearView();
                UpdateItemStates();

                DataGrid.DataSource = value;
                DataGrid.RefreshDataSource();

                // An empty set leaves the tree empty; a table added to it later is picked up by
                // HandleTablesChanged, which selects it while DataMember is still empty.
                if ((value != null) && (value.Tables.Count > 0)) {
                    LoadTables(value);
                    // LoadTables has already added the nodes, so this setter finds the table's
                    // node and switches through the tree.
                    this.DataMember = value.Tables[0].TableName;
                    treeTables.FocusedObject = value.Tables[0];
                }

                if (value != null) {
                    // Subscribed only after the tables are loaded, so the load itself raises no
                    // Add events that would create duplicate nodes.
                    value.Tables.CollectionChanged += new CollectionChangeEventHandler(OnTablesChanged);
                }
            }
        }

        public string DataMember {
            get {
                return DataGrid.DataMember;
            }
            set {
                if (DataMember != value) {
                    // The tree follows the member: focusing the table's node saves the old
                    // table's layout and comes back here through SwitchFocusedNode.
                    DataTable table = (DataSource != null) && (value != null) && DataSource.Tables.Contains(value) ? DataSource.Tables[value] : null;
                    // Falls through to bind directly when the name is null, not a table of the
                    // current set, has no node, or the node is already focused.
                    if ((table != null) && (treeTables.FocusedObject != table) && (treeTables.FindObjectNode(table) != null)) {
                        treeTables.FocusedObject = table;
                        return;
                    }
                    ClearView();
                    DataGrid.DataMember = value;

                    // ForceInitialize makes the grid apply the new member before PopulateColumns
                    // builds columns from that table's schema.
                    DataGrid.ForceInitialize();
                    if (DataGrid.MainView != null) {
                        ((BaseView)DataGrid.MainView).PopulateColumns();
                    }

                    InitializeColumns(gridViewMain);

                    foreach (BaseView view in DataGrid.Views) {
                        if (view is GridView) {
                            // This local shadows the gridViewMain field and walks every GridView
                            // the grid owns, not only the main one.
                            GridView gridViewMain = view as GridView;

                            // Clamps the rows sampled by best fit: 0 or -5 becomes 20, 150 becomes
                            // 20, while 50 stays 50.
                            if (gridViewMain.BestFitMaxRowCount <= 0) {
                                gridViewMain.BestFitMaxRowCount = 20;
                            } else if (gridViewMain.BestFitMaxRowCount > 100) {
                                gridViewMain.BestFitMaxRowCount = 20;
                            }
                            
                            gridViewMain.BestFitColumns();
                        }
                    }

                    // Runs after best fit, so whatever LoadGridView applies to the view comes
                    // after the computed column widths.
                    ReloadGridView();

                    UpdateItemStates();
                    RefreshTableCaption();
                }
            }
        }

        /// <summary>
        /// Returns without loading when no member is bound or no node is focused; only table nodes
        /// load anything, and they get null if the main view is not a GridView.
        /// </summary>
        public void ReloadGridView() {
            if (DataGrid.DataMember == null) {
                return;
            }

            if (treeTables.FocusedPathNode == null) {
                return;
            }

            if (treeTables.FocusedPathNode is TablePathNode) {
                ((TablePathNode)treeTables.FocusedPathNode).LoadGridView(DataGrid.MainView as GridView);
            }
        }

        /// <summary>
        /// Null when no DataSet is bound or the current member is not a table of it.
        /// </summary>
        public DataTable CurrentTable {
            get {
                if (DataSource != null) {
                    string tableName = DataMember;

                    if (DataSource.Tables.Contains(tableName)) {
                        return DataSource.Tables[tableName];
                    }
                }
                return null;
            }
        }

        public bool ReadOnly {
            get {
                return isReadOnly;
            }
            set {
                isReadOnly = value;
            }
        }

        /// <summary>
        /// Any pane state other than Expanded reads as false; writing false always sets Collapsed.
        /// </summary>
        public bool LeftBarExpanded {
            get {
                return NavBarLeft.OptionsNavPane.NavPaneState == NavPaneState.Expanded;
            }
            set {
                if (value) {
                    NavBarLeft.OptionsNavPane.NavPaneState = NavPaneState.Expanded;
                } else {
                    NavBarLeft.OptionsNavPane.NavPaneState = NavPaneState.Collapsed;
                }
            }
        }

        public bool RightBarExpanded {
            get {
                return NavBarRight.OptionsNavPane.NavPaneState == NavPaneState.Expanded;
            }
            set {
                if (value) {
                    NavBarRight.OptionsNavPane.NavPaneState = NavPaneState.Expanded;
                } else {
                    NavBarRight.OptionsNavPane.NavPaneState = NavPaneState.Collapsed;
                }
            }
        }

        public BaseProjectFile ProjectFile {
            get {
                return currentProjectFile;
            }
            set {
                currentProjectFile = value;
            }
        }

        private void ReloadTables() {
            LoadTables(DataSource);
        }

        /// <summary>
        /// The tree is cleared first, so a null set leaves it empty.
        /// </summary>
        private void LoadTables(DataSet dataSource) {
            treeTables.ClearData();

            if (dataSource == null) {
                return;
            }

            // BeginUpdate and EndUpdate are paired in try/finally so tree updates resume even if
            // adding a node throws.
            treeTables.BeginUpdate();
            try {
                foreach (DataTable table in dataSource.Tables) {
                    treeTables.AddObject(table, table.TableName);
                }

                if (treeTables.FocusedNode != null) {
                    // Passes no previous node, so whichever node the tree focused while being
                    // filled is applied to the grid without first saving another table's layout.
                    SwitchFocusedNode(null, treeTables.FocusedNode);
                }

            } finally {
                treeTables.EndUpdate();
            }
        }

        private void HandleTablesChanged(object sender, CollectionChangeEventArgs e) {
            switch (e.Action) {
            case System.ComponentModel.CollectionChangeAction.Add:
                if ((e.Element != null) && (e.Element is DataTable)) {
                    DataTable newTable = (DataTable)e.Element;

                    treeTables.AddObject(newTable, newTable.TableName);

                    // Only a table of the bound set is shown automatically, and only while no
                    // member is selected, e.g. the first table added to an empty set.
                    if ((String.IsNullOrEmpty(DataMember)) && (DataSource != null) &&
                        (DataSource == newTable.DataSet)) {
                        DataMember = newTable.TableName;
                    }
                }
                break;

            case System.ComponentModel.CollectionChangeAction.Remove:
                if ((e.Element != null) && (e.Element is DataTable)) {
                    DataTable delTable = (DataTable)e.Element;

                    // Only the node is removed; DataMember is left as it was, even if it named the
                    // removed table.
                    treeTables.RemoveObject(delTable);
                }
                break;

            case System.ComponentModel.CollectionChangeAction.Refresh:
                ReloadTables();
                break;
            }

            // Runs for every action, including ones the switch ignores.
            treeTables.Invalidate();
        }

        private void OnTablesChanged(object sender, CollectionChangeEventArgs e) {
            // Invoke is synchronous, so the raising thread waits until the UI thread has updated
            // the tree.
            if (base.InvokeRequired) {
                base.Invoke(tablesChangedHandler, new object[] { sender, e });
            } else {
                HandleTablesChanged(sender, e);
            }
        }

        #region Методы работы с TableProperties

        /// <summary>
        /// Returns an empty list when there are no nodes; the list holds the same objects the nodes
        /// keep, not copies.
        /// </summary>
        public List<TableProperties> ListTableProperties() {
            List<TableProperties> list = new List<TableProperties>();

            List<ObjectPathNode> nodes = treeTables.ListObjectNodes();
            if (nodes == null) {
                return list;
            }

            foreach (ObjectPathNode node in nodes) {
                if ((node != null) && (node is TablePathNode)) {
                    TablePathNode tableNode = (TablePathNode)node;

                    if ((tableNode.TableProperties != null)) {
                        if (tableNode.Table != null) {
                            // Copies the table's current name into its properties, so a renamed
                            // table is listed under its new name; this changes the stored object
                            // itself.
                            tableNode.TableProperties.Name = tableNode.Table.TableName;
                        }

                        list.Add(tableNode.TableProperties);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Null entries are skipped and null is returned when nothing matches. The first pass uses
        /// string equality; the second uses String.Compare, a culture-sensitive comparison that can
        /// match names the first pass did not.
        /// </summary>
        private TableProperties FindTableProperties(IList<TableProperties> properties, string name) {
            foreach (TableProperties value in properties) {
                if ((value != null) && (value.Name == name)) {
                    return value;
                }
            }

            foreach (TableProperties value in properties) {
                if ((value != null) && (String.Compare(value.Name, name) == 0)) {
                    return value;
                }
            }

            return null;
        }

        /// <summary>
        /// Matches on the name stored in each node's properties, which ListTableProperties
        /// refreshes but this method does not; nodes with no name or no match keep their current
        /// properties.
        /// </summary>
        public void UpdateTableProperties(IList<TableProperties> properties) {
            List<ObjectPathNode> nodes = treeTables.ListObjectNodes();
            if (nodes == null) {
                return;
            }

            foreach (ObjectPathNode node in nodes) {
                if ((node != null) && (node is TablePathNode)) {
                    TablePathNode tableNode = (TablePathNode)node;

                    if ((tableNode.TableProperties != null) && 
                        String.IsNullOrEmpty(tableNode.TableProperties.Name) == false) {
                        
                        TableProperties propertiesValue = FindTableProperties(properties, tableNode.TableProperties.Name);

                        if (propertiesValue != null) {
                            tableNode.TableProperties = propertiesValue;
                        }
                    }
                }
            }
        }

        #endregion
    }
}
