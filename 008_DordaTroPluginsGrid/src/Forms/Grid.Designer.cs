namespace DordaTro.Plugins.Grid.Forms
{
    partial class Grid
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem14 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem15 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem16 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem17 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem18 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip19 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem19 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem19 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip20 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem20 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem20 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip21 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem21 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem21 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip22 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem22 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem22 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip23 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem23 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem23 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip24 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem24 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem24 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip25 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem25 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem25 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip26 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem26 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem26 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Grid));
            this.leftSplitter = new DevExpress.XtraEditors.SplitterControl();
            this.rightSplitter = new DevExpress.XtraEditors.SplitterControl();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.mainBar = new DevExpress.XtraBars.Bar();
            this.exportItemB = new DevExpress.XtraBars.BarButtonItem();
            this.reloadItem = new DevExpress.XtraBars.BarButtonItem();
            this.popupContainer = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.fieldPropertyGrid = new DordaTro.Dialogs.PropertyGridEx();
            this.exportItem = new DevExpress.XtraBars.BarButtonItem();
            this.printPreviewItem = new DevExpress.XtraBars.BarButtonItem();
            this.clearSortItem = new DevExpress.XtraBars.BarButtonItem();
            this.exportPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.columnsItem = new DevExpress.XtraBars.BarButtonItem();
            this.importItem = new DevExpress.XtraBars.BarButtonItem();
            this.saveItem = new DevExpress.XtraBars.BarButtonItem();
            this.printItem = new DevExpress.XtraBars.BarButtonItem();
            this.pasteItem = new DevExpress.XtraBars.BarButtonItem();
            this.copyItem = new DevExpress.XtraBars.BarButtonItem();
            this.expandItem = new DevExpress.XtraBars.BarButtonItem();
            this.collapseItem = new DevExpress.XtraBars.BarButtonItem();
            this.cutItem = new DevExpress.XtraBars.BarButtonItem();
            this.closeItem = new DevExpress.XtraBars.BarButtonItem();
            this.printItemA = new DevExpress.XtraBars.BarButtonItem();
            this.gridPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.helpItem = new DevExpress.XtraBars.BarButtonItem();
            this.groupItem = new DevExpress.XtraBars.BarButtonItem();
            this.filterItem = new DevExpress.XtraBars.BarButtonItem();
            this.sortItem = new DevExpress.XtraBars.BarButtonItem();
            this.previewItem = new DevExpress.XtraBars.BarButtonItem();
            this.findItem = new DevExpress.XtraBars.BarButtonItem();
            this.selectAllItem = new DevExpress.XtraBars.BarButtonItem();
            this.zoomItem = new DevExpress.XtraBars.BarButtonItem();
            this.printItemB = new DevExpress.XtraBars.BarButtonItem();
            this.editInExcelItem = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneDock = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.dockingController = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.dockTop = new DevExpress.XtraBars.BarDockControl();
            this.dockBottom = new DevExpress.XtraBars.BarDockControl();
            this.dockLeft = new DevExpress.XtraBars.BarDockControl();
            this.dockRight = new DevExpress.XtraBars.BarDockControl();
            this.toolbarImages = new DevExpress.Utils.ImageCollection(this.components);
            this.redoItem = new DevExpress.XtraBars.BarButtonItem();
            this.lockItem = new DevExpress.XtraBars.BarButtonItem();
            this.unlockItem = new DevExpress.XtraBars.BarButtonItem();
            this.refreshAllItem = new DevExpress.XtraBars.BarButtonItem();
            this.connectItem = new DevExpress.XtraBars.BarButtonItem();
            this.disconnectItem = new DevExpress.XtraBars.BarButtonItem();
            this.previewStatusItem = new DevExpress.XtraBars.BarButtonItem();
            this.popupEditor = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.blobEditButton = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.clearButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.dateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.treeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.navImages = new DevExpress.Utils.ImageCollection(this.components);
            this.leftNavBar = new DevExpress.XtraNavBar.NavBarControl();
            this.leftNavGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.leftNavGroupContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.pathTree = new DordaTro.Dialogs.PathTree();
            this.rightNavBar = new DevExpress.XtraNavBar.NavBarControl();
            this.rightNavGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.rightNavGroupContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.PropertyGridRow = new DordaTro.Dialogs.PropertyGridEx();
            this.contextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainer)).BeginInit();
            this.popupContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exportPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockingController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.blobEditButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clearButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftNavBar)).BeginInit();
            this.leftNavBar.SuspendLayout();
            this.leftNavGroupContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pathTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightNavBar)).BeginInit();
            this.rightNavBar.SuspendLayout();
            this.rightNavGroupContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // leftSplitter
            // 
            this.leftSplitter.Location = new System.Drawing.Point(136, 0);
            this.leftSplitter.Name = "SplitterTables";
            this.leftSplitter.Size = new System.Drawing.Size(5, 307);
            this.leftSplitter.TabIndex = 4;
            this.leftSplitter.TabStop = false;
            // 
            // rightSplitter
            // 
            this.rightSplitter.Dock = System.Windows.Forms.DockStyle.Right;
            this.rightSplitter.Location = new System.Drawing.Point(693, 0);
            this.rightSplitter.Name = "SplitterPropertyGrid";
            this.rightSplitter.Size = new System.Drawing.Size(5, 307);
            this.rightSplitter.TabIndex = 7;
            this.rightSplitter.TabStop = false;
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridControl.Location = new System.Drawing.Point(172, 0);
            this.gridControl.MainView = this.gridView;
            this.gridControl.MenuManager = this.barManager;
            this.gridControl.Name = "DataGrid";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.blobEditButton,
            this.clearButtonEdit,
            this.dateEdit});
            this.gridControl.Size = new System.Drawing.Size(521, 307);
            this.gridControl.TabIndex = 8;
            this.gridControl.UseEmbeddedNavigator = true;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            this.gridControl.ViewRegistered += new DevExpress.XtraGrid.ViewOperationEventHandler(this.AttachViewEvents);
            this.gridControl.ViewRemoved += new DevExpress.XtraGrid.ViewOperationEventHandler(this.DetachViewEvents);
            this.gridControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnPopupMouseDownA);
            // 
            // gridView
            // 
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridViewMain";
            this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.gridView.OptionsDetail.AllowExpandEmptyDetails = true;
            this.gridView.OptionsDetail.AllowOnlyOneMasterRowExpanded = true;
            this.gridView.OptionsDetail.AutoZoomDetail = true;
            this.gridView.OptionsDetail.EnableDetailToolTip = true;
            this.gridView.OptionsFilter.UseNewCustomFilterDialog = true;
            this.gridView.OptionsPrint.PrintDetails = true;
            this.gridView.OptionsPrint.PrintFilterInfo = true;
            this.gridView.OptionsPrint.PrintPreview = true;
            this.gridView.OptionsPrint.ShowPrintExportProgress = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsView.ColumnAutoWidth = false;
            this.gridView.OptionsView.ShowAutoFilterRow = true;
            this.gridView.OptionsView.ShowChildrenInGroupPanel = true;
            this.gridView.OptionsView.ShowFooter = true;
            this.gridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.OnRowCellCustomDraw);
            this.gridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.OnCustomRowCellEdit);
            this.gridView.GridMenuItemClick += new DevExpress.XtraGrid.Views.Grid.GridMenuItemClickEventHandler(this.OnGridMenuItemClick);
            this.gridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.OnPopupMenuShowing);
            this.gridView.CustomColumnGroup += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.OnCustomColumnGroup);
            this.gridView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.OnShowingEditor);
            this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.OnGridFocusedRowChanged);
            this.gridView.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.OnCustomColumnSort);
            this.gridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.OnCustomColumnDisplayText);
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.mainBar});
            this.barManager.Controller = this.dockingController;
            this.barManager.DockControls.Add(this.dockTop);
            this.barManager.DockControls.Add(this.dockBottom);
            this.barManager.DockControls.Add(this.dockLeft);
            this.barManager.DockControls.Add(this.dockRight);
            this.barManager.DockControls.Add(this.standaloneDock);
            this.barManager.Form = this;
            this.barManager.Images = this.toolbarImages;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.exportItem,
            this.reloadItem,
            this.printPreviewItem,
            this.clearSortItem,
            this.printItemA,
            this.expandItem,
            this.collapseItem,
            this.saveItem,
            this.printItem,
            this.importItem,
            this.copyItem,
            this.pasteItem,
            this.cutItem,
            this.selectAllItem,
            this.filterItem,
            this.sortItem,
            this.groupItem,
            this.findItem,
            this.previewItem,
            this.zoomItem,
            this.printItemB,
            this.columnsItem,
            this.helpItem,
            this.closeItem,
            this.editInExcelItem,
            this.exportItemB,
            this.redoItem,
            this.lockItem,
            this.unlockItem,
            this.refreshAllItem,
            this.connectItem,
            this.disconnectItem,
            this.previewStatusItem});
            this.barManager.MaxItemId = 39;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.popupEditor});
            // 
            // mainBar
            // 
            this.mainBar.BarName = "Grid";
            this.mainBar.DockCol = 0;
            this.mainBar.DockRow = 0;
            this.mainBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.mainBar.FloatLocation = new System.Drawing.Point(333, 150);
            this.mainBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.exportItemB),
            new DevExpress.XtraBars.LinkPersistInfo(this.reloadItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.exportItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.printPreviewItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.clearSortItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.printItemA),
            new DevExpress.XtraBars.LinkPersistInfo(this.printItemB, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.editInExcelItem)});
            this.mainBar.OptionsBar.AllowQuickCustomization = false;
            this.mainBar.OptionsBar.DisableClose = true;
            this.mainBar.OptionsBar.DisableCustomization = true;
            this.mainBar.OptionsBar.DrawDragBorder = false;
            this.mainBar.OptionsBar.UseWholeRow = true;
            this.mainBar.StandaloneBarDockControl = this.standaloneDock;
            this.mainBar.Text = "Grid";
            // 
            // exportItemB
            // 
            this.exportItemB.Caption = "Find";
            this.exportItemB.Description = "Show find panel";
            this.exportItemB.Glyph = GridHostResources.binoculars_16;
            this.exportItemB.Id = 31;
            this.exportItemB.LargeGlyph = GridHostResources.binoculars_32;
            this.exportItemB.Name = "btnShowFindPanel";
            toolTipTitleItem1.Text = "Find";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Show find panel";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.exportItemB.SuperTip = superToolTip1;
            this.exportItemB.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnToggleGridSelection);
            // 
            // reloadItem
            // 
            this.reloadItem.ActAsDropDown = true;
            this.reloadItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.reloadItem.Caption = "Properties";
            this.reloadItem.DropDownControl = this.popupContainer;
            this.reloadItem.Enabled = false;
            this.reloadItem.Id = 4;
            this.reloadItem.ImageIndex = 6;
            this.reloadItem.Name = "btnGridProperties";
            toolTipTitleItem2.Text = "Properties";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "View or modify grid properties.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.reloadItem.SuperTip = superToolTip2;
            // 
            // popupContainer
            // 
            this.popupContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupContainer.CloseOnOuterMouseClick = false;
            this.popupContainer.Controls.Add(this.fieldPropertyGrid);
            this.popupContainer.Location = new System.Drawing.Point(208, 0);
            this.popupContainer.Manager = this.barManager;
            this.popupContainer.Name = "popupControlGridProperties";
            this.popupContainer.Size = new System.Drawing.Size(288, 320);
            this.popupContainer.TabIndex = 14;
            this.popupContainer.Visible = false;
            // 
            // fieldPropertyGrid
            // 
            this.fieldPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fieldPropertyGrid.Location = new System.Drawing.Point(0, 0);
            this.fieldPropertyGrid.Name = "propertyGridProperties";
            this.fieldPropertyGrid.SelectedObject = null;
            this.fieldPropertyGrid.SelectedObjects = new object[0];
            this.fieldPropertyGrid.Size = new System.Drawing.Size(288, 320);
            this.fieldPropertyGrid.TabIndex = 0;
            this.fieldPropertyGrid.PropertyValueChanged += new System.EventHandler<DordaTro.Dialogs.PropertyGridEx.PropertyValueChangedEventArgs>(this.OnPropertyValueChanged);
            // 
            // exportItem
            // 
            this.exportItem.Caption = "Format conditions";
            this.exportItem.Enabled = false;
            this.exportItem.Id = 0;
            this.exportItem.ImageIndex = 0;
            this.exportItem.Name = "btnFormatConditions";
            toolTipTitleItem3.Text = "Format conditions";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "View or modify format conditions.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.exportItem.SuperTip = superToolTip3;
            this.exportItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnFormatConditionsClick);
            // 
            // printPreviewItem
            // 
            this.printPreviewItem.Caption = "Preview";
            this.printPreviewItem.Enabled = false;
            this.printPreviewItem.Id = 5;
            this.printPreviewItem.ImageIndex = 3;
            this.printPreviewItem.Name = "btnPrintPreview";
            toolTipTitleItem4.Text = "Print preview";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Print preview or print grid.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.printPreviewItem.SuperTip = superToolTip4;
            this.printPreviewItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPrintClick);
            // 
            // clearSortItem
            // 
            this.clearSortItem.ActAsDropDown = true;
            this.clearSortItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.clearSortItem.Caption = "Export";
            this.clearSortItem.DropDownControl = this.exportPopupMenu;
            this.clearSortItem.Enabled = false;
            this.clearSortItem.Id = 6;
            this.clearSortItem.ImageIndex = 4;
            this.clearSortItem.Name = "btnExport";
            toolTipTitleItem5.Text = "Export";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "Export grid into Excel or another format.";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.clearSortItem.SuperTip = superToolTip5;
            // 
            // exportPopupMenu
            // 
            this.exportPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.columnsItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.importItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.saveItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.printItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.pasteItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.copyItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.expandItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.collapseItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.cutItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.closeItem, true)});
            this.exportPopupMenu.Manager = this.barManager;
            this.exportPopupMenu.Name = "popupExport";
            // 
            // columnsItem
            // 
            this.columnsItem.Caption = "Excel";
            this.columnsItem.Id = 27;
            this.columnsItem.ImageIndex = 4;
            this.columnsItem.Name = "btnExportXlsx";
            toolTipTitleItem6.Text = "Export to Excel";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "Export grid into Excel 2007 or later file.";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.columnsItem.SuperTip = superToolTip6;
            this.columnsItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPrintCommand34Click);
            // 
            // importItem
            // 
            this.importItem.Caption = "Excel (old)";
            this.importItem.Id = 13;
            this.importItem.ImageIndex = 4;
            this.importItem.Name = "btnExportXls";
            toolTipTitleItem7.Text = "Export to Excel (old)";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "Export grid to Excel 2000 - 2003 file.";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.importItem.SuperTip = superToolTip7;
            this.importItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPrintCommand33Click);
            // 
            // saveItem
            // 
            this.saveItem.Caption = "PDF";
            this.saveItem.Id = 11;
            this.saveItem.ImageIndex = 4;
            this.saveItem.Name = "btnExportPdf";
            toolTipTitleItem8.Text = "Export to PDF";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "Export grid to PDF file.";
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem8);
            this.saveItem.SuperTip = superToolTip8;
            this.saveItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPrintCommand29Click);
            // 
            // printItem
            // 
            this.printItem.Caption = "Text";
            this.printItem.Id = 12;
            this.printItem.ImageIndex = 4;
            this.printItem.Name = "btnExportText";
            toolTipTitleItem9.Text = "Export to text";
            toolTipItem9.LeftIndent = 6;
            toolTipItem9.Text = "Export grid to text file.";
            superToolTip9.Items.Add(toolTipTitleItem9);
            superToolTip9.Items.Add(toolTipItem9);
            this.printItem.SuperTip = superToolTip9;
            this.printItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPrintCommand36Click);
            // 
            // pasteItem
            // 
            this.pasteItem.Caption = "CSV";
            this.pasteItem.Id = 15;
            this.pasteItem.ImageIndex = 4;
            this.pasteItem.Name = "btnExportCsv";
            toolTipTitleItem10.Text = "Export to CSV";
            toolTipItem10.LeftIndent = 6;
            toolTipItem10.Text = "Export grid to CSV file.";
            superToolTip10.Items.Add(toolTipTitleItem10);
            superToolTip10.Items.Add(toolTipItem10);
            this.pasteItem.SuperTip = superToolTip10;
            this.pasteItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPrintCommand35Click);
            // 
            // copyItem
            // 
            this.copyItem.Caption = "RTF (Word)";
            this.copyItem.Id = 14;
            this.copyItem.ImageIndex = 4;
            this.copyItem.Name = "btnExportRtf";
            toolTipTitleItem11.Text = "Export to RTF";
            toolTipItem11.LeftIndent = 6;
            toolTipItem11.Text = "Export grid to RTF (Word) file.";
            superToolTip11.Items.Add(toolTipTitleItem11);
            superToolTip11.Items.Add(toolTipItem11);
            this.copyItem.SuperTip = superToolTip11;
            this.copyItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPrintCommand32Click);
            // 
            // expandItem
            // 
            this.expandItem.Caption = "HTML";
            this.expandItem.Id = 9;
            this.expandItem.ImageIndex = 4;
            this.expandItem.Name = "btnExportHtml";
            toolTipTitleItem12.Text = "Export to HTML";
            toolTipItem12.LeftIndent = 6;
            toolTipItem12.Text = "Export grid into HTML file.";
            superToolTip12.Items.Add(toolTipTitleItem12);
            superToolTip12.Items.Add(toolTipItem12);
            this.expandItem.SuperTip = superToolTip12;
            this.expandItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPrintCommand30Click);
            // 
            // collapseItem
            // 
            this.collapseItem.Caption = "MHT";
            this.collapseItem.Id = 10;
            this.collapseItem.ImageIndex = 4;
            this.collapseItem.Name = "btnExportMht";
            toolTipTitleItem13.Text = "Export to MHT";
            toolTipItem13.LeftIndent = 6;
            toolTipItem13.Text = "Export grid to MHT file.";
            superToolTip13.Items.Add(toolTipTitleItem13);
            superToolTip13.Items.Add(toolTipItem13);
            this.collapseItem.SuperTip = superToolTip13;
            this.collapseItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPrintCommand31Click);
            // 
            // cutItem
            // 
            this.cutItem.Caption = "Image";
            this.cutItem.Id = 16;
            this.cutItem.ImageIndex = 4;
            this.cutItem.Name = "btnExportImage";
            toolTipTitleItem14.Text = "Export to image";
            toolTipItem14.LeftIndent = 6;
            toolTipItem14.Text = "Export grid to image file.";
            superToolTip14.Items.Add(toolTipTitleItem14);
            superToolTip14.Items.Add(toolTipItem14);
            this.cutItem.SuperTip = superToolTip14;
            this.cutItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPrintCommand37Click);
            // 
            // closeItem
            // 
            this.closeItem.Caption = "Export to Database";
            this.closeItem.Id = 29;
            this.closeItem.ImageIndex = 4;
            this.closeItem.Name = "btnExportDatabase";
            toolTipTitleItem15.Text = "Export to Database";
            toolTipItem15.LeftIndent = 6;
            toolTipItem15.Text = "Save current dataset into external database.";
            superToolTip15.Items.Add(toolTipTitleItem15);
            superToolTip15.Items.Add(toolTipItem15);
            this.closeItem.SuperTip = superToolTip15;
            this.closeItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnExportDataSetClick);
            // 
            // printItemA
            // 
            this.printItemA.ActAsDropDown = true;
            this.printItemA.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.printItemA.Caption = "Mail";
            this.printItemA.DropDownControl = this.gridPopupMenu;
            this.printItemA.Enabled = false;
            this.printItemA.Id = 8;
            this.printItemA.ImageIndex = 5;
            this.printItemA.Name = "btnMail";
            toolTipTitleItem16.Text = "Mail";
            toolTipItem16.LeftIndent = 6;
            toolTipItem16.Text = "Export grid to Excel or another format and email it.";
            superToolTip16.Items.Add(toolTipTitleItem16);
            superToolTip16.Items.Add(toolTipItem16);
            this.printItemA.SuperTip = superToolTip16;
            this.printItemA.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // gridPopupMenu
            // 
            this.gridPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.helpItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.groupItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.filterItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.sortItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.previewItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.findItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.selectAllItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.zoomItem, true)});
            this.gridPopupMenu.Manager = this.barManager;
            this.gridPopupMenu.Name = "popupMail";
            // 
            // helpItem
            // 
            this.helpItem.Caption = "Excel";
            this.helpItem.Id = 28;
            this.helpItem.ImageIndex = 5;
            this.helpItem.Name = "btnMailXlsx";
            toolTipTitleItem17.Text = "Mail Excel";
            toolTipItem17.LeftIndent = 6;
            toolTipItem17.Text = "Mail grid in Excel 2007 or later format.";
            superToolTip17.Items.Add(toolTipTitleItem17);
            superToolTip17.Items.Add(toolTipItem17);
            this.helpItem.SuperTip = superToolTip17;
            this.helpItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPrintCommand43Click);
            // 
            // groupItem
            // 
            this.groupItem.Caption = "Excel (old)";
            this.groupItem.Id = 21;
            this.groupItem.ImageIndex = 5;
            this.groupItem.Name = "btnMailXls";
            toolTipTitleItem18.Text = "Mail Excel (old)";
            toolTipItem18.LeftIndent = 6;
            toolTipItem18.Text = "Mail grid in Excel 2000 - 2003 format.";
            superToolTip18.Items.Add(toolTipTitleItem18);
            superToolTip18.Items.Add(toolTipItem18);
            this.groupItem.SuperTip = superToolTip18;
            this.groupItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPrintCommand42Click);
            // 
            // filterItem
            // 
            this.filterItem.Caption = "PDF";
            this.filterItem.Id = 19;
            this.filterItem.ImageIndex = 5;
            this.filterItem.Name = "btnMailPdf";
            toolTipTitleItem19.Text = "Mail PDF";
            toolTipItem19.LeftIndent = 6;
            toolTipItem19.Text = "Mail grid in PDF format.";
            superToolTip19.Items.Add(toolTipTitleItem19);
            superToolTip19.Items.Add(toolTipItem19);
            this.filterItem.SuperTip = superToolTip19;
            this.filterItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPrintCommand39Click);
            // 
            // sortItem
            // 
            this.sortItem.Caption = "Text";
            this.sortItem.Id = 20;
            this.sortItem.ImageIndex = 5;
            this.sortItem.Name = "btnMailText";
            toolTipTitleItem20.Text = "Mail text";
            toolTipItem20.LeftIndent = 6;
            toolTipItem20.Text = "Mail grid in text format.";
            superToolTip20.Items.Add(toolTipTitleItem20);
            superToolTip20.Items.Add(toolTipItem20);
            this.sortItem.SuperTip = superToolTip20;
            this.sortItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPrintCommand45Click);
            // 
            // previewItem
            // 
            this.previewItem.Caption = "CSV";
            this.previewItem.Id = 23;
            this.previewItem.ImageIndex = 5;
            this.previewItem.Name = "btnMailCsv";
            toolTipTitleItem21.Text = "Mail CSV";
            toolTipItem21.LeftIndent = 6;
            toolTipItem21.Text = "Mail grid in CSV format.";
            superToolTip21.Items.Add(toolTipTitleItem21);
            superToolTip21.Items.Add(toolTipItem21);
            this.previewItem.SuperTip = superToolTip21;
            this.previewItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPrintCommand44Click);
            // 
            // findItem
            // 
            this.findItem.Caption = "RTF (Word)";
            this.findItem.Id = 22;
            this.findItem.ImageIndex = 5;
            this.findItem.Name = "btnMailRtf";
            toolTipTitleItem22.Text = "Mail RTF";
            toolTipItem22.LeftIndent = 6;
            toolTipItem22.Text = "Mail grid in RTF format.";
            superToolTip22.Items.Add(toolTipTitleItem22);
            superToolTip22.Items.Add(toolTipItem22);
            this.findItem.SuperTip = superToolTip22;
            this.findItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPrintCommand41Click);
            // 
            // selectAllItem
            // 
            this.selectAllItem.Caption = "MHT";
            this.selectAllItem.Id = 18;
            this.selectAllItem.ImageIndex = 5;
            this.selectAllItem.Name = "btnMailMht";
            toolTipTitleItem23.Text = "Mail as MTH";
            toolTipItem23.LeftIndent = 6;
            toolTipItem23.Text = "Mail grid in MHT format.";
            superToolTip23.Items.Add(toolTipTitleItem23);
            superToolTip23.Items.Add(toolTipItem23);
            this.selectAllItem.SuperTip = superToolTip23;
            this.selectAllItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPrintCommand40Click);
            // 
            // zoomItem
            // 
            this.zoomItem.Caption = "Image";
            this.zoomItem.Id = 24;
            this.zoomItem.ImageIndex = 5;
            this.zoomItem.Name = "btnMailImage";
            toolTipTitleItem24.Text = "Mail image";
            toolTipItem24.LeftIndent = 6;
            toolTipItem24.Text = "Mail grid in image format.";
            superToolTip24.Items.Add(toolTipTitleItem24);
            superToolTip24.Items.Add(toolTipItem24);
            this.zoomItem.SuperTip = superToolTip24;
            this.zoomItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPrintCommand46Click);
            // 
            // printItemB
            // 
            this.printItemB.Caption = "Report";
            this.printItemB.Id = 26;
            this.printItemB.ImageIndex = 8;
            this.printItemB.Name = "btnReportPreview";
            toolTipTitleItem25.Text = "Report";
            toolTipItem25.LeftIndent = 6;
            toolTipItem25.Text = "Generate report from grid.";
            superToolTip25.Items.Add(toolTipTitleItem25);
            superToolTip25.Items.Add(toolTipItem25);
            this.printItemB.SuperTip = superToolTip25;
            this.printItemB.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnShowReportClick);
            // 
            // editInExcelItem
            // 
            this.editInExcelItem.Caption = "Edit in Excel";
            this.editInExcelItem.Description = "Process currentl table in Excel";
            this.editInExcelItem.Glyph = GridHostResources.xls_write_16;
            this.editInExcelItem.Id = 30;
            this.editInExcelItem.LargeGlyph = GridHostResources.xls_write_32;
            this.editInExcelItem.Name = "btnEditInExcel";
            toolTipTitleItem26.Text = "Edit in Excel";
            toolTipItem26.LeftIndent = 6;
            toolTipItem26.Text = "Process current table in Excel.";
            superToolTip26.Items.Add(toolTipTitleItem26);
            superToolTip26.Items.Add(toolTipItem26);
            this.editInExcelItem.SuperTip = superToolTip26;
            this.editInExcelItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportToExcel);
            // 
            // standaloneDock
            // 
            this.standaloneDock.AutoSize = true;
            this.standaloneDock.CausesValidation = false;
            this.standaloneDock.Dock = System.Windows.Forms.DockStyle.Left;
            this.standaloneDock.IsVertical = true;
            this.standaloneDock.Location = new System.Drawing.Point(141, 0);
            this.standaloneDock.Name = "barGrid";
            this.standaloneDock.Size = new System.Drawing.Size(31, 307);
            this.standaloneDock.Text = "barGrid";
            // 
            // dockingController
            // 
            this.dockingController.PropertiesBar.AllowLinkLighting = false;
            // 
            // dockTop
            // 
            this.dockTop.CausesValidation = false;
            this.dockTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockTop.Location = new System.Drawing.Point(0, 0);
            this.dockTop.Size = new System.Drawing.Size(728, 0);
            // 
            // dockBottom
            // 
            this.dockBottom.CausesValidation = false;
            this.dockBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockBottom.Location = new System.Drawing.Point(0, 307);
            this.dockBottom.Size = new System.Drawing.Size(728, 0);
            // 
            // dockLeft
            // 
            this.dockLeft.CausesValidation = false;
            this.dockLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockLeft.Location = new System.Drawing.Point(0, 0);
            this.dockLeft.Size = new System.Drawing.Size(0, 307);
            // 
            // dockRight
            // 
            this.dockRight.CausesValidation = false;
            this.dockRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockRight.Location = new System.Drawing.Point(728, 0);
            this.dockRight.Size = new System.Drawing.Size(0, 307);
            // 
            // toolbarImages
            // 
            this.toolbarImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ImagesBars.ImageStream")));
            this.toolbarImages.Images.SetKeyName(8, "catalog_16.png");
            this.toolbarImages.Images.SetKeyName(9, "copy_16.png");
            this.toolbarImages.Images.SetKeyName(10, "row_write_16.png");
            this.toolbarImages.Images.SetKeyName(11, "field_write_16.png");
            this.toolbarImages.Images.SetKeyName(12, "table_write_16.png");
            // 
            // redoItem
            // 
            this.redoItem.Caption = "Copy selection";
            this.redoItem.Id = 32;
            this.redoItem.ImageIndex = 9;
            this.redoItem.Name = "btnGridCopySelection";
            this.redoItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CopyCellsWithoutHeaders);
            // 
            // lockItem
            // 
            this.lockItem.Caption = "Copy selected row(s)";
            this.lockItem.Id = 33;
            this.lockItem.ImageIndex = 10;
            this.lockItem.Name = "btnGridCopySelectedRows";
            this.lockItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CopyRowsToClipboard);
            // 
            // unlockItem
            // 
            this.unlockItem.Caption = "Copy selected cell(s)";
            this.unlockItem.Id = 34;
            this.unlockItem.ImageIndex = 11;
            this.unlockItem.Name = "btnGridCopySelectedCells";
            this.unlockItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CopyCellsToClipboard);
            // 
            // refreshAllItem
            // 
            this.refreshAllItem.Caption = "Copy &selection with headers";
            this.refreshAllItem.Id = 35;
            this.refreshAllItem.ImageIndex = 9;
            this.refreshAllItem.Name = "btnGridCopySelectionWithHeaders";
            this.refreshAllItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCopyWithHeadersClick);
            // 
            // connectItem
            // 
            this.connectItem.Caption = "Copy selected row(s) with headers";
            this.connectItem.Id = 36;
            this.connectItem.ImageIndex = 10;
            this.connectItem.Name = "btnGridCopySelectedRowsWithHeaders";
            this.connectItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCopySelectedRowsClick);
            // 
            // disconnectItem
            // 
            this.disconnectItem.Caption = "Copy selected &cell(s) with headers";
            this.disconnectItem.Id = 37;
            this.disconnectItem.ImageIndex = 11;
            this.disconnectItem.Name = "btnGridCopySelectedCellsWithHeaders";
            this.disconnectItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCopyCellsClick);
            // 
            // previewStatusItem
            // 
            this.previewStatusItem.Caption = "Copy &all";
            this.previewStatusItem.Id = 38;
            this.previewStatusItem.ImageIndex = 12;
            this.previewStatusItem.Name = "btnGridCopyAll";
            this.previewStatusItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCopyAsTextClick);
            // 
            // popupEditor
            // 
            this.popupEditor.AutoHeight = false;
            this.popupEditor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.popupEditor.Name = "repositoryItemPopupContainerGridProperties";
            // 
            // blobEditButton
            // 
            this.blobEditButton.AutoHeight = false;
            this.blobEditButton.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.blobEditButton.Name = "repositoryItemBlobEditor";
            this.blobEditButton.ReadOnly = true;
            this.blobEditButton.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnBlobButtonPressed);
            this.blobEditButton.FormatEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.OnBlobConvertEditValue);
            this.blobEditButton.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.OnBlobCustomDisplayText);
            // 
            // clearButtonEdit
            // 
            this.clearButtonEdit.AutoHeight = false;
            this.clearButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.clearButtonEdit.Name = "repositoryItemStringEditor";
            this.clearButtonEdit.ReadOnly = true;
            this.clearButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnMemoButtonPressed);
            this.clearButtonEdit.FormatEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.OnDateConvertEditValue);
            this.clearButtonEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.OnStringDisplayText);
            // 
            // dateEdit
            // 
            this.dateEdit.AutoHeight = false;
            this.dateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit.DisplayFormat.FormatString = "g";
            this.dateEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEdit.EditFormat.FormatString = "g";
            this.dateEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEdit.Name = "repositoryItemDateEditor";
            this.dateEdit.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // treeColumn
            // 
            this.treeColumn.Caption = "Tables";
            this.treeColumn.FieldName = "TableName";
            this.treeColumn.MinWidth = 28;
            this.treeColumn.Name = "treeTablesColumnTables";
            this.treeColumn.OptionsColumn.AllowEdit = false;
            this.treeColumn.OptionsColumn.AllowMove = false;
            this.treeColumn.Visible = true;
            this.treeColumn.VisibleIndex = 0;
            // 
            // navImages
            // 
            this.navImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ImagesNavigator.ImageStream")));
            // 
            // leftNavBar
            // 
            this.leftNavBar.ActiveGroup = this.leftNavGroup;
            this.leftNavBar.ContentButtonHint = null;
            this.leftNavBar.Controls.Add(this.leftNavGroupContainer);
            this.leftNavBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftNavBar.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.leftNavGroup});
            this.leftNavBar.Location = new System.Drawing.Point(0, 0);
            this.leftNavBar.Name = "NavBarLeft";
            this.leftNavBar.OptionsNavPane.ExpandedWidth = 136;
            this.leftNavBar.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.leftNavBar.Size = new System.Drawing.Size(136, 307);
            this.leftNavBar.TabIndex = 10;
            this.leftNavBar.View = new DevExpress.XtraNavBar.ViewInfo.SkinNavigationPaneViewInfoRegistrator();
            this.leftNavBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnPopupMouseDownB);
            // 
            // leftNavGroup
            // 
            this.leftNavGroup.Caption = "Tables";
            this.leftNavGroup.ControlContainer = this.leftNavGroupContainer;
            this.leftNavGroup.Expanded = true;
            this.leftNavGroup.GroupClientHeight = 80;
            this.leftNavGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.leftNavGroup.Name = "groupTables";
            // 
            // leftNavGroupContainer
            // 
            this.leftNavGroupContainer.Controls.Add(this.pathTree);
            this.leftNavGroupContainer.Name = "groupTablesContainer";
            this.leftNavGroupContainer.Size = new System.Drawing.Size(136, 204);
            this.leftNavGroupContainer.TabIndex = 0;
            // 
            // pathTree
            // 
            this.pathTree.AllowDrop = true;
            this.pathTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pathTree.DataSource = null;
            this.pathTree.GroupImageIndex = -1;
            this.pathTree.Location = new System.Drawing.Point(0, 0);
            this.pathTree.Name = "treeTables";
            this.pathTree.NodeImageIndex = -1;
            this.pathTree.OptionsBehavior.AutoChangeParent = false;
            this.pathTree.OptionsBehavior.Editable = false;
            this.pathTree.OptionsBehavior.EnableFiltering = true;
            this.pathTree.OptionsBehavior.ImmediateEditor = false;
            this.pathTree.OptionsMenu.EnableColumnMenu = false;
            this.pathTree.OptionsMenu.EnableFooterMenu = false;
            this.pathTree.OptionsSelection.MultiSelect = true;
            this.pathTree.OptionsView.AutoCalcPreviewLineCount = true;
            this.pathTree.OptionsView.ShowColumns = false;
            this.pathTree.OptionsView.ShowHorzLines = false;
            this.pathTree.OptionsView.ShowIndicator = false;
            this.pathTree.OptionsView.ShowRoot = false;
            this.pathTree.OptionsView.ShowVertLines = false;
            this.pathTree.Size = new System.Drawing.Size(136, 204);
            this.pathTree.TabIndex = 10;
            this.pathTree.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.OnPathTreeFocusedNodeChanged);
            this.pathTree.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.OnCustomDrawNodeCell);
            this.pathTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnPopupMouseDownC);
            // 
            // rightNavBar
            // 
            this.rightNavBar.ActiveGroup = this.rightNavGroup;
            this.rightNavBar.ContentButtonHint = null;
            this.rightNavBar.Controls.Add(this.rightNavGroupContainer);
            this.rightNavBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.rightNavBar.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.rightNavGroup});
            this.rightNavBar.Location = new System.Drawing.Point(698, 0);
            this.rightNavBar.Name = "NavBarRight";
            this.rightNavBar.OptionsNavPane.ExpandedWidth = 144;
            this.rightNavBar.OptionsNavPane.NavPaneState = DevExpress.XtraNavBar.NavPaneState.Collapsed;
            this.rightNavBar.OptionsNavPane.ShowOverflowPanel = false;
            this.rightNavBar.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.rightNavBar.Size = new System.Drawing.Size(30, 307);
            this.rightNavBar.TabIndex = 11;
            this.rightNavBar.Text = "navBarControl1";
            this.rightNavBar.View = new DevExpress.XtraNavBar.ViewInfo.SkinNavigationPaneViewInfoRegistrator();
            this.rightNavBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnPopupMouseDownD);
            // 
            // rightNavGroup
            // 
            this.rightNavGroup.Caption = "Row";
            this.rightNavGroup.ControlContainer = this.rightNavGroupContainer;
            this.rightNavGroup.Expanded = true;
            this.rightNavGroup.GroupClientHeight = 80;
            this.rightNavGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.rightNavGroup.Name = "groupRow";
            // 
            // rightNavGroupContainer
            // 
            this.rightNavGroupContainer.Controls.Add(this.PropertyGridRow);
            this.rightNavGroupContainer.Name = "groupRowContainer";
            this.rightNavGroupContainer.Size = new System.Drawing.Size(142, 137);
            this.rightNavGroupContainer.TabIndex = 0;
            // 
            // PropertyGridRow
            // 
            this.PropertyGridRow.AutoGenerateRows = false;
            this.PropertyGridRow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PropertyGridRow.HelpVisible = false;
            this.PropertyGridRow.Location = new System.Drawing.Point(0, 0);
            this.PropertyGridRow.Name = "PropertyGridRow";
            this.PropertyGridRow.SelectedObject = null;
            this.PropertyGridRow.SelectedObjects = new object[0];
            this.PropertyGridRow.Size = new System.Drawing.Size(142, 137);
            this.PropertyGridRow.TabIndex = 7;
            this.PropertyGridRow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnPopupMouseDownE);
            // 
            // contextMenu
            // 
            this.contextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.redoItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.lockItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.unlockItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.refreshAllItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.connectItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.disconnectItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.previewStatusItem, true)});
            this.contextMenu.Manager = this.barManager;
            this.contextMenu.Name = "popupGrid";
            // 
            // Grid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.popupContainer);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.standaloneDock);
            this.Controls.Add(this.rightSplitter);
            this.Controls.Add(this.rightNavBar);
            this.Controls.Add(this.leftSplitter);
            this.Controls.Add(this.leftNavBar);
            this.Controls.Add(this.dockLeft);
            this.Controls.Add(this.dockRight);
            this.Controls.Add(this.dockBottom);
            this.Controls.Add(this.dockTop);
            this.Name = "Grid";
            this.Size = new System.Drawing.Size(728, 307);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainer)).EndInit();
            this.popupContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exportPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockingController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.blobEditButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clearButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftNavBar)).EndInit();
            this.leftNavBar.ResumeLayout(false);
            this.leftNavGroupContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pathTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightNavBar)).EndInit();
            this.rightNavBar.ResumeLayout(false);
            this.rightNavGroupContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
