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
            this.SplitterTables = new DevExpress.XtraEditors.SplitterControl();
            this.SplitterPropertyGrid = new DevExpress.XtraEditors.SplitterControl();
            this.DataGrid = new DevExpress.XtraGrid.GridControl();
            this.gridViewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.mainBar = new DevExpress.XtraBars.Bar();
            this.btnShowFindPanel = new DevExpress.XtraBars.BarButtonItem();
            this.btnGridProperties = new DevExpress.XtraBars.BarButtonItem();
            this.popupControlGridProperties = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.propertyGridProperties = new DordaTro.Dialogs.PropertyGridEx();
            this.btnFormatConditions = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintPreview = new DevExpress.XtraBars.BarButtonItem();
            this.btnExport = new DevExpress.XtraBars.BarButtonItem();
            this.popupExport = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnExportXlsx = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportXls = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportPdf = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportText = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportCsv = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportRtf = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportHtml = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportMht = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportImage = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportDatabase = new DevExpress.XtraBars.BarButtonItem();
            this.btnMail = new DevExpress.XtraBars.BarButtonItem();
            this.popupMail = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnMailXlsx = new DevExpress.XtraBars.BarButtonItem();
            this.btnMailXls = new DevExpress.XtraBars.BarButtonItem();
            this.btnMailPdf = new DevExpress.XtraBars.BarButtonItem();
            this.btnMailText = new DevExpress.XtraBars.BarButtonItem();
            this.btnMailCsv = new DevExpress.XtraBars.BarButtonItem();
            this.btnMailRtf = new DevExpress.XtraBars.BarButtonItem();
            this.btnMailMht = new DevExpress.XtraBars.BarButtonItem();
            this.btnMailImage = new DevExpress.XtraBars.BarButtonItem();
            this.btnReportPreview = new DevExpress.XtraBars.BarButtonItem();
            this.btnEditInExcel = new DevExpress.XtraBars.BarButtonItem();
            this.barGrid = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.dockingController = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.dockTop = new DevExpress.XtraBars.BarDockControl();
            this.dockBottom = new DevExpress.XtraBars.BarDockControl();
            this.dockLeft = new DevExpress.XtraBars.BarDockControl();
            this.dockRight = new DevExpress.XtraBars.BarDockControl();
            this.toolbarImages = new DevExpress.Utils.ImageCollection(this.components);
            this.btnGridCopySelection = new DevExpress.XtraBars.BarButtonItem();
            this.btnGridCopySelectedRows = new DevExpress.XtraBars.BarButtonItem();
            this.btnGridCopySelectedCells = new DevExpress.XtraBars.BarButtonItem();
            this.btnGridCopySelectionWithHeaders = new DevExpress.XtraBars.BarButtonItem();
            this.btnGridCopySelectedRowsWithHeaders = new DevExpress.XtraBars.BarButtonItem();
            this.btnGridCopySelectedCellsWithHeaders = new DevExpress.XtraBars.BarButtonItem();
            this.btnGridCopyAll = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemPopupContainerGridProperties = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.repositoryItemBlobEditor = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemStringEditor = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemDateEditor = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.treeTablesColumnTables = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.navImages = new DevExpress.Utils.ImageCollection(this.components);
            this.NavBarLeft = new DevExpress.XtraNavBar.NavBarControl();
            this.groupTables = new DevExpress.XtraNavBar.NavBarGroup();
            this.groupTablesContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.treeTables = new DordaTro.Dialogs.PathTree();
            this.NavBarRight = new DevExpress.XtraNavBar.NavBarControl();
            this.groupRow = new DevExpress.XtraNavBar.NavBarGroup();
            this.groupRowContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.PropertyGridRow = new DordaTro.Dialogs.PropertyGridEx();
            this.popupGrid = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlGridProperties)).BeginInit();
            this.popupControlGridProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockingController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerGridProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemBlobEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemStringEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditor.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NavBarLeft)).BeginInit();
            this.NavBarLeft.SuspendLayout();
            this.groupTablesContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeTables)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NavBarRight)).BeginInit();
            this.NavBarRight.SuspendLayout();
            this.groupRowContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // SplitterTables
            // 
            this.SplitterTables.Location = new System.Drawing.Point(136, 0);
            this.SplitterTables.Name = "SplitterTables";
            this.SplitterTables.Size = new System.Drawing.Size(5, 307);
            this.SplitterTables.TabIndex = 4;
            this.SplitterTables.TabStop = false;
            // 
            // SplitterPropertyGrid
            // 
            this.SplitterPropertyGrid.Dock = System.Windows.Forms.DockStyle.Right;
            this.SplitterPropertyGrid.Location = new System.Drawing.Point(693, 0);
            this.SplitterPropertyGrid.Name = "SplitterPropertyGrid";
            this.SplitterPropertyGrid.Size = new System.Drawing.Size(5, 307);
            this.SplitterPropertyGrid.TabIndex = 7;
            this.SplitterPropertyGrid.TabStop = false;
            // 
            // DataGrid
            // 
            this.DataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGrid.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.DataGrid.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.DataGrid.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.DataGrid.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.DataGrid.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.DataGrid.Location = new System.Drawing.Point(172, 0);
            this.DataGrid.MainView = this.gridViewMain;
            this.DataGrid.MenuManager = this.barManager;
            this.DataGrid.Name = "DataGrid";
            this.DataGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemBlobEditor,
            this.repositoryItemStringEditor,
            this.repositoryItemDateEditor});
            this.DataGrid.Size = new System.Drawing.Size(521, 307);
            this.DataGrid.TabIndex = 8;
            this.DataGrid.UseEmbeddedNavigator = true;
            this.DataGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMain});
            this.DataGrid.ViewRegistered += new DevExpress.XtraGrid.ViewOperationEventHandler(this.AttachViewEvents);
            this.DataGrid.ViewRemoved += new DevExpress.XtraGrid.ViewOperationEventHandler(this.DetachViewEvents);
            this.DataGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnGridMouseDown);
            // 
            // gridViewMain
            // 
            this.gridViewMain.GridControl = this.DataGrid;
            this.gridViewMain.Name = "gridViewMain";
            this.gridViewMain.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridViewMain.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.gridViewMain.OptionsDetail.AllowExpandEmptyDetails = true;
            this.gridViewMain.OptionsDetail.AllowOnlyOneMasterRowExpanded = true;
            this.gridViewMain.OptionsDetail.AutoZoomDetail = true;
            this.gridViewMain.OptionsDetail.EnableDetailToolTip = true;
            this.gridViewMain.OptionsFilter.UseNewCustomFilterDialog = true;
            this.gridViewMain.OptionsPrint.PrintDetails = true;
            this.gridViewMain.OptionsPrint.PrintFilterInfo = true;
            this.gridViewMain.OptionsPrint.PrintPreview = true;
            this.gridViewMain.OptionsPrint.ShowPrintExportProgress = false;
            this.gridViewMain.OptionsSelection.MultiSelect = true;
            this.gridViewMain.OptionsView.ColumnAutoWidth = false;
            this.gridViewMain.OptionsView.ShowAutoFilterRow = true;
            this.gridViewMain.OptionsView.ShowChildrenInGroupPanel = true;
            this.gridViewMain.OptionsView.ShowFooter = true;
            this.gridViewMain.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.OnRowCellCustomDraw);
            this.gridViewMain.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.OnCustomRowCellEdit);
            this.gridViewMain.GridMenuItemClick += new DevExpress.XtraGrid.Views.Grid.GridMenuItemClickEventHandler(this.OnGridMenuItemClick);
            this.gridViewMain.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.OnPopupMenuShowing);
            this.gridViewMain.CustomColumnGroup += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.OnCustomColumnGroup);
            this.gridViewMain.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.OnShowingEditor);
            this.gridViewMain.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.OnGridFocusedRowChanged);
            this.gridViewMain.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.OnCustomColumnSort);
            this.gridViewMain.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.OnCustomColumnDisplayText);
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
            this.barManager.DockControls.Add(this.barGrid);
            this.barManager.Form = this;
            this.barManager.Images = this.toolbarImages;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnFormatConditions,
            this.btnGridProperties,
            this.btnPrintPreview,
            this.btnExport,
            this.btnMail,
            this.btnExportHtml,
            this.btnExportMht,
            this.btnExportPdf,
            this.btnExportText,
            this.btnExportXls,
            this.btnExportRtf,
            this.btnExportCsv,
            this.btnExportImage,
            this.btnMailMht,
            this.btnMailPdf,
            this.btnMailText,
            this.btnMailXls,
            this.btnMailRtf,
            this.btnMailCsv,
            this.btnMailImage,
            this.btnReportPreview,
            this.btnExportXlsx,
            this.btnMailXlsx,
            this.btnExportDatabase,
            this.btnEditInExcel,
            this.btnShowFindPanel,
            this.btnGridCopySelection,
            this.btnGridCopySelectedRows,
            this.btnGridCopySelectedCells,
            this.btnGridCopySelectionWithHeaders,
            this.btnGridCopySelectedRowsWithHeaders,
            this.btnGridCopySelectedCellsWithHeaders,
            this.btnGridCopyAll});
            this.barManager.MaxItemId = 39;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPopupContainerGridProperties});
            // 
            // mainBar
            // 
            this.mainBar.BarName = "Grid";
            this.mainBar.DockCol = 0;
            this.mainBar.DockRow = 0;
            this.mainBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.mainBar.FloatLocation = new System.Drawing.Point(333, 150);
            this.mainBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnShowFindPanel),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGridProperties),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFormatConditions, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintPreview, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExport, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMail),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnReportPreview, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEditInExcel)});
            this.mainBar.OptionsBar.AllowQuickCustomization = false;
            this.mainBar.OptionsBar.DisableClose = true;
            this.mainBar.OptionsBar.DisableCustomization = true;
            this.mainBar.OptionsBar.DrawDragBorder = false;
            this.mainBar.OptionsBar.UseWholeRow = true;
            this.mainBar.StandaloneBarDockControl = this.barGrid;
            this.mainBar.Text = "Grid";
            // 
            // btnShowFindPanel
            // 
            this.btnShowFindPanel.Caption = "Find";
            this.btnShowFindPanel.Description = "Show find panel";
            this.btnShowFindPanel.Glyph = GridHostResources.binoculars_16;
            this.btnShowFindPanel.Id = 31;
            this.btnShowFindPanel.LargeGlyph = GridHostResources.binoculars_32;
            this.btnShowFindPanel.Name = "btnShowFindPanel";
            toolTipTitleItem1.Text = "Find";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Show find panel";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.btnShowFindPanel.SuperTip = superToolTip1;
            this.btnShowFindPanel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnToggleFindPanelClick);
            // 
            // btnGridProperties
            // 
            this.btnGridProperties.ActAsDropDown = true;
            this.btnGridProperties.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnGridProperties.Caption = "Properties";
            this.btnGridProperties.DropDownControl = this.popupControlGridProperties;
            this.btnGridProperties.Enabled = false;
            this.btnGridProperties.Id = 4;
            this.btnGridProperties.ImageIndex = 6;
            this.btnGridProperties.Name = "btnGridProperties";
            toolTipTitleItem2.Text = "Properties";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "View or modify grid properties.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.btnGridProperties.SuperTip = superToolTip2;
            // 
            // popupControlGridProperties
            // 
            this.popupControlGridProperties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupControlGridProperties.CloseOnOuterMouseClick = false;
            this.popupControlGridProperties.Controls.Add(this.propertyGridProperties);
            this.popupControlGridProperties.Location = new System.Drawing.Point(208, 0);
            this.popupControlGridProperties.Manager = this.barManager;
            this.popupControlGridProperties.Name = "popupControlGridProperties";
            this.popupControlGridProperties.Size = new System.Drawing.Size(288, 320);
            this.popupControlGridProperties.TabIndex = 14;
            this.popupControlGridProperties.Visible = false;
            // 
            // propertyGridProperties
            // 
            this.propertyGridProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGridProperties.Location = new System.Drawing.Point(0, 0);
            this.propertyGridProperties.Name = "propertyGridProperties";
            this.propertyGridProperties.SelectedObject = null;
            this.propertyGridProperties.SelectedObjects = new object[0];
            this.propertyGridProperties.Size = new System.Drawing.Size(288, 320);
            this.propertyGridProperties.TabIndex = 0;
            this.propertyGridProperties.PropertyValueChanged += new System.EventHandler<DordaTro.Dialogs.PropertyGridEx.PropertyValueChangedEventArgs>(this.OnPropertyValueChanged);
            // 
            // btnFormatConditions
            // 
            this.btnFormatConditions.Caption = "Format conditions";
            this.btnFormatConditions.Enabled = false;
            this.btnFormatConditions.Id = 0;
            this.btnFormatConditions.ImageIndex = 0;
            this.btnFormatConditions.Name = "btnFormatConditions";
            toolTipTitleItem3.Text = "Format conditions";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "View or modify format conditions.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.btnFormatConditions.SuperTip = superToolTip3;
            this.btnFormatConditions.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnFormatConditionsClick);
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Caption = "Preview";
            this.btnPrintPreview.Enabled = false;
            this.btnPrintPreview.Id = 5;
            this.btnPrintPreview.ImageIndex = 3;
            this.btnPrintPreview.Name = "btnPrintPreview";
            toolTipTitleItem4.Text = "Print preview";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Print preview or print grid.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.btnPrintPreview.SuperTip = superToolTip4;
            this.btnPrintPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPrintClick);
            // 
            // btnExport
            // 
            this.btnExport.ActAsDropDown = true;
            this.btnExport.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnExport.Caption = "Export";
            this.btnExport.DropDownControl = this.popupExport;
            this.btnExport.Enabled = false;
            this.btnExport.Id = 6;
            this.btnExport.ImageIndex = 4;
            this.btnExport.Name = "btnExport";
            toolTipTitleItem5.Text = "Export";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "Export grid into Excel or another format.";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.btnExport.SuperTip = superToolTip5;
            // 
            // popupExport
            // 
            this.popupExport.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportXlsx),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportXls),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportPdf, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportText, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportCsv),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportRtf),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportHtml, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportMht),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportImage, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportDatabase, true)});
            this.popupExport.Manager = this.barManager;
            this.popupExport.Name = "popupExport";
            // 
            // btnExportXlsx
            // 
            this.btnExportXlsx.Caption = "Excel";
            this.btnExportXlsx.Id = 27;
            this.btnExportXlsx.ImageIndex = 4;
            this.btnExportXlsx.Name = "btnExportXlsx";
            toolTipTitleItem6.Text = "Export to Excel";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "Export grid into Excel 2007 or later file.";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.btnExportXlsx.SuperTip = superToolTip6;
            this.btnExportXlsx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnExportXlsxClick);
            // 
            // btnExportXls
            // 
            this.btnExportXls.Caption = "Excel (old)";
            this.btnExportXls.Id = 13;
            this.btnExportXls.ImageIndex = 4;
            this.btnExportXls.Name = "btnExportXls";
            toolTipTitleItem7.Text = "Export to Excel (old)";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "Export grid to Excel 2000 - 2003 file.";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.btnExportXls.SuperTip = superToolTip7;
            this.btnExportXls.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnExportXlsClick);
            // 
            // btnExportPdf
            // 
            this.btnExportPdf.Caption = "PDF";
            this.btnExportPdf.Id = 11;
            this.btnExportPdf.ImageIndex = 4;
            this.btnExportPdf.Name = "btnExportPdf";
            toolTipTitleItem8.Text = "Export to PDF";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "Export grid to PDF file.";
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem8);
            this.btnExportPdf.SuperTip = superToolTip8;
            this.btnExportPdf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnExportPdfClick);
            // 
            // btnExportText
            // 
            this.btnExportText.Caption = "Text";
            this.btnExportText.Id = 12;
            this.btnExportText.ImageIndex = 4;
            this.btnExportText.Name = "btnExportText";
            toolTipTitleItem9.Text = "Export to text";
            toolTipItem9.LeftIndent = 6;
            toolTipItem9.Text = "Export grid to text file.";
            superToolTip9.Items.Add(toolTipTitleItem9);
            superToolTip9.Items.Add(toolTipItem9);
            this.btnExportText.SuperTip = superToolTip9;
            this.btnExportText.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnExportTextClick);
            // 
            // btnExportCsv
            // 
            this.btnExportCsv.Caption = "CSV";
            this.btnExportCsv.Id = 15;
            this.btnExportCsv.ImageIndex = 4;
            this.btnExportCsv.Name = "btnExportCsv";
            toolTipTitleItem10.Text = "Export to CSV";
            toolTipItem10.LeftIndent = 6;
            toolTipItem10.Text = "Export grid to CSV file.";
            superToolTip10.Items.Add(toolTipTitleItem10);
            superToolTip10.Items.Add(toolTipItem10);
            this.btnExportCsv.SuperTip = superToolTip10;
            this.btnExportCsv.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnExportCsvClick);
            // 
            // btnExportRtf
            // 
            this.btnExportRtf.Caption = "RTF (Word)";
            this.btnExportRtf.Id = 14;
            this.btnExportRtf.ImageIndex = 4;
            this.btnExportRtf.Name = "btnExportRtf";
            toolTipTitleItem11.Text = "Export to RTF";
            toolTipItem11.LeftIndent = 6;
            toolTipItem11.Text = "Export grid to RTF (Word) file.";
            superToolTip11.Items.Add(toolTipTitleItem11);
            superToolTip11.Items.Add(toolTipItem11);
            this.btnExportRtf.SuperTip = superToolTip11;
            this.btnExportRtf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnExportRtfClick);
            // 
            // btnExportHtml
            // 
            this.btnExportHtml.Caption = "HTML";
            this.btnExportHtml.Id = 9;
            this.btnExportHtml.ImageIndex = 4;
            this.btnExportHtml.Name = "btnExportHtml";
            toolTipTitleItem12.Text = "Export to HTML";
            toolTipItem12.LeftIndent = 6;
            toolTipItem12.Text = "Export grid into HTML file.";
            superToolTip12.Items.Add(toolTipTitleItem12);
            superToolTip12.Items.Add(toolTipItem12);
            this.btnExportHtml.SuperTip = superToolTip12;
            this.btnExportHtml.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnExportHtmlClick);
            // 
            // btnExportMht
            // 
            this.btnExportMht.Caption = "MHT";
            this.btnExportMht.Id = 10;
            this.btnExportMht.ImageIndex = 4;
            this.btnExportMht.Name = "btnExportMht";
            toolTipTitleItem13.Text = "Export to MHT";
            toolTipItem13.LeftIndent = 6;
            toolTipItem13.Text = "Export grid to MHT file.";
            superToolTip13.Items.Add(toolTipTitleItem13);
            superToolTip13.Items.Add(toolTipItem13);
            this.btnExportMht.SuperTip = superToolTip13;
            this.btnExportMht.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnExportMhtClick);
            // 
            // btnExportImage
            // 
            this.btnExportImage.Caption = "Image";
            this.btnExportImage.Id = 16;
            this.btnExportImage.ImageIndex = 4;
            this.btnExportImage.Name = "btnExportImage";
            toolTipTitleItem14.Text = "Export to image";
            toolTipItem14.LeftIndent = 6;
            toolTipItem14.Text = "Export grid to image file.";
            superToolTip14.Items.Add(toolTipTitleItem14);
            superToolTip14.Items.Add(toolTipItem14);
            this.btnExportImage.SuperTip = superToolTip14;
            this.btnExportImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnExportImageClick);
            // 
            // btnExportDatabase
            // 
            this.btnExportDatabase.Caption = "Export to Database";
            this.btnExportDatabase.Id = 29;
            this.btnExportDatabase.ImageIndex = 4;
            this.btnExportDatabase.Name = "btnExportDatabase";
            toolTipTitleItem15.Text = "Export to Database";
            toolTipItem15.LeftIndent = 6;
            toolTipItem15.Text = "Save current dataset into external database.";
            superToolTip15.Items.Add(toolTipTitleItem15);
            superToolTip15.Items.Add(toolTipItem15);
            this.btnExportDatabase.SuperTip = superToolTip15;
            this.btnExportDatabase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnExportDataSetClick);
            // 
            // btnMail
            // 
            this.btnMail.ActAsDropDown = true;
            this.btnMail.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnMail.Caption = "Mail";
            this.btnMail.DropDownControl = this.popupMail;
            this.btnMail.Enabled = false;
            this.btnMail.Id = 8;
            this.btnMail.ImageIndex = 5;
            this.btnMail.Name = "btnMail";
            toolTipTitleItem16.Text = "Mail";
            toolTipItem16.LeftIndent = 6;
            toolTipItem16.Text = "Export grid to Excel or another format and email it.";
            superToolTip16.Items.Add(toolTipTitleItem16);
            superToolTip16.Items.Add(toolTipItem16);
            this.btnMail.SuperTip = superToolTip16;
            this.btnMail.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // popupMail
            // 
            this.popupMail.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMailXlsx),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMailXls),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMailPdf, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMailText, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMailCsv),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMailRtf),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMailMht, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMailImage, true)});
            this.popupMail.Manager = this.barManager;
            this.popupMail.Name = "popupMail";
            // 
            // btnMailXlsx
            // 
            this.btnMailXlsx.Caption = "Excel";
            this.btnMailXlsx.Id = 28;
            this.btnMailXlsx.ImageIndex = 5;
            this.btnMailXlsx.Name = "btnMailXlsx";
            toolTipTitleItem17.Text = "Mail Excel";
            toolTipItem17.LeftIndent = 6;
            toolTipItem17.Text = "Mail grid in Excel 2007 or later format.";
            superToolTip17.Items.Add(toolTipTitleItem17);
            superToolTip17.Items.Add(toolTipItem17);
            this.btnMailXlsx.SuperTip = superToolTip17;
            this.btnMailXlsx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnMailXlsxClick);
            // 
            // btnMailXls
            // 
            this.btnMailXls.Caption = "Excel (old)";
            this.btnMailXls.Id = 21;
            this.btnMailXls.ImageIndex = 5;
            this.btnMailXls.Name = "btnMailXls";
            toolTipTitleItem18.Text = "Mail Excel (old)";
            toolTipItem18.LeftIndent = 6;
            toolTipItem18.Text = "Mail grid in Excel 2000 - 2003 format.";
            superToolTip18.Items.Add(toolTipTitleItem18);
            superToolTip18.Items.Add(toolTipItem18);
            this.btnMailXls.SuperTip = superToolTip18;
            this.btnMailXls.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnMailXlsClick);
            // 
            // btnMailPdf
            // 
            this.btnMailPdf.Caption = "PDF";
            this.btnMailPdf.Id = 19;
            this.btnMailPdf.ImageIndex = 5;
            this.btnMailPdf.Name = "btnMailPdf";
            toolTipTitleItem19.Text = "Mail PDF";
            toolTipItem19.LeftIndent = 6;
            toolTipItem19.Text = "Mail grid in PDF format.";
            superToolTip19.Items.Add(toolTipTitleItem19);
            superToolTip19.Items.Add(toolTipItem19);
            this.btnMailPdf.SuperTip = superToolTip19;
            this.btnMailPdf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnMailPdfClick);
            // 
            // btnMailText
            // 
            this.btnMailText.Caption = "Text";
            this.btnMailText.Id = 20;
            this.btnMailText.ImageIndex = 5;
            this.btnMailText.Name = "btnMailText";
            toolTipTitleItem20.Text = "Mail text";
            toolTipItem20.LeftIndent = 6;
            toolTipItem20.Text = "Mail grid in text format.";
            superToolTip20.Items.Add(toolTipTitleItem20);
            superToolTip20.Items.Add(toolTipItem20);
            this.btnMailText.SuperTip = superToolTip20;
            this.btnMailText.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnMailTextClick);
            // 
            // btnMailCsv
            // 
            this.btnMailCsv.Caption = "CSV";
            this.btnMailCsv.Id = 23;
            this.btnMailCsv.ImageIndex = 5;
            this.btnMailCsv.Name = "btnMailCsv";
            toolTipTitleItem21.Text = "Mail CSV";
            toolTipItem21.LeftIndent = 6;
            toolTipItem21.Text = "Mail grid in CSV format.";
            superToolTip21.Items.Add(toolTipTitleItem21);
            superToolTip21.Items.Add(toolTipItem21);
            this.btnMailCsv.SuperTip = superToolTip21;
            this.btnMailCsv.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnMailCsvClick);
            // 
            // btnMailRtf
            // 
            this.btnMailRtf.Caption = "RTF (Word)";
            this.btnMailRtf.Id = 22;
            this.btnMailRtf.ImageIndex = 5;
            this.btnMailRtf.Name = "btnMailRtf";
            toolTipTitleItem22.Text = "Mail RTF";
            toolTipItem22.LeftIndent = 6;
            toolTipItem22.Text = "Mail grid in RTF format.";
            superToolTip22.Items.Add(toolTipTitleItem22);
            superToolTip22.Items.Add(toolTipItem22);
            this.btnMailRtf.SuperTip = superToolTip22;
            this.btnMailRtf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnMailRtfClick);
            // 
            // btnMailMht
            // 
            this.btnMailMht.Caption = "MHT";
            this.btnMailMht.Id = 18;
            this.btnMailMht.ImageIndex = 5;
            this.btnMailMht.Name = "btnMailMht";
            toolTipTitleItem23.Text = "Mail as MTH";
            toolTipItem23.LeftIndent = 6;
            toolTipItem23.Text = "Mail grid in MHT format.";
            superToolTip23.Items.Add(toolTipTitleItem23);
            superToolTip23.Items.Add(toolTipItem23);
            this.btnMailMht.SuperTip = superToolTip23;
            this.btnMailMht.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnMailMhtClick);
            // 
            // btnMailImage
            // 
            this.btnMailImage.Caption = "Image";
            this.btnMailImage.Id = 24;
            this.btnMailImage.ImageIndex = 5;
            this.btnMailImage.Name = "btnMailImage";
            toolTipTitleItem24.Text = "Mail image";
            toolTipItem24.LeftIndent = 6;
            toolTipItem24.Text = "Mail grid in image format.";
            superToolTip24.Items.Add(toolTipTitleItem24);
            superToolTip24.Items.Add(toolTipItem24);
            this.btnMailImage.SuperTip = superToolTip24;
            this.btnMailImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnMailImageClick);
            // 
            // btnReportPreview
            // 
            this.btnReportPreview.Caption = "Report";
            this.btnReportPreview.Id = 26;
            this.btnReportPreview.ImageIndex = 8;
            this.btnReportPreview.Name = "btnReportPreview";
            toolTipTitleItem25.Text = "Report";
            toolTipItem25.LeftIndent = 6;
            toolTipItem25.Text = "Generate report from grid.";
            superToolTip25.Items.Add(toolTipTitleItem25);
            superToolTip25.Items.Add(toolTipItem25);
            this.btnReportPreview.SuperTip = superToolTip25;
            this.btnReportPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnShowReportClick);
            // 
            // btnEditInExcel
            // 
            this.btnEditInExcel.Caption = "Edit in Excel";
            this.btnEditInExcel.Description = "Process currentl table in Excel";
            this.btnEditInExcel.Glyph = GridHostResources.xls_write_16;
            this.btnEditInExcel.Id = 30;
            this.btnEditInExcel.LargeGlyph = GridHostResources.xls_write_32;
            this.btnEditInExcel.Name = "btnEditInExcel";
            toolTipTitleItem26.Text = "Edit in Excel";
            toolTipItem26.LeftIndent = 6;
            toolTipItem26.Text = "Process current table in Excel.";
            superToolTip26.Items.Add(toolTipTitleItem26);
            superToolTip26.Items.Add(toolTipItem26);
            this.btnEditInExcel.SuperTip = superToolTip26;
            this.btnEditInExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportToExcel);
            // 
            // barGrid
            // 
            this.barGrid.AutoSize = true;
            this.barGrid.CausesValidation = false;
            this.barGrid.Dock = System.Windows.Forms.DockStyle.Left;
            this.barGrid.IsVertical = true;
            this.barGrid.Location = new System.Drawing.Point(141, 0);
            this.barGrid.Name = "barGrid";
            this.barGrid.Size = new System.Drawing.Size(31, 307);
            this.barGrid.Text = "barGrid";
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
            // btnGridCopySelection
            // 
            this.btnGridCopySelection.Caption = "Copy selection";
            this.btnGridCopySelection.Id = 32;
            this.btnGridCopySelection.ImageIndex = 9;
            this.btnGridCopySelection.Name = "btnGridCopySelection";
            this.btnGridCopySelection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CopyCellsWithoutHeaders);
            // 
            // btnGridCopySelectedRows
            // 
            this.btnGridCopySelectedRows.Caption = "Copy selected row(s)";
            this.btnGridCopySelectedRows.Id = 33;
            this.btnGridCopySelectedRows.ImageIndex = 10;
            this.btnGridCopySelectedRows.Name = "btnGridCopySelectedRows";
            this.btnGridCopySelectedRows.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CopyRowsToClipboard);
            // 
            // btnGridCopySelectedCells
            // 
            this.btnGridCopySelectedCells.Caption = "Copy selected cell(s)";
            this.btnGridCopySelectedCells.Id = 34;
            this.btnGridCopySelectedCells.ImageIndex = 11;
            this.btnGridCopySelectedCells.Name = "btnGridCopySelectedCells";
            this.btnGridCopySelectedCells.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CopyCellsToClipboard);
            // 
            // btnGridCopySelectionWithHeaders
            // 
            this.btnGridCopySelectionWithHeaders.Caption = "Copy &selection with headers";
            this.btnGridCopySelectionWithHeaders.Id = 35;
            this.btnGridCopySelectionWithHeaders.ImageIndex = 9;
            this.btnGridCopySelectionWithHeaders.Name = "btnGridCopySelectionWithHeaders";
            this.btnGridCopySelectionWithHeaders.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCopyWithHeadersClick);
            // 
            // btnGridCopySelectedRowsWithHeaders
            // 
            this.btnGridCopySelectedRowsWithHeaders.Caption = "Copy selected row(s) with headers";
            this.btnGridCopySelectedRowsWithHeaders.Id = 36;
            this.btnGridCopySelectedRowsWithHeaders.ImageIndex = 10;
            this.btnGridCopySelectedRowsWithHeaders.Name = "btnGridCopySelectedRowsWithHeaders";
            this.btnGridCopySelectedRowsWithHeaders.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCopySelectedRowsClick);
            // 
            // btnGridCopySelectedCellsWithHeaders
            // 
            this.btnGridCopySelectedCellsWithHeaders.Caption = "Copy selected &cell(s) with headers";
            this.btnGridCopySelectedCellsWithHeaders.Id = 37;
            this.btnGridCopySelectedCellsWithHeaders.ImageIndex = 11;
            this.btnGridCopySelectedCellsWithHeaders.Name = "btnGridCopySelectedCellsWithHeaders";
            this.btnGridCopySelectedCellsWithHeaders.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCopyCellsClick);
            // 
            // btnGridCopyAll
            // 
            this.btnGridCopyAll.Caption = "Copy &all";
            this.btnGridCopyAll.Id = 38;
            this.btnGridCopyAll.ImageIndex = 12;
            this.btnGridCopyAll.Name = "btnGridCopyAll";
            this.btnGridCopyAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCopyAsTextClick);
            // 
            // repositoryItemPopupContainerGridProperties
            // 
            this.repositoryItemPopupContainerGridProperties.AutoHeight = false;
            this.repositoryItemPopupContainerGridProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemPopupContainerGridProperties.Name = "repositoryItemPopupContainerGridProperties";
            // 
            // repositoryItemBlobEditor
            // 
            this.repositoryItemBlobEditor.AutoHeight = false;
            this.repositoryItemBlobEditor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemBlobEditor.Name = "repositoryItemBlobEditor";
            this.repositoryItemBlobEditor.ReadOnly = true;
            this.repositoryItemBlobEditor.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnBlobButtonPressed);
            this.repositoryItemBlobEditor.FormatEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.OnBlobConvertEditValue);
            this.repositoryItemBlobEditor.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.OnBlobCustomDisplayText);
            // 
            // repositoryItemStringEditor
            // 
            this.repositoryItemStringEditor.AutoHeight = false;
            this.repositoryItemStringEditor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemStringEditor.Name = "repositoryItemStringEditor";
            this.repositoryItemStringEditor.ReadOnly = true;
            this.repositoryItemStringEditor.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnMemoButtonPressed);
            this.repositoryItemStringEditor.FormatEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.OnStringConvertEditValue);
            this.repositoryItemStringEditor.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.OnStringDisplayText);
            // 
            // repositoryItemDateEditor
            // 
            this.repositoryItemDateEditor.AutoHeight = false;
            this.repositoryItemDateEditor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEditor.DisplayFormat.FormatString = "g";
            this.repositoryItemDateEditor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEditor.EditFormat.FormatString = "g";
            this.repositoryItemDateEditor.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEditor.Name = "repositoryItemDateEditor";
            this.repositoryItemDateEditor.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // treeTablesColumnTables
            // 
            this.treeTablesColumnTables.Caption = "Tables";
            this.treeTablesColumnTables.FieldName = "TableName";
            this.treeTablesColumnTables.MinWidth = 28;
            this.treeTablesColumnTables.Name = "treeTablesColumnTables";
            this.treeTablesColumnTables.OptionsColumn.AllowEdit = false;
            this.treeTablesColumnTables.OptionsColumn.AllowMove = false;
            this.treeTablesColumnTables.Visible = true;
            this.treeTablesColumnTables.VisibleIndex = 0;
            // 
            // navImages
            // 
            this.navImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ImagesNavigator.ImageStream")));
            // 
            // NavBarLeft
            // 
            this.NavBarLeft.ActiveGroup = this.groupTables;
            this.NavBarLeft.ContentButtonHint = null;
            this.NavBarLeft.Controls.Add(this.groupTablesContainer);
            this.NavBarLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.NavBarLeft.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.groupTables});
            this.NavBarLeft.Location = new System.Drawing.Point(0, 0);
            this.NavBarLeft.Name = "NavBarLeft";
            this.NavBarLeft.OptionsNavPane.ExpandedWidth = 136;
            this.NavBarLeft.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.NavBarLeft.Size = new System.Drawing.Size(136, 307);
            this.NavBarLeft.TabIndex = 10;
            this.NavBarLeft.View = new DevExpress.XtraNavBar.ViewInfo.SkinNavigationPaneViewInfoRegistrator();
            this.NavBarLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnNavBarLeftMouseDown);
            // 
            // groupTables
            // 
            this.groupTables.Caption = "Tables";
            this.groupTables.ControlContainer = this.groupTablesContainer;
            this.groupTables.Expanded = true;
            this.groupTables.GroupClientHeight = 80;
            this.groupTables.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupTables.Name = "groupTables";
            // 
            // groupTablesContainer
            // 
            this.groupTablesContainer.Controls.Add(this.treeTables);
            this.groupTablesContainer.Name = "groupTablesContainer";
            this.groupTablesContainer.Size = new System.Drawing.Size(136, 204);
            this.groupTablesContainer.TabIndex = 0;
            // 
            // treeTables
            // 
            this.treeTables.AllowDrop = true;
            this.treeTables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeTables.DataSource = null;
            this.treeTables.GroupImageIndex = -1;
            this.treeTables.Location = new System.Drawing.Point(0, 0);
            this.treeTables.Name = "treeTables";
            this.treeTables.NodeImageIndex = -1;
            this.treeTables.OptionsBehavior.AutoChangeParent = false;
            this.treeTables.OptionsBehavior.Editable = false;
            this.treeTables.OptionsBehavior.EnableFiltering = true;
            this.treeTables.OptionsBehavior.ImmediateEditor = false;
            this.treeTables.OptionsMenu.EnableColumnMenu = false;
            this.treeTables.OptionsMenu.EnableFooterMenu = false;
            this.treeTables.OptionsSelection.MultiSelect = true;
            this.treeTables.OptionsView.AutoCalcPreviewLineCount = true;
            this.treeTables.OptionsView.ShowColumns = false;
            this.treeTables.OptionsView.ShowHorzLines = false;
            this.treeTables.OptionsView.ShowIndicator = false;
            this.treeTables.OptionsView.ShowRoot = false;
            this.treeTables.OptionsView.ShowVertLines = false;
            this.treeTables.Size = new System.Drawing.Size(136, 204);
            this.treeTables.TabIndex = 10;
            this.treeTables.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.OnPathTreeFocusedNodeChanged);
            this.treeTables.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.OnCustomDrawNodeCell);
            this.treeTables.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnTreeTablesMouseDown);
            // 
            // NavBarRight
            // 
            this.NavBarRight.ActiveGroup = this.groupRow;
            this.NavBarRight.ContentButtonHint = null;
            this.NavBarRight.Controls.Add(this.groupRowContainer);
            this.NavBarRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.NavBarRight.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.groupRow});
            this.NavBarRight.Location = new System.Drawing.Point(698, 0);
            this.NavBarRight.Name = "NavBarRight";
            this.NavBarRight.OptionsNavPane.ExpandedWidth = 144;
            this.NavBarRight.OptionsNavPane.NavPaneState = DevExpress.XtraNavBar.NavPaneState.Collapsed;
            this.NavBarRight.OptionsNavPane.ShowOverflowPanel = false;
            this.NavBarRight.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.NavBarRight.Size = new System.Drawing.Size(30, 307);
            this.NavBarRight.TabIndex = 11;
            this.NavBarRight.Text = "navBarControl1";
            this.NavBarRight.View = new DevExpress.XtraNavBar.ViewInfo.SkinNavigationPaneViewInfoRegistrator();
            this.NavBarRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnNavBarRightMouseDown);
            // 
            // groupRow
            // 
            this.groupRow.Caption = "Row";
            this.groupRow.ControlContainer = this.groupRowContainer;
            this.groupRow.Expanded = true;
            this.groupRow.GroupClientHeight = 80;
            this.groupRow.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupRow.Name = "groupRow";
            // 
            // groupRowContainer
            // 
            this.groupRowContainer.Controls.Add(this.PropertyGridRow);
            this.groupRowContainer.Name = "groupRowContainer";
            this.groupRowContainer.Size = new System.Drawing.Size(142, 137);
            this.groupRowContainer.TabIndex = 0;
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
            this.PropertyGridRow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnPropertyGridRowMouseDown);
            // 
            // popupGrid
            // 
            this.popupGrid.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGridCopySelection),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGridCopySelectedRows),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGridCopySelectedCells),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGridCopySelectionWithHeaders, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGridCopySelectedRowsWithHeaders),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGridCopySelectedCellsWithHeaders),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGridCopyAll, true)});
            this.popupGrid.Manager = this.barManager;
            this.popupGrid.Name = "popupGrid";
            // 
            // Grid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.popupControlGridProperties);
            this.Controls.Add(this.DataGrid);
            this.Controls.Add(this.barGrid);
            this.Controls.Add(this.SplitterPropertyGrid);
            this.Controls.Add(this.NavBarRight);
            this.Controls.Add(this.SplitterTables);
            this.Controls.Add(this.NavBarLeft);
            this.Controls.Add(this.dockLeft);
            this.Controls.Add(this.dockRight);
            this.Controls.Add(this.dockBottom);
            this.Controls.Add(this.dockTop);
            this.Name = "Grid";
            this.Size = new System.Drawing.Size(728, 307);
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlGridProperties)).EndInit();
            this.popupControlGridProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockingController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerGridProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemBlobEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemStringEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditor.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NavBarLeft)).EndInit();
            this.NavBarLeft.ResumeLayout(false);
            this.groupTablesContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeTables)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NavBarRight)).EndInit();
            this.NavBarRight.ResumeLayout(false);
            this.groupRowContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
