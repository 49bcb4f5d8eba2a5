#region ASSEMBLIES

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DordaTro.Dialogs;
using DordaTro.Plugins.Base.Forms;
using Color=System.Drawing.Color;

#endregion

namespace DordaTro.Plugins.SqlEditor.Forms
{
    /// <summary>
    /// Actual plugin host form.
    /// </summary>
    public partial class EditorHost : BaseFrame
    {
        /// <summary>
        /// Designer-generated layout; the control order in Controls.SetChildIndex decides docking,
        /// so Editor must stay last to fill the space the panels leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            SuperToolTip superToolTip1 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem1 = new ToolTipTitleItem();
            ToolTipItem toolTipItem1 = new ToolTipItem();
            SuperToolTip superToolTip2 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem2 = new ToolTipTitleItem();
            ToolTipItem toolTipItem2 = new ToolTipItem();
            SuperToolTip superToolTip3 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem3 = new ToolTipTitleItem();
            ToolTipItem toolTipItem3 = new ToolTipItem();
            SuperToolTip superToolTip4 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem4 = new ToolTipTitleItem();
            ToolTipItem toolTipItem4 = new ToolTipItem();
            SuperToolTip superToolTip5 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem5 = new ToolTipTitleItem();
            ToolTipItem toolTipItem5 = new ToolTipItem();
            SuperToolTip superToolTip6 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem6 = new ToolTipTitleItem();
            ToolTipItem toolTipItem6 = new ToolTipItem();
            SuperToolTip superToolTip7 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem7 = new ToolTipTitleItem();
            ToolTipItem toolTipItem7 = new ToolTipItem();
            SuperToolTip superToolTip8 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem8 = new ToolTipTitleItem();
            ToolTipItem toolTipItem8 = new ToolTipItem();
            SuperToolTip superToolTip9 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem9 = new ToolTipTitleItem();
            ToolTipItem toolTipItem9 = new ToolTipItem();
            SuperToolTip superToolTip10 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem10 = new ToolTipTitleItem();
            ToolTipItem toolTipItem10 = new ToolTipItem();
            SuperToolTip superToolTip11 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem11 = new ToolTipTitleItem();
            ToolTipItem toolTipItem11 = new ToolTipItem();
            SuperToolTip superToolTip12 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem12 = new ToolTipTitleItem();
            ToolTipItem toolTipItem12 = new ToolTipItem();
            SuperToolTip superToolTip13 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem13 = new ToolTipTitleItem();
            ToolTipItem toolTipItem13 = new ToolTipItem();
            SuperToolTip superToolTip14 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem14 = new ToolTipTitleItem();
            ToolTipItem toolTipItem14 = new ToolTipItem();
            SuperToolTip superToolTip15 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem15 = new ToolTipTitleItem();
            ToolTipItem toolTipItem15 = new ToolTipItem();
            SuperToolTip superToolTip16 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem16 = new ToolTipTitleItem();
            ToolTipItem toolTipItem16 = new ToolTipItem();
            SuperToolTip superToolTip17 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem17 = new ToolTipTitleItem();
            ToolTipItem toolTipItem17 = new ToolTipItem();
            SuperToolTip superToolTip18 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem18 = new ToolTipTitleItem();
            ToolTipItem toolTipItem18 = new ToolTipItem();
            SuperToolTip superToolTip19 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem19 = new ToolTipTitleItem();
            ToolTipItem toolTipItem19 = new ToolTipItem();
            SuperToolTip superToolTip20 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem20 = new ToolTipTitleItem();
            ToolTipItem toolTipItem20 = new ToolTipItem();
            SuperToolTip superToolTip21 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem21 = new ToolTipTitleItem();
            ToolTipItem toolTipItem21 = new ToolTipItem();
            SuperToolTip superToolTip22 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem22 = new ToolTipTitleItem();
            ToolTipItem toolTipItem22 = new ToolTipItem();
            SuperToolTip superToolTip23 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem23 = new ToolTipTitleItem();
            ToolTipItem toolTipItem23 = new ToolTipItem();
            SuperToolTip superToolTip24 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem24 = new ToolTipTitleItem();
            ToolTipItem toolTipItem24 = new ToolTipItem();
            SuperToolTip superToolTip25 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem25 = new ToolTipTitleItem();
            ToolTipItem toolTipItem25 = new ToolTipItem();
            SuperToolTip superToolTip26 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem26 = new ToolTipTitleItem();
            ToolTipItem toolTipItem26 = new ToolTipItem();
            SuperToolTip superToolTip27 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem27 = new ToolTipTitleItem();
            ToolTipItem toolTipItem27 = new ToolTipItem();
            SuperToolTip superToolTip28 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem28 = new ToolTipTitleItem();
            ToolTipItem toolTipItem28 = new ToolTipItem();
            SuperToolTip superToolTip29 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem29 = new ToolTipTitleItem();
            ToolTipItem toolTipItem29 = new ToolTipItem();
            SuperToolTip superToolTip30 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem30 = new ToolTipTitleItem();
            ToolTipItem toolTipItem30 = new ToolTipItem();
            SuperToolTip superToolTip31 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem31 = new ToolTipTitleItem();
            ToolTipItem toolTipItem31 = new ToolTipItem();
            SuperToolTip superToolTip32 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem32 = new ToolTipTitleItem();
            ToolTipItem toolTipItem32 = new ToolTipItem();
            SuperToolTip superToolTip33 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem33 = new ToolTipTitleItem();
            ToolTipItem toolTipItem33 = new ToolTipItem();
            SuperToolTip superToolTip34 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem34 = new ToolTipTitleItem();
            ToolTipItem toolTipItem34 = new ToolTipItem();
            SuperToolTip superToolTip35 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem35 = new ToolTipTitleItem();
            ToolTipItem toolTipItem35 = new ToolTipItem();
            SuperToolTip superToolTip36 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem36 = new ToolTipTitleItem();
            ToolTipItem toolTipItem36 = new ToolTipItem();
            SuperToolTip superToolTip37 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem37 = new ToolTipTitleItem();
            ToolTipItem toolTipItem37 = new ToolTipItem();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EditorHost));
            SuperToolTip superToolTip38 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem38 = new ToolTipTitleItem();
            ToolTipItem toolTipItem38 = new ToolTipItem();
            SuperToolTip superToolTip39 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem39 = new ToolTipTitleItem();
            ToolTipItem toolTipItem39 = new ToolTipItem();
            this.dockManager = new DockManager(this.components);
            this.hideContainerRight = new AutoHideContainer();
            this.dockScriptStick = new DockPanel();
            this.dockPanel1_Container = new ControlContainer();
            this.scriptStick = new ScriptControl();
            this.panelContainer = new DockPanel();
            this.dockGrid = new DockPanel();
            this.dockGrid_Container = new ControlContainer();
            this.GridData = new DordaTro.Plugins.Grid.Forms.Grid();
            this.dockParseErrors = new DockPanel();
            this.dockParseErrors_Container = new ControlContainer();
            this.ctrlParseErrors = new ParseErrorsDock();
            this.dockCommandOutput = new DockPanel();
            this.dockCommandOutput_Container = new ControlContainer();
            this.ctrlCommandOutput = new CommandOutputDock();
            this.editor = new EditorControl();
            this.document = new Alsing.SourceCode.SyntaxDocument(this.components);
            this.executeWorker = new BackgroundWorker();
            this.ribbonPageCategoryScript = new RibbonPageCategory();
            this.ribbonPageEdit = new RibbonPage();
            this.ribbonPageGroupFile = new RibbonPageGroup();
            this.btnFileSave = new BarButtonItem();
            this.btnFileImport = new BarButtonItem();
            this.btnFileExport = new BarButtonItem();
            this.ribbonPageGroupUndoRedo = new RibbonPageGroup();
            this.btnUndo = new BarButtonItem();
            this.btnRedo = new BarButtonItem();
            this.ribbonPageGroupEdit = new RibbonPageGroup();
            this.btnEditPaste = new BarButtonItem();
            this.btnEditCut = new BarButtonItem();
            this.btnEditCopy = new BarButtonItem();
            this.btnEditCopyRtf = new BarButtonItem();
            this.ribbonPageGroupFind = new RibbonPageGroup();
            this.btnFind = new BarButtonItem();
            this.btnReplace = new BarButtonItem();
            this.btnGotoLine = new BarButtonItem();
            this.ribbonPageGroupPrint = new RibbonPageGroup();
            this.btnPrintPreview = new BarButtonItem();
            this.btnPrintQuickPrint = new BarButtonItem();
            this.btnPrintSelection = new BarButtonItem();
            this.btnPrintSelectionQuick = new BarButtonItem();
            this.ribbonPageGroupBookmarks = new RibbonPageGroup();
            this.btnBookmarksToggle = new BarButtonItem();
            this.btnBookmarksPrevious = new BarButtonItem();
            this.btnBookmarksNext = new BarButtonItem();
            this.btnBookmarksClear = new BarButtonItem();
            this.ribbonPageRun = new RibbonPage();
            this.ribbonPageGroupConnection = new RibbonPageGroup();
            this.btnConnectionChangeConnection = new BarButtonItem();
            this.btnConnectionShowSchemas = new BarButtonItem();
            this.ribbonPageGroupQuery = new RibbonPageGroup();
            this.btnQueryScriptInfo = new BarButtonItem();
            this.btnQueryExecute = new BarButtonItem();
            this.barGroupQueryExecute = new BarButtonGroup();
            this.btnQueryExecuteSelection = new BarButtonItem();
            this.btnQueryExecuteCommandUnderCursor = new BarButtonItem();
            this.btnQueryExecuteScript = new BarButtonItem();
            this.btnQueryStopScript = new BarButtonItem();
            this.btnGroupQueryNavigate = new BarButtonGroup();
            this.btnQueryNavigateFirst = new BarButtonItem();
            this.btnQueryNavigatePrevious = new BarButtonItem();
            this.btnQueryNavigateCurrent = new BarButtonItem();
            this.btnQueryNavigateNext = new BarButtonItem();
            this.btnQueryNavigateLast = new BarButtonItem();
            this.ribbonPageGroupDataSet = new RibbonPageGroup();
            this.btnDataSetEdit = new BarButtonItem();
            this.ribbonPageGroupPrintGrid = new RibbonPageGroup();
            this.btnPrintGrid = new BarButtonItem();
            this.btnPrintGridQuick = new BarButtonItem();
            this.btnPrintReport = new BarButtonItem();
            this.ribbonGroupFile = new RibbonPageGroup();
            this.ribbonPageGroup2 = new RibbonPageGroup();
            this.alertControl = new AlertControl(this.components);
            this.popupEditor = new PopupMenu(this.components);
            this.btnEditFoldAll = new BarButtonItem();
            this.btnEditUnfoldAll = new BarButtonItem();
            this.btnStatusProvider = new BarStaticItem();
            this.btnStatusConnectionString = new BarStaticItem();
            this.btnStatusExecutionTime = new BarStaticItem();
            this.saveWorker = new BackgroundWorker();
            this.loadWorker = new BackgroundWorker();
            this.btnStatusCursorPosition = new BarStaticItem();
            ((ISupportInitialize)(this.ribbon)).BeginInit();
            ((ISupportInitialize)(this.dockManager)).BeginInit();
            this.hideContainerRight.SuspendLayout();
            this.dockScriptStick.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            this.panelContainer.SuspendLayout();
            this.dockGrid.SuspendLayout();
            this.dockGrid_Container.SuspendLayout();
            this.dockParseErrors.SuspendLayout();
            this.dockParseErrors_Container.SuspendLayout();
            this.dockCommandOutput.SuspendLayout();
            this.dockCommandOutput_Container.SuspendLayout();
            ((ISupportInitialize)(this.popupEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.ExpandCollapseItem.Name = "";
            this.ribbon.Items.AddRange(new BarItem[] {
                this.btnUndo,
                this.btnRedo,
                this.btnFind,
                this.btnReplace,
                this.btnGotoLine,
                this.btnPrintPreview,
                this.btnPrintQuickPrint,
                this.btnPrintSelection,
                this.btnPrintSelectionQuick,
                this.btnPrintGrid,
                this.btnPrintGridQuick,
                this.btnBookmarksToggle,
                this.btnBookmarksPrevious,
                this.btnBookmarksNext,
                this.btnBookmarksClear,
                this.btnQueryExecute,
                this.barGroupQueryExecute,
                this.btnQueryExecuteSelection,
                this.btnQueryExecuteCommandUnderCursor,
                this.btnQueryExecuteScript,
                this.btnQueryStopScript,
                this.btnGroupQueryNavigate,
                this.btnQueryNavigateFirst,
                this.btnQueryNavigatePrevious,
                this.btnQueryNavigateNext,
                this.btnQueryNavigateLast,
                this.btnDataSetEdit,
                this.btnEditPaste,
                this.btnEditCut,
                this.btnEditCopy,
                this.btnEditCopyRtf,
                this.btnFileImport,
                this.btnFileExport,
                this.btnQueryNavigateCurrent,
                this.btnQueryScriptInfo,
                this.btnPrintReport,
                this.btnFileSave,
                this.btnStatusProvider,
                this.btnStatusConnectionString,
                this.btnStatusExecutionTime,
                this.btnEditFoldAll,
                this.btnEditUnfoldAll,
                this.btnStatusCursorPosition,
                this.btnConnectionChangeConnection,
                this.btnConnectionShowSchemas});
            this.ribbon.MaxItemId = 56;
            this.ribbon.PageCategories.AddRange(new RibbonPageCategory[] {
                this.ribbonPageCategoryScript});
            this.ribbon.SelectedPage = this.ribbonPageEdit;
            this.ribbon.Size = new Size(845, 150);
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.btnStatusCursorPosition, true);
            this.ribbonStatusBar.ItemLinks.Add(this.btnStatusProvider, true);
            this.ribbonStatusBar.ItemLinks.Add(this.btnStatusConnectionString, true);
            this.ribbonStatusBar.ItemLinks.Add(this.btnStatusExecutionTime, true);
            this.ribbonStatusBar.Location = new Point(0, 637);
            this.ribbonStatusBar.Size = new Size(845, 23);
            // 
            // dockManager
            // 
            this.dockManager.AutoHideContainers.AddRange(new AutoHideContainer[] {
                this.hideContainerRight});
            this.dockManager.Form = this;
            this.dockManager.RootPanels.AddRange(new DockPanel[] {
                this.panelContainer});
            this.dockManager.TopZIndexControls.AddRange(new string[] {
                "DevExpress.XtraBars.BarDockControl",
                "System.Windows.Forms.StatusBar",
                "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
                "DevExpress.XtraBars.Ribbon.RibbonControl"});
            this.dockManager.ClosedPanel += new DockPanelEventHandler(this.dockManager_DockPanelClosed);
            this.dockManager.EndDocking += new EndDockingEventHandler(this.dockManager_FloatWindowDockEnding);
            this.dockManager.EndSizing += new EndSizingEventHandler(this.dockManager_FloatWindowSizingEnded);
            // 
            // hideContainerRight
            // 
            this.hideContainerRight.BackColor = Color.FromArgb(249, 249, 251);
            this.hideContainerRight.Controls.Add(this.dockScriptStick);
            this.hideContainerRight.Dock = DockStyle.Right;
            this.hideContainerRight.Location = new Point(826, 150);
            this.hideContainerRight.Name = "hideContainerRight";
            this.hideContainerRight.Size = new Size(19, 487);
            // 
            // dockScriptStick
            // 
            this.dockScriptStick.Appearance.BackColor = Color.FromArgb(249, 249, 251);
            this.dockScriptStick.Appearance.Options.UseBackColor = true;
            this.dockScriptStick.Controls.Add(this.dockPanel1_Container);
            this.dockScriptStick.Dock = DockingStyle.Right;
            this.dockScriptStick.ID = new Guid("c8f56e3f-2801-4a69-b85c-717722494841");
            this.dockScriptStick.Location = new Point(0, 0);
            this.dockScriptStick.Name = "dockScriptStick";
            this.dockScriptStick.OriginalSize = new Size(200, 200);
            this.dockScriptStick.SavedDock = DockingStyle.Right;
            this.dockScriptStick.SavedIndex = 1;
            this.dockScriptStick.Size = new Size(200, 489);
            this.dockScriptStick.Text = "Scipt stick";
            this.dockScriptStick.Visibility = DockVisibility.AutoHide;
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.scriptStick);
            this.dockPanel1_Container.Location = new Point(3, 25);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new Size(194, 461);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // scriptStick
            // 
            this.scriptStick.CanExecuteScript = false;
            this.scriptStick.Connection = null;
            this.scriptStick.Dock = DockStyle.Fill;
            this.scriptStick.Location = new Point(0, 0);
            this.scriptStick.Name = "scriptStick";
            this.scriptStick.Size = new Size(194, 461);
            this.scriptStick.TabIndex = 0;
            this.scriptStick.GetConnection += new EventHandler<ScriptControl.GetConnectionEventArgs>(this.ScriptControl_GetConnection);
            this.scriptStick.InfoMessage += new EventHandler<DordaTro.SqlScript.SqlPythiaScript.InfoMessageEventArgs>(this.ScriptControl_InfoMessage);
            // 
            // panelContainer
            // 
            this.panelContainer.ActiveChild = this.dockGrid;
            this.panelContainer.Appearance.BackColor = Color.FromArgb(249, 249, 251);
            this.panelContainer.Appearance.Options.UseBackColor = true;
            this.panelContainer.Controls.Add(this.dockGrid);
            this.panelContainer.Controls.Add(this.dockParseErrors);
            this.panelContainer.Controls.Add(this.dockCommandOutput);
            this.panelContainer.Dock = DockingStyle.Bottom;
            this.panelContainer.FloatVertical = true;
            this.panelContainer.ID = new Guid("492fe6e7-75c1-41d2-80a8-d94038d88892");
            this.panelContainer.Location = new Point(0, 327);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.OriginalSize = new Size(200, 310);
            this.panelContainer.Size = new Size(826, 310);
            this.panelContainer.Tabbed = true;
            this.panelContainer.Text = "panelContainer1";
            this.panelContainer.DockChanged += new EventHandler(this.ContentDockDockStateChanged);
            // 
            // dockGrid
            // 
            this.dockGrid.Appearance.BackColor = Color.FromArgb(249, 249, 251);
            this.dockGrid.Appearance.Options.UseBackColor = true;
            this.dockGrid.Controls.Add(this.dockGrid_Container);
            this.dockGrid.Dock = DockingStyle.Fill;
            this.dockGrid.FloatVertical = true;
            this.dockGrid.ID = new Guid("f7189ffe-322f-4bd0-ac83-7dab5d4701c1");
            this.dockGrid.Location = new Point(3, 25);
            this.dockGrid.Name = "dockGrid";
            this.dockGrid.Options.AllowFloating = false;
            this.dockGrid.Options.FloatOnDblClick = false;
            this.dockGrid.Options.ShowAutoHideButton = false;
            this.dockGrid.Options.ShowCloseButton = false;
            this.dockGrid.OriginalSize = new Size(822, 255);
            this.dockGrid.Size = new Size(820, 260);
            this.dockGrid.Text = "Data";
            // 
            // dockGrid_Container
            // 
            this.dockGrid_Container.Controls.Add(this.GridData);
            this.dockGrid_Container.Location = new Point(0, 0);
            this.dockGrid_Container.Name = "dockGrid_Container";
            this.dockGrid_Container.Size = new Size(820, 260);
            this.dockGrid_Container.TabIndex = 0;
            // 
            // GridData
            // 
            this.GridData.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.GridData.DataMember = null;
            this.GridData.DataSource = null;
            this.GridData.Dock = DockStyle.Fill;
            this.GridData.IsModified = false;
            this.GridData.LeftBarExpanded = true;
            this.GridData.Location = new Point(0, 0);
            this.GridData.Name = "GridData";
            this.GridData.ReadOnly = true;
            this.GridData.RightBarExpanded = false;
            this.GridData.Size = new Size(820, 260);
            this.GridData.TabIndex = 0;
            // 
            // dockParseErrors
            // 
            this.dockParseErrors.Appearance.BackColor = Color.FromArgb(249, 249, 251);
            this.dockParseErrors.Appearance.Options.UseBackColor = true;
            this.dockParseErrors.Controls.Add(this.dockParseErrors_Container);
            this.dockParseErrors.Dock = DockingStyle.Fill;
            this.dockParseErrors.ID = new Guid("1e4f1083-2ea1-40f2-b7ed-e81dbd76485c");
            this.dockParseErrors.Location = new Point(3, 25);
            this.dockParseErrors.Name = "dockParseErrors";
            this.dockParseErrors.OriginalSize = new Size(822, 255);
            this.dockParseErrors.Size = new Size(820, 260);
            this.dockParseErrors.Text = "Errors";
            this.dockParseErrors.DockChanged += new EventHandler(this.ErrorsDock_DockStateChanged);
            // 
            // dockParseErrors_Container
            // 
            this.dockParseErrors_Container.Controls.Add(this.ctrlParseErrors);
            this.dockParseErrors_Container.Location = new Point(0, 0);
            this.dockParseErrors_Container.Name = "dockParseErrors_Container";
            this.dockParseErrors_Container.Size = new Size(820, 260);
            this.dockParseErrors_Container.TabIndex = 0;
            // 
            // ctrlParseErrors
            // 
            this.ctrlParseErrors.Dock = DockStyle.Fill;
            this.ctrlParseErrors.Location = new Point(0, 0);
            this.ctrlParseErrors.Name = "ctrlParseErrors";
            this.ctrlParseErrors.ScriptOffset = new Point(0, 0);
            this.ctrlParseErrors.Size = new Size(820, 260);
            this.ctrlParseErrors.TabIndex = 0;
            this.ctrlParseErrors.ErrorDoubleClick += new EventHandler<ParseErrorsDock.ParseErrorEventArgs>(this.ParseErrorDockDoubleClick);
            // 
            // dockCommandOutput
            // 
            this.dockCommandOutput.Appearance.BackColor = Color.FromArgb(249, 249, 251);
            this.dockCommandOutput.Appearance.Options.UseBackColor = true;
            this.dockCommandOutput.Controls.Add(this.dockCommandOutput_Container);
            this.dockCommandOutput.Dock = DockingStyle.Fill;
            this.dockCommandOutput.ID = new Guid("5abbd343-2340-4763-9fdc-f462c47a679d");
            this.dockCommandOutput.Location = new Point(3, 25);
            this.dockCommandOutput.Name = "dockCommandOutput";
            this.dockCommandOutput.OriginalSize = new Size(822, 255);
            this.dockCommandOutput.Size = new Size(820, 260);
            this.dockCommandOutput.Text = "Output";
            this.dockCommandOutput.DockChanged += new EventHandler(this.ResultDockDockStateChanged);
            // 
            // dockCommandOutput_Container
            // 
            this.dockCommandOutput_Container.Controls.Add(this.ctrlCommandOutput);
            this.dockCommandOutput_Container.Location = new Point(0, 0);
            this.dockCommandOutput_Container.Name = "dockCommandOutput_Container";
            this.dockCommandOutput_Container.Size = new Size(820, 260);
            this.dockCommandOutput_Container.TabIndex = 0;
            // 
            // ctrlCommandOutput
            // 
            this.ctrlCommandOutput.Dock = DockStyle.Fill;
            this.ctrlCommandOutput.Location = new Point(0, 0);
            this.ctrlCommandOutput.Name = "ctrlCommandOutput";
            this.ctrlCommandOutput.Size = new Size(820, 260);
            this.ctrlCommandOutput.SplitterPosition = 300;
            this.ctrlCommandOutput.TabIndex = 0;
            // 
            // Editor
            // 
            this.editor.ActiveView = Alsing.Windows.Forms.ActiveView.BottomRight;
            this.editor.AllowBreakPoints = false;
            this.editor.AutoListAutoSelect = false;
            this.editor.AutoListPosition = null;
            this.editor.AutoListSelectedText = "a123";
            this.editor.AutoListVisible = false;
            this.editor.BackColor = Color.White;
            this.editor.BorderStyle = Alsing.Windows.Forms.BorderStyle.None;
            this.editor.CopyAsRTF = false;
            this.editor.Dock = DockStyle.Fill;
            this.editor.Document = this.document;
            this.editor.FontName = "Courier new";
            this.editor.HighLightActiveLine = true;
            this.editor.ImeMode = ImeMode.NoControl;
            this.editor.IndentStyle = Alsing.Windows.Forms.SyntaxBox.IndentStyle.Scope;
            this.editor.InfoTipCount = 1;
            this.editor.InfoTipPosition = null;
            this.editor.InfoTipSelectedIndex = 1;
            this.editor.InfoTipVisible = false;
            this.editor.Location = new Point(0, 150);
            this.editor.LockCursorUpdate = false;
            this.editor.Name = "Editor";
            this.ribbon.SetPopupContextMenu(this.editor, this.popupEditor);
            this.editor.ShowLineNumbers = false;
            this.editor.ShowScopeIndicator = false;
            this.editor.Size = new Size(826, 177);
            this.editor.SmoothScroll = true;
            this.editor.SplitviewH = -4;
            this.editor.SplitviewV = -4;
            this.editor.TabGuideColor = Color.FromArgb(228, 231, 235);
            this.editor.TabIndex = 0;
            this.editor.WhitespaceColor = SystemColors.ControlDark;
            this.editor.SelectionChange += new EventHandler(this.OnSelectionChange);
            this.editor.RenderRow += new Alsing.Windows.Forms.SyntaxBox.RowPaintHandler(this.HandleEditorOnRowPaint);
            this.editor.KeyDown += new KeyEventHandler(this.OnEditorKeyDown);
            this.editor.KeyPress += new KeyPressEventHandler(this.OnEditorKeyPress);
            // 
            // syntaxDocument
            // 
            this.document.Lines = new string[] {
                ""};
            this.document.MaxUndoBufferSize = 1000;
            this.document.Modified = false;
            this.document.UndoStep = 0;
            this.document.ParsingCompleted += new EventHandler(this.OnDocumentReady);
            this.document.ModifiedChanged += new EventHandler(this.OnDocumentChanged);
            // 
            // backgroundWorker1
            // 
            this.executeWorker.WorkerSupportsCancellation = true;
            this.executeWorker.DoWork += new DoWorkEventHandler(this.ScriptWorker_DoWork);
            this.executeWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.ScriptWorker_RunWorkerCompleted);
            // 
            // ribbonPageCategoryScript
            // 
            this.ribbonPageCategoryScript.Color = Color.Empty;
            this.ribbonPageCategoryScript.Name = "ribbonPageCategoryScript";
            this.ribbonPageCategoryScript.Pages.AddRange(new RibbonPage[] {
                this.ribbonPageEdit,
                this.ribbonPageRun});
            this.ribbonPageCategoryScript.Text = "Script";
            // 
            // ribbonPageEdit
            // 
            this.ribbonPageEdit.Groups.AddRange(new RibbonPageGroup[] {
                this.ribbonPageGroupFile,
                this.ribbonPageGroupUndoRedo,
                this.ribbonPageGroupEdit,
                this.ribbonPageGroupFind,
                this.ribbonPageGroupPrint,
                this.ribbonPageGroupBookmarks});
            this.ribbonPageEdit.Name = "ribbonPageEdit";
            this.ribbonPageEdit.Text = "Edit";
            // 
            // ribbonPageGroupFile
            // 
            this.ribbonPageGroupFile.Glyph = EditorHostResources.document_32;
            this.ribbonPageGroupFile.ItemLinks.Add(this.btnFileSave);
            this.ribbonPageGroupFile.ItemLinks.Add(this.btnFileImport);
            this.ribbonPageGroupFile.ItemLinks.Add(this.btnFileExport);
            this.ribbonPageGroupFile.Name = "ribbonPageGroupFile";
            this.ribbonPageGroupFile.ShowCaptionButton = false;
            this.ribbonPageGroupFile.Text = "File";
            // 
            // btnFileSave
            // 
            this.btnFileSave.Caption = "&Save";
            this.btnFileSave.Description = "Save current file.";
            this.btnFileSave.Glyph = EditorHostResources.diskette_16;
            this.btnFileSave.Id = 43;
            this.btnFileSave.ItemShortcut = new BarShortcut((Keys.Control | Keys.S));
            this.btnFileSave.LargeGlyph = EditorHostResources.diskette_32;
            this.btnFileSave.Name = "btnFileSave";
            toolTipTitleItem1.Text = "Save";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Save current file.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.btnFileSave.SuperTip = superToolTip1;
            this.btnFileSave.ItemClick += new ItemClickEventHandler(this.SaveFileBarItemClick);
            // 
            // btnFileImport
            // 
            this.btnFileImport.Caption = "Import";
            this.btnFileImport.Description = "Import script from another file.";
            this.btnFileImport.Glyph = EditorHostResources.files_16;
            this.btnFileImport.Id = 38;
            this.btnFileImport.ItemShortcut = new BarShortcut((Keys.Control | Keys.O));
            this.btnFileImport.LargeGlyph = EditorHostResources.files_32;
            this.btnFileImport.Name = "btnFileImport";
            this.btnFileImport.RibbonStyle = ((RibbonItemStyles)((RibbonItemStyles.SmallWithText | RibbonItemStyles.SmallWithoutText)));
            toolTipTitleItem2.Text = "Import";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Import script from another file.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.btnFileImport.SuperTip = superToolTip2;
            this.btnFileImport.ItemClick += new ItemClickEventHandler(this.OpenFileBarItemClick);
            // 
            // btnFileExport
            // 
            this.btnFileExport.Caption = "Export";
            this.btnFileExport.Description = "Export script to another file.";
            this.btnFileExport.Glyph = EditorHostResources.floppy_disk_16;
            this.btnFileExport.Id = 39;
            this.btnFileExport.LargeGlyph = EditorHostResources.floppy_disk_32;
            this.btnFileExport.Name = "btnFileExport";
            this.btnFileExport.RibbonStyle = ((RibbonItemStyles)((RibbonItemStyles.SmallWithText | RibbonItemStyles.SmallWithoutText)));
            toolTipTitleItem3.Text = "Export";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Export script to another file.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.btnFileExport.SuperTip = superToolTip3;
            this.btnFileExport.ItemClick += new ItemClickEventHandler(this.SaveFileAsBarItemClick);
            // 
            // ribbonPageGroupUndoRedo
            // 
            this.ribbonPageGroupUndoRedo.AllowMinimize = false;
            this.ribbonPageGroupUndoRedo.AllowTextClipping = false;
            this.ribbonPageGroupUndoRedo.Glyph = EditorHostResources.undo_32;
            this.ribbonPageGroupUndoRedo.ItemLinks.Add(this.btnUndo);
            this.ribbonPageGroupUndoRedo.ItemLinks.Add(this.btnRedo);
            this.ribbonPageGroupUndoRedo.Name = "ribbonPageGroupUndoRedo";
            this.ribbonPageGroupUndoRedo.ShowCaptionButton = false;
            this.ribbonPageGroupUndoRedo.Text = "Undo / Redo";
            // 
            // btnUndo
            // 
            this.btnUndo.Caption = "Undo";
            this.btnUndo.Description = "Undo last action.";
            this.btnUndo.Glyph = EditorHostResources.undo_16;
            this.btnUndo.Id = 6;
            this.btnUndo.ItemShortcut = new BarShortcut((Keys.Control | Keys.Z));
            this.btnUndo.LargeGlyph = EditorHostResources.undo_32;
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.RibbonStyle = RibbonItemStyles.Large;
            toolTipTitleItem4.Text = "Undo";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Undo last action.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.btnUndo.SuperTip = superToolTip4;
            this.btnUndo.ItemClick += new ItemClickEventHandler(this.UndoItem_ItemClick);
            // 
            // btnRedo
            // 
            this.btnRedo.Caption = "Redo";
            this.btnRedo.Description = "Redo next action.";
            this.btnRedo.Glyph = EditorHostResources.redo_16;
            this.btnRedo.Id = 7;
            this.btnRedo.ItemShortcut = new BarShortcut((Keys.Control | Keys.Y));
            this.btnRedo.LargeGlyph = EditorHostResources.redo_32;
            this.btnRedo.Name = "btnRedo";
            this.btnRedo.RibbonStyle = RibbonItemStyles.Large;
            toolTipTitleItem5.Text = "Redo";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "Redo next action.";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.btnRedo.SuperTip = superToolTip5;
            this.btnRedo.ItemClick += new ItemClickEventHandler(this.RedoItem_ItemClick);
            // 
            // ribbonPageGroupEdit
            // 
            this.ribbonPageGroupEdit.Glyph = EditorHostResources.paste_32;
            this.ribbonPageGroupEdit.ItemLinks.Add(this.btnEditPaste);
            this.ribbonPageGroupEdit.ItemLinks.Add(this.btnEditCut);
            this.ribbonPageGroupEdit.ItemLinks.Add(this.btnEditCopy);
            this.ribbonPageGroupEdit.ItemLinks.Add(this.btnEditCopyRtf);
            this.ribbonPageGroupEdit.Name = "ribbonPageGroupEdit";
            this.ribbonPageGroupEdit.ShowCaptionButton = false;
            this.ribbonPageGroupEdit.Text = "Edit";
            // 
            // btnEditPaste
            // 
            this.btnEditPaste.Caption = "Paste";
            this.btnEditPaste.Description = "Paste from clipboard.";
            this.btnEditPaste.Glyph = EditorHostResources.paste_16;
            this.btnEditPaste.Id = 34;
            this.btnEditPaste.ItemShortcut = new BarShortcut((Keys.Control | Keys.V));
            this.btnEditPaste.LargeGlyph = EditorHostResources.paste_32;
            this.btnEditPaste.Name = "btnEditPaste";
            toolTipTitleItem6.Text = "Paste";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "Paste from clipboard.";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.btnEditPaste.SuperTip = superToolTip6;
            this.btnEditPaste.ItemClick += new ItemClickEventHandler(this.PasteItem_ItemClick);
            // 
            // btnEditCut
            // 
            this.btnEditCut.Caption = "Cut";
            this.btnEditCut.Description = "Cut selected text into clipboard.";
            this.btnEditCut.Glyph = EditorHostResources.scissors_16;
            this.btnEditCut.Id = 35;
            this.btnEditCut.ItemShortcut = new BarShortcut((Keys.Control | Keys.X));
            this.btnEditCut.LargeGlyph = EditorHostResources.scissors_32;
            this.btnEditCut.Name = "btnEditCut";
            toolTipTitleItem7.Text = "Cut";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "Cut selected text into clipboard.";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.btnEditCut.SuperTip = superToolTip7;
            this.btnEditCut.ItemClick += new ItemClickEventHandler(this.CutItem_ItemClick);
            // 
            // btnEditCopy
            // 
            this.btnEditCopy.Caption = "Copy";
            this.btnEditCopy.Description = "Copy selected text into clipboard.";
            this.btnEditCopy.Glyph = EditorHostResources.copy_16;
            this.btnEditCopy.Id = 36;
            this.btnEditCopy.ItemShortcut = new BarShortcut((Keys.Control | Keys.C));
            this.btnEditCopy.LargeGlyph = EditorHostResources.copy_32;
            this.btnEditCopy.Name = "btnEditCopy";
            toolTipTitleItem8.Text = "Copy";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "Copy selected text into clipboard.";
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem8);
            this.btnEditCopy.SuperTip = superToolTip8;
            this.btnEditCopy.ItemClick += new ItemClickEventHandler(this.CopyItem_ItemClick);
            // 
            // btnEditCopyRtf
            // 
            this.btnEditCopyRtf.Caption = "Copy (rtf)";
            this.btnEditCopyRtf.Description = "Copy selected text into clipboard with formatting.";
            this.btnEditCopyRtf.Glyph = EditorHostResources.copy_write_16;
            this.btnEditCopyRtf.Id = 37;
            this.btnEditCopyRtf.LargeGlyph = EditorHostResources.copy_write_32;
            this.btnEditCopyRtf.Name = "btnEditCopyRtf";
            toolTipTitleItem9.Text = "Copy (rtf)";
            toolTipItem9.LeftIndent = 6;
            toolTipItem9.Text = "Copy selected text into clipboard with formatting.";
            superToolTip9.Items.Add(toolTipTitleItem9);
            superToolTip9.Items.Add(toolTipItem9);
            this.btnEditCopyRtf.SuperTip = superToolTip9;
            this.btnEditCopyRtf.ItemClick += new ItemClickEventHandler(this.CopyAsRtfItem_ItemClick);
            // 
            // ribbonPageGroupFind
            // 
            this.ribbonPageGroupFind.AllowMinimize = false;
            this.ribbonPageGroupFind.Glyph = EditorHostResources.binoculars_32;
            this.ribbonPageGroupFind.ItemLinks.Add(this.btnFind);
            this.ribbonPageGroupFind.ItemLinks.Add(this.btnReplace);
            this.ribbonPageGroupFind.ItemLinks.Add(this.btnGotoLine);
            this.ribbonPageGroupFind.Name = "ribbonPageGroupFind";
            this.ribbonPageGroupFind.ShowCaptionButton = false;
            this.ribbonPageGroupFind.Text = "Find";
            // 
            // btnFind
            // 
            this.btnFind.Caption = "Find";
            this.btnFind.Description = "Find text in script.";
            this.btnFind.Glyph = EditorHostResources.binoculars_16;
            this.btnFind.Id = 8;
            this.btnFind.ItemShortcut = new BarShortcut((Keys.Control | Keys.F));
            this.btnFind.LargeGlyph = EditorHostResources.binoculars_32;
            this.btnFind.Name = "btnFind";
            this.btnFind.RibbonStyle = RibbonItemStyles.Large;
            toolTipTitleItem10.Text = "Find";
            toolTipItem10.LeftIndent = 6;
            toolTipItem10.Text = "Find text in script.";
            superToolTip10.Items.Add(toolTipTitleItem10);
            superToolTip10.Items.Add(toolTipItem10);
            this.btnFind.SuperTip = superToolTip10;
            this.btnFind.ItemClick += new ItemClickEventHandler(this.FindItem_ItemClick);
            // 
            // btnReplace
            // 
            this.btnReplace.Caption = "Replace";
            this.btnReplace.Description = "Replace text in script.";
            this.btnReplace.Glyph = EditorHostResources.replace_b_16;
            this.btnReplace.Id = 9;
            this.btnReplace.ItemShortcut = new BarShortcut((Keys.Control | Keys.H));
            this.btnReplace.LargeGlyph = EditorHostResources.replace_b_32;
            this.btnReplace.Name = "btnReplace";
            toolTipTitleItem11.Text = "Replace";
            toolTipItem11.LeftIndent = 6;
            toolTipItem11.Text = "Replace text in script.";
            superToolTip11.Items.Add(toolTipTitleItem11);
            superToolTip11.Items.Add(toolTipItem11);
            this.btnReplace.SuperTip = superToolTip11;
            this.btnReplace.ItemClick += new ItemClickEventHandler(this.ReplaceItem_ItemClick);
            // 
            // btnGotoLine
            // 
            this.btnGotoLine.Caption = "Goto line";
            this.btnGotoLine.Description = "Go to specific line.";
            this.btnGotoLine.Glyph = EditorHostResources.hand_16;
            this.btnGotoLine.Id = 10;
            this.btnGotoLine.ItemShortcut = new BarShortcut((Keys.Control | Keys.L));
            this.btnGotoLine.LargeGlyph = EditorHostResources.hand_32;
            this.btnGotoLine.Name = "btnGotoLine";
            toolTipTitleItem12.Text = "Goto line";
            toolTipItem12.LeftIndent = 6;
            toolTipItem12.Text = "Go to specific line.";
            superToolTip12.Items.Add(toolTipTitleItem12);
            superToolTip12.Items.Add(toolTipItem12);
            this.btnGotoLine.SuperTip = superToolTip12;
            this.btnGotoLine.ItemClick += new ItemClickEventHandler(this.GotoLineItem_ItemClick);
            // 
            // ribbonPageGroupPrint
            // 
            this.ribbonPageGroupPrint.Glyph = EditorHostResources.preview_32;
            this.ribbonPageGroupPrint.ItemLinks.Add(this.btnPrintPreview);
            this.ribbonPageGroupPrint.ItemLinks.Add(this.btnPrintQuickPrint);
            this.ribbonPageGroupPrint.ItemLinks.Add(this.btnPrintSelection);
            this.ribbonPageGroupPrint.ItemLinks.Add(this.btnPrintSelectionQuick);
            this.ribbonPageGroupPrint.Name = "ribbonPageGroupPrint";
            this.ribbonPageGroupPrint.ShowCaptionButton = false;
            this.ribbonPageGroupPrint.Text = "Print";
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Caption = "Preview";
            this.btnPrintPreview.Description = "Print preview current script.";
            this.btnPrintPreview.Glyph = EditorHostResources.preview_16;
            this.btnPrintPreview.Id = 11;
            this.btnPrintPreview.ItemShortcut = new BarShortcut(((Keys.Control | Keys.Shift) | Keys.P));
            this.btnPrintPreview.LargeGlyph = EditorHostResources.preview_32;
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.RibbonStyle = RibbonItemStyles.Large;
            toolTipTitleItem13.Text = "Print preview";
            toolTipItem13.LeftIndent = 6;
            toolTipItem13.Text = "Print preview current script.";
            superToolTip13.Items.Add(toolTipTitleItem13);
            superToolTip13.Items.Add(toolTipItem13);
            this.btnPrintPreview.SuperTip = superToolTip13;
            this.btnPrintPreview.ItemClick += new ItemClickEventHandler(this.PrintScriptItem_ItemClick);
            // 
            // btnPrintQuickPrint
            // 
            this.btnPrintQuickPrint.Caption = "Quick print";
            this.btnPrintQuickPrint.Description = "Quick print current script.";
            this.btnPrintQuickPrint.Glyph = EditorHostResources.printer_16;
            this.btnPrintQuickPrint.Id = 12;
            this.btnPrintQuickPrint.LargeGlyph = EditorHostResources.printer_32;
            this.btnPrintQuickPrint.Name = "btnPrintQuickPrint";
            toolTipTitleItem14.Text = "Quick print";
            toolTipItem14.LeftIndent = 6;
            toolTipItem14.Text = "Quick print current script.";
            superToolTip14.Items.Add(toolTipTitleItem14);
            superToolTip14.Items.Add(toolTipItem14);
            this.btnPrintQuickPrint.SuperTip = superToolTip14;
            this.btnPrintQuickPrint.ItemClick += new ItemClickEventHandler(this.PrintScriptQuickItem_ItemClick);
            // 
            // btnPrintSelection
            // 
            this.btnPrintSelection.Caption = "Print selection";
            this.btnPrintSelection.Description = "Print selected text.";
            this.btnPrintSelection.Glyph = EditorHostResources.preview_write_16;
            this.btnPrintSelection.Id = 13;
            this.btnPrintSelection.LargeGlyph = EditorHostResources.preview_write_32;
            this.btnPrintSelection.Name = "btnPrintSelection";
            toolTipTitleItem15.Text = "Print selection";
            toolTipItem15.LeftIndent = 6;
            toolTipItem15.Text = "Print selected text.";
            superToolTip15.Items.Add(toolTipTitleItem15);
            superToolTip15.Items.Add(toolTipItem15);
            this.btnPrintSelection.SuperTip = superToolTip15;
            this.btnPrintSelection.ItemClick += new ItemClickEventHandler(this.PrintScriptSelectionItem_ItemClick);
            // 
            // btnPrintSelectionQuick
            // 
            this.btnPrintSelectionQuick.Caption = "Quick print selection";
            this.btnPrintSelectionQuick.Description = "Quick print selected text.";
            this.btnPrintSelectionQuick.Glyph = EditorHostResources.printer_write_16;
            this.btnPrintSelectionQuick.Id = 14;
            this.btnPrintSelectionQuick.LargeGlyph = EditorHostResources.printer_write_32;
            this.btnPrintSelectionQuick.Name = "btnPrintSelectionQuick";
            toolTipTitleItem16.Text = "Quick print selection";
            toolTipItem16.LeftIndent = 6;
            toolTipItem16.Text = "Quick print selected text.";
            superToolTip16.Items.Add(toolTipTitleItem16);
            superToolTip16.Items.Add(toolTipItem16);
            this.btnPrintSelectionQuick.SuperTip = superToolTip16;
            this.btnPrintSelectionQuick.ItemClick += new ItemClickEventHandler(this.PrintScriptSelectionQuickItem_ItemClick);
            // 
            // ribbonPageGroupBookmarks
            // 
            this.ribbonPageGroupBookmarks.AllowMinimize = false;
            this.ribbonPageGroupBookmarks.Glyph = EditorHostResources.offer_1_32;
            this.ribbonPageGroupBookmarks.ItemLinks.Add(this.btnBookmarksToggle);
            this.ribbonPageGroupBookmarks.ItemLinks.Add(this.btnBookmarksPrevious);
            this.ribbonPageGroupBookmarks.ItemLinks.Add(this.btnBookmarksNext);
            this.ribbonPageGroupBookmarks.ItemLinks.Add(this.btnBookmarksClear);
            this.ribbonPageGroupBookmarks.Name = "ribbonPageGroupBookmarks";
            this.ribbonPageGroupBookmarks.ShowCaptionButton = false;
            this.ribbonPageGroupBookmarks.Text = "Bookmarks";
            // 
            // btnBookmarksToggle
            // 
            this.btnBookmarksToggle.Caption = "Toggle bookmark";
            this.btnBookmarksToggle.Description = "Toggle bookmark for selected line.";
            this.btnBookmarksToggle.Glyph = EditorHostResources.offer_1_16;
            this.btnBookmarksToggle.Id = 17;
            this.btnBookmarksToggle.ItemShortcut = new BarShortcut(Keys.F9);
            this.btnBookmarksToggle.LargeGlyph = EditorHostResources.offer_1_32;
            this.btnBookmarksToggle.Name = "btnBookmarksToggle";
            this.btnBookmarksToggle.RibbonStyle = RibbonItemStyles.Large;
            toolTipTitleItem17.Text = "Toggle bookmark";
            toolTipItem17.LeftIndent = 6;
            toolTipItem17.Text = "Toggle bookmark for selected line.";
            superToolTip17.Items.Add(toolTipTitleItem17);
            superToolTip17.Items.Add(toolTipItem17);
            this.btnBookmarksToggle.SuperTip = superToolTip17;
            this.btnBookmarksToggle.ItemClick += new ItemClickEventHandler(this.ToggleBookmarkItem_ItemClick);
            // 
            // btnBookmarksPrevious
            // 
            this.btnBookmarksPrevious.Caption = "Previous";
            this.btnBookmarksPrevious.Description = "Navigate to previous bookmark.";
            this.btnBookmarksPrevious.Glyph = EditorHostResources.offer_1_back_16;
            this.btnBookmarksPrevious.Id = 18;
            this.btnBookmarksPrevious.ItemShortcut = new BarShortcut((Keys.Control | Keys.P));
            this.btnBookmarksPrevious.LargeGlyph = EditorHostResources.offer_1_back_32;
            this.btnBookmarksPrevious.Name = "btnBookmarksPrevious";
            toolTipTitleItem18.Text = "Previous bookmark";
            toolTipItem18.LeftIndent = 6;
            toolTipItem18.Text = "Navigate to previous bookmark.";
            superToolTip18.Items.Add(toolTipTitleItem18);
            superToolTip18.Items.Add(toolTipItem18);
            this.btnBookmarksPrevious.SuperTip = superToolTip18;
            this.btnBookmarksPrevious.ItemClick += new ItemClickEventHandler(this.PreviousBookmarkItem_ItemClick);
            // 
            // btnBookmarksNext
            // 
            this.btnBookmarksNext.Caption = "Next";
            this.btnBookmarksNext.Description = "Navigate to next bookmark.";
            this.btnBookmarksNext.Glyph = EditorHostResources.offer_1_next_16;
            this.btnBookmarksNext.Id = 19;
            this.btnBookmarksNext.ItemShortcut = new BarShortcut((Keys.Control | Keys.N));
            this.btnBookmarksNext.LargeGlyph = EditorHostResources.offer_1_next_32;
            this.btnBookmarksNext.Name = "btnBookmarksNext";
            toolTipTitleItem19.Text = "Next bookmark";
            toolTipItem19.LeftIndent = 6;
            toolTipItem19.Text = "Navigate to next bookmark.";
            superToolTip19.Items.Add(toolTipTitleItem19);
            superToolTip19.Items.Add(toolTipItem19);
            this.btnBookmarksNext.SuperTip = superToolTip19;
            this.btnBookmarksNext.ItemClick += new ItemClickEventHandler(this.NextBookmarkItem_ItemClick);
            // 
            // btnBookmarksClear
            // 
            this.btnBookmarksClear.Caption = "Clear";
            this.btnBookmarksClear.Description = "Clear all bookmarks.";
            this.btnBookmarksClear.Glyph = EditorHostResources.offer_1_close_16;
            this.btnBookmarksClear.Id = 20;
            this.btnBookmarksClear.LargeGlyph = EditorHostResources.offer_1_close_32;
            this.btnBookmarksClear.Name = "btnBookmarksClear";
            toolTipTitleItem20.Text = "Clear bookmarks";
            toolTipItem20.LeftIndent = 6;
            toolTipItem20.Text = "Clear all bookmarks.";
            superToolTip20.Items.Add(toolTipTitleItem20);
            superToolTip20.Items.Add(toolTipItem20);
            this.btnBookmarksClear.SuperTip = superToolTip20;
            this.btnBookmarksClear.ItemClick += new ItemClickEventHandler(this.ClearBookmarksItem_ItemClick);
            // 
            // ribbonPageRun
            // 
            this.ribbonPageRun.Groups.AddRange(new RibbonPageGroup[] {
                this.ribbonPageGroupConnection,
                this.ribbonPageGroupQuery,
                this.ribbonPageGroupDataSet,
                this.ribbonPageGroupPrintGrid});
            this.ribbonPageRun.Name = "ribbonPageRun";
            this.ribbonPageRun.Text = "Run";
            // 
            // ribbonPageGroupConnection
            // 
            this.ribbonPageGroupConnection.ItemLinks.Add(this.btnConnectionChangeConnection);
            this.ribbonPageGroupConnection.ItemLinks.Add(this.btnConnectionShowSchemas);
            this.ribbonPageGroupConnection.Name = "ribbonPageGroupConnection";
            this.ribbonPageGroupConnection.ShowCaptionButton = false;
            this.ribbonPageGroupConnection.Text = "Connection";
            // 
            // btnConnectionChangeConnection
            // 
            this.btnConnectionChangeConnection.Caption = "Change connection";
            this.btnConnectionChangeConnection.Description = "Setup connection for script ...";
            this.btnConnectionChangeConnection.Glyph = EditorHostResources.connect_to_db_16;
            this.btnConnectionChangeConnection.Id = 54;
            this.btnConnectionChangeConnection.LargeGlyph = EditorHostResources.connect_to_db_32;
            this.btnConnectionChangeConnection.Name = "btnConnectionChangeConnection";
            toolTipTitleItem21.Text = "Change connection";
            toolTipItem21.LeftIndent = 6;
            toolTipItem21.Text = "Setup connection for script";
            superToolTip21.Items.Add(toolTipTitleItem21);
            superToolTip21.Items.Add(toolTipItem21);
            this.btnConnectionChangeConnection.SuperTip = superToolTip21;
            this.btnConnectionChangeConnection.ItemClick += new ItemClickEventHandler(this.ChangeConnectionItem_ItemClick);
            // 
            // btnConnectionShowSchemas
            // 
            this.btnConnectionShowSchemas.Caption = "Schemas";
            this.btnConnectionShowSchemas.Description = "Show connection schemas";
            this.btnConnectionShowSchemas.Glyph = EditorHostResources.entity_relation_info_16;
            this.btnConnectionShowSchemas.Id = 55;
            this.btnConnectionShowSchemas.LargeGlyph = EditorHostResources.entity_relation_info_32;
            this.btnConnectionShowSchemas.Name = "btnConnectionShowSchemas";
            toolTipTitleItem22.Text = "Schemas";
            toolTipItem22.LeftIndent = 6;
            toolTipItem22.Text = "Show connection schemas";
            superToolTip22.Items.Add(toolTipTitleItem22);
            superToolTip22.Items.Add(toolTipItem22);
            this.btnConnectionShowSchemas.SuperTip = superToolTip22;
            this.btnConnectionShowSchemas.ItemClick += new ItemClickEventHandler(this.SchemaViewerItem_ItemClick);
            // 
            // ribbonPageGroupQuery
            // 
            this.ribbonPageGroupQuery.AllowMinimize = false;
            this.ribbonPageGroupQuery.Glyph = EditorHostResources.play_32;
            this.ribbonPageGroupQuery.ItemLinks.Add(this.btnQueryScriptInfo);
            this.ribbonPageGroupQuery.ItemLinks.Add(this.btnQueryExecute);
            this.ribbonPageGroupQuery.ItemLinks.Add(this.barGroupQueryExecute, true);
            this.ribbonPageGroupQuery.ItemLinks.Add(this.btnGroupQueryNavigate);
            this.ribbonPageGroupQuery.Name = "ribbonPageGroupQuery";
            this.ribbonPageGroupQuery.ShowCaptionButton = false;
            this.ribbonPageGroupQuery.Text = "Query";
            // 
            // btnQueryScriptInfo
            // 
            this.btnQueryScriptInfo.Caption = "Info";
            this.btnQueryScriptInfo.Description = "Explore how script will be parsed and executed.";
            this.btnQueryScriptInfo.Glyph = EditorHostResources.script_info_16;
            this.btnQueryScriptInfo.Id = 41;
            this.btnQueryScriptInfo.ItemShortcut = new BarShortcut((Keys.Control | Keys.I));
            this.btnQueryScriptInfo.LargeGlyph = EditorHostResources.script_info_32;
            this.btnQueryScriptInfo.Name = "btnQueryScriptInfo";
            toolTipTitleItem23.Text = "Info";
            toolTipItem23.LeftIndent = 6;
            toolTipItem23.Text = "Explore how script will be parsed and executed.";
            superToolTip23.Items.Add(toolTipTitleItem23);
            superToolTip23.Items.Add(toolTipItem23);
            this.btnQueryScriptInfo.SuperTip = superToolTip23;
            this.btnQueryScriptInfo.ItemClick += new ItemClickEventHandler(this.AnalyzeScriptBarItemClick);
            // 
            // btnQueryExecute
            // 
            this.btnQueryExecute.Caption = "Execute";
            this.btnQueryExecute.Description = "Execute script.";
            this.btnQueryExecute.Glyph = EditorHostResources.play_16;
            this.btnQueryExecute.Id = 21;
            this.btnQueryExecute.ItemShortcut = new BarShortcut(Keys.F5);
            this.btnQueryExecute.LargeGlyph = EditorHostResources.play_32;
            this.btnQueryExecute.Name = "btnQueryExecute";
            this.btnQueryExecute.RibbonStyle = RibbonItemStyles.Large;
            toolTipTitleItem24.Text = "Execute";
            toolTipItem24.LeftIndent = 6;
            toolTipItem24.Text = "Execute script.";
            superToolTip24.Items.Add(toolTipTitleItem24);
            superToolTip24.Items.Add(toolTipItem24);
            this.btnQueryExecute.SuperTip = superToolTip24;
            this.btnQueryExecute.ItemClick += new ItemClickEventHandler(this.ExecuteScriptBarItemClick);
            // 
            // barGroupQueryExecute
            // 
            this.barGroupQueryExecute.Caption = "Execute";
            this.barGroupQueryExecute.Id = 22;
            this.barGroupQueryExecute.ItemLinks.Add(this.btnQueryExecuteSelection);
            this.barGroupQueryExecute.ItemLinks.Add(this.btnQueryExecuteCommandUnderCursor);
            this.barGroupQueryExecute.ItemLinks.Add(this.btnQueryExecuteScript);
            this.barGroupQueryExecute.ItemLinks.Add(this.btnQueryStopScript);
            this.barGroupQueryExecute.Name = "barGroupQueryExecute";
            // 
            // btnQueryExecuteSelection
            // 
            this.btnQueryExecuteSelection.Caption = "Execute selection";
            this.btnQueryExecuteSelection.Description = "Execute selected text.";
            this.btnQueryExecuteSelection.Glyph = EditorHostResources.play_zoom_16;
            this.btnQueryExecuteSelection.Id = 23;
            this.btnQueryExecuteSelection.ItemShortcut = new BarShortcut((Keys.Shift | Keys.F5));
            this.btnQueryExecuteSelection.LargeGlyph = EditorHostResources.play_zoom_32;
            this.btnQueryExecuteSelection.Name = "btnQueryExecuteSelection";
            toolTipTitleItem25.Text = "Execute selection";
            toolTipItem25.LeftIndent = 6;
            toolTipItem25.Text = "Execute selected text.";
            superToolTip25.Items.Add(toolTipTitleItem25);
            superToolTip25.Items.Add(toolTipItem25);
            this.btnQueryExecuteSelection.SuperTip = superToolTip25;
            this.btnQueryExecuteSelection.ItemClick += new ItemClickEventHandler(this.ExecuteSelectionBarItemClick);
            // 
            // btnQueryExecuteCommandUnderCursor
            // 
            this.btnQueryExecuteCommandUnderCursor.Caption = "Execute command under cursor";
            this.btnQueryExecuteCommandUnderCursor.Description = "Execute command under cursor, it is whole command between GO statements.";
            this.btnQueryExecuteCommandUnderCursor.Glyph = EditorHostResources.play_write_16;
            this.btnQueryExecuteCommandUnderCursor.Id = 24;
            this.btnQueryExecuteCommandUnderCursor.LargeGlyph = EditorHostResources.play_write_32;
            this.btnQueryExecuteCommandUnderCursor.Name = "btnQueryExecuteCommandUnderCursor";
            toolTipTitleItem26.Text = "Execute current command";
            toolTipItem26.LeftIndent = 6;
            toolTipItem26.Text = "Execute command under cursor, it is whole command between GO statements.";
            superToolTip26.Items.Add(toolTipTitleItem26);
            superToolTip26.Items.Add(toolTipItem26);
            this.btnQueryExecuteCommandUnderCursor.SuperTip = superToolTip26;
            this.btnQueryExecuteCommandUnderCursor.ItemClick += new ItemClickEventHandler(this.ExecuteExpandedSelectionBarItemClick);
            // 
            // btnQueryExecuteScript
            // 
            this.btnQueryExecuteScript.Caption = "Execute script";
            this.btnQueryExecuteScript.Description = "Execute script.";
            this.btnQueryExecuteScript.Glyph = EditorHostResources.play_black_16;
            this.btnQueryExecuteScript.Id = 25;
            this.btnQueryExecuteScript.ItemShortcut = new BarShortcut((Keys.Control | Keys.F5));
            this.btnQueryExecuteScript.LargeGlyph = EditorHostResources.play_black_32;
            this.btnQueryExecuteScript.Name = "btnQueryExecuteScript";
            toolTipTitleItem27.Text = "Execute script";
            toolTipItem27.LeftIndent = 6;
            toolTipItem27.Text = "Execute script.";
            superToolTip27.Items.Add(toolTipTitleItem27);
            superToolTip27.Items.Add(toolTipItem27);
            this.btnQueryExecuteScript.SuperTip = superToolTip27;
            this.btnQueryExecuteScript.ItemClick += new ItemClickEventHandler(this.ExecuteUnitBarItemClick);
            // 
            // btnQueryStopScript
            // 
            this.btnQueryStopScript.Caption = "Stop script";
            this.btnQueryStopScript.Description = "Stop script execution.";
            this.btnQueryStopScript.Glyph = EditorHostResources.stop_16;
            this.btnQueryStopScript.Id = 26;
            this.btnQueryStopScript.LargeGlyph = EditorHostResources.stop_32;
            this.btnQueryStopScript.Name = "btnQueryStopScript";
            toolTipTitleItem28.Text = "Stop script";
            toolTipItem28.LeftIndent = 6;
            toolTipItem28.Text = "Stop script execution.";
            superToolTip28.Items.Add(toolTipTitleItem28);
            superToolTip28.Items.Add(toolTipItem28);
            this.btnQueryStopScript.SuperTip = superToolTip28;
            this.btnQueryStopScript.ItemClick += new ItemClickEventHandler(this.StopScriptBarItemClick);
            // 
            // btnGroupQueryNavigate
            // 
            this.btnGroupQueryNavigate.Caption = "Navigate";
            this.btnGroupQueryNavigate.Id = 27;
            this.btnGroupQueryNavigate.ItemLinks.Add(this.btnQueryNavigateFirst);
            this.btnGroupQueryNavigate.ItemLinks.Add(this.btnQueryNavigatePrevious);
            this.btnGroupQueryNavigate.ItemLinks.Add(this.btnQueryNavigateCurrent);
            this.btnGroupQueryNavigate.ItemLinks.Add(this.btnQueryNavigateNext);
            this.btnGroupQueryNavigate.ItemLinks.Add(this.btnQueryNavigateLast);
            this.btnGroupQueryNavigate.Name = "btnGroupQueryNavigate";
            // 
            // btnQueryNavigateFirst
            // 
            this.btnQueryNavigateFirst.Caption = "First";
            this.btnQueryNavigateFirst.Description = "Navigate to first command.";
            this.btnQueryNavigateFirst.Glyph = EditorHostResources.first_16;
            this.btnQueryNavigateFirst.Id = 29;
            this.btnQueryNavigateFirst.ItemShortcut = new BarShortcut((Keys.Control | Keys.PageUp));
            this.btnQueryNavigateFirst.LargeGlyph = EditorHostResources.first_32;
            this.btnQueryNavigateFirst.Name = "btnQueryNavigateFirst";
            toolTipTitleItem29.Text = "First";
            toolTipItem29.LeftIndent = 6;
            toolTipItem29.Text = "Navigate to first command.";
            superToolTip29.Items.Add(toolTipTitleItem29);
            superToolTip29.Items.Add(toolTipItem29);
            this.btnQueryNavigateFirst.SuperTip = superToolTip29;
            this.btnQueryNavigateFirst.ItemClick += new ItemClickEventHandler(this.FirstNavigateBarItemClick);
            // 
            // btnQueryNavigatePrevious
            // 
            this.btnQueryNavigatePrevious.Caption = "Previous";
            this.btnQueryNavigatePrevious.Description = "Navigate to previous command.";
            this.btnQueryNavigatePrevious.Glyph = EditorHostResources.rew_16;
            this.btnQueryNavigatePrevious.Id = 30;
            this.btnQueryNavigatePrevious.ItemShortcut = new BarShortcut((Keys.Control | Keys.Up));
            this.btnQueryNavigatePrevious.LargeGlyph = EditorHostResources.rew_32;
            this.btnQueryNavigatePrevious.Name = "btnQueryNavigatePrevious";
            toolTipTitleItem30.Text = "Previous";
            toolTipItem30.LeftIndent = 6;
            toolTipItem30.Text = "Navigate to previous command.";
            superToolTip30.Items.Add(toolTipTitleItem30);
            superToolTip30.Items.Add(toolTipItem30);
            this.btnQueryNavigatePrevious.SuperTip = superToolTip30;
            this.btnQueryNavigatePrevious.ItemClick += new ItemClickEventHandler(this.PreviousNavigateBarItemClick);
            // 
            // btnQueryNavigateCurrent
            // 
            this.btnQueryNavigateCurrent.Caption = "Current";
            this.btnQueryNavigateCurrent.Description = "Navigate to the beginning of current command.";
            this.btnQueryNavigateCurrent.Glyph = EditorHostResources.square_16;
            this.btnQueryNavigateCurrent.Id = 40;
            this.btnQueryNavigateCurrent.LargeGlyph = EditorHostResources.square_32;
            this.btnQueryNavigateCurrent.Name = "btnQueryNavigateCurrent";
            toolTipTitleItem31.Text = "Current";
            toolTipItem31.LeftIndent = 6;
            toolTipItem31.Text = "Navigate to the beginning of current command.";
            superToolTip31.Items.Add(toolTipTitleItem31);
            superToolTip31.Items.Add(toolTipItem31);
            this.btnQueryNavigateCurrent.SuperTip = superToolTip31;
            this.btnQueryNavigateCurrent.ItemClick += new ItemClickEventHandler(this.CurrentNavigateBarItemClick);
            // 
            // btnQueryNavigateNext
            // 
            this.btnQueryNavigateNext.Caption = "Next";
            this.btnQueryNavigateNext.Description = "Navigate to next command.";
            this.btnQueryNavigateNext.Glyph = EditorHostResources.forward_16;
            this.btnQueryNavigateNext.Id = 31;
            this.btnQueryNavigateNext.ItemShortcut = new BarShortcut((Keys.Control | Keys.Down));
            this.btnQueryNavigateNext.LargeGlyph = EditorHostResources.forward_32;
            this.btnQueryNavigateNext.Name = "btnQueryNavigateNext";
            toolTipTitleItem32.Text = "Next";
            toolTipItem32.LeftIndent = 6;
            toolTipItem32.Text = "Navigate to next command.";
            superToolTip32.Items.Add(toolTipTitleItem32);
            superToolTip32.Items.Add(toolTipItem32);
            this.btnQueryNavigateNext.SuperTip = superToolTip32;
            this.btnQueryNavigateNext.ItemClick += new ItemClickEventHandler(this.NextNavigateBarItemClick);
            // 
            // btnQueryNavigateLast
            // 
            this.btnQueryNavigateLast.Caption = "Last";
            this.btnQueryNavigateLast.Description = "Navigate to last command.";
            this.btnQueryNavigateLast.Glyph = EditorHostResources.last_16;
            this.btnQueryNavigateLast.Id = 32;
            this.btnQueryNavigateLast.ItemShortcut = new BarShortcut((Keys.Control | Keys.PageDown));
            this.btnQueryNavigateLast.LargeGlyph = EditorHostResources.last_32;
            this.btnQueryNavigateLast.Name = "btnQueryNavigateLast";
            toolTipTitleItem33.Text = "Last";
            toolTipItem33.LeftIndent = 6;
            toolTipItem33.Text = "Navigate to last command.";
            superToolTip33.Items.Add(toolTipTitleItem33);
            superToolTip33.Items.Add(toolTipItem33);
            this.btnQueryNavigateLast.SuperTip = superToolTip33;
            this.btnQueryNavigateLast.ItemClick += new ItemClickEventHandler(this.LastNavigateBarItemClick);
            // 
            // ribbonPageGroupDataSet
            // 
            this.ribbonPageGroupDataSet.AllowMinimize = false;
            this.ribbonPageGroupDataSet.Glyph = EditorHostResources.product_32;
            this.ribbonPageGroupDataSet.ItemLinks.Add(this.btnDataSetEdit);
            this.ribbonPageGroupDataSet.Name = "ribbonPageGroupDataSet";
            this.ribbonPageGroupDataSet.ShowCaptionButton = false;
            this.ribbonPageGroupDataSet.Text = "DataSet";
            // 
            // btnDataSetEdit
            // 
            this.btnDataSetEdit.Caption = "Edit";
            this.btnDataSetEdit.Description = "Edit dataset produced by previous execution.";
            this.btnDataSetEdit.Glyph = EditorHostResources.product_16;
            this.btnDataSetEdit.Id = 33;
            this.btnDataSetEdit.LargeGlyph = EditorHostResources.product_32;
            this.btnDataSetEdit.Name = "btnDataSetEdit";
            this.btnDataSetEdit.RibbonStyle = RibbonItemStyles.Large;
            toolTipTitleItem34.Text = "Edit dataset";
            toolTipItem34.LeftIndent = 6;
            toolTipItem34.Text = "Edit dataset produced by previous execution.";
            superToolTip34.Items.Add(toolTipTitleItem34);
            superToolTip34.Items.Add(toolTipItem34);
            this.btnDataSetEdit.SuperTip = superToolTip34;
            this.btnDataSetEdit.ItemClick += new ItemClickEventHandler(this.DataSetEditorBarItemClick);
            // 
            // ribbonPageGroupPrintGrid
            // 
            this.ribbonPageGroupPrintGrid.ItemLinks.Add(this.btnPrintGrid);
            this.ribbonPageGroupPrintGrid.ItemLinks.Add(this.btnPrintGridQuick);
            this.ribbonPageGroupPrintGrid.ItemLinks.Add(this.btnPrintReport, true);
            this.ribbonPageGroupPrintGrid.Name = "ribbonPageGroupPrintGrid";
            this.ribbonPageGroupPrintGrid.ShowCaptionButton = false;
            this.ribbonPageGroupPrintGrid.Text = "Print";
            // 
            // btnPrintGrid
            // 
            this.btnPrintGrid.Caption = "Print grid";
            this.btnPrintGrid.Description = "Print content displayed in grid.";
            this.btnPrintGrid.Glyph = EditorHostResources.preview_fav_16;
            this.btnPrintGrid.Id = 15;
            this.btnPrintGrid.ItemShortcut = new BarShortcut((Keys.Control | Keys.G));
            this.btnPrintGrid.LargeGlyph = EditorHostResources.preview_fav_32;
            this.btnPrintGrid.Name = "btnPrintGrid";
            toolTipTitleItem35.Text = "Print grid";
            toolTipItem35.LeftIndent = 6;
            toolTipItem35.Text = "Print content displayed in grid.";
            superToolTip35.Items.Add(toolTipTitleItem35);
            superToolTip35.Items.Add(toolTipItem35);
            this.btnPrintGrid.SuperTip = superToolTip35;
            this.btnPrintGrid.ItemClick += new ItemClickEventHandler(this.PrintGridItem_ItemClick);
            // 
            // btnPrintGridQuick
            // 
            this.btnPrintGridQuick.Caption = "Quick print grid";
            this.btnPrintGridQuick.Description = "Quick print content displayed in grid.";
            this.btnPrintGridQuick.Glyph = EditorHostResources.printer_fav_16;
            this.btnPrintGridQuick.Id = 16;
            this.btnPrintGridQuick.LargeGlyph = EditorHostResources.printer_fav_32;
            this.btnPrintGridQuick.Name = "btnPrintGridQuick";
            toolTipTitleItem36.Text = "Quick print grid";
            toolTipItem36.LeftIndent = 6;
            toolTipItem36.Text = "Quick print content displayed in grid.";
            superToolTip36.Items.Add(toolTipTitleItem36);
            superToolTip36.Items.Add(toolTipItem36);
            this.btnPrintGridQuick.SuperTip = superToolTip36;
            this.btnPrintGridQuick.ItemClick += new ItemClickEventHandler(this.PrintGridQuickItem_ItemClick);
            // 
            // btnPrintReport
            // 
            this.btnPrintReport.Caption = "Report";
            this.btnPrintReport.Description = "Create report from content displayed in grid.";
            this.btnPrintReport.Glyph = EditorHostResources.catalog_16;
            this.btnPrintReport.Id = 42;
            this.btnPrintReport.ItemShortcut = new BarShortcut((Keys.Control | Keys.R));
            this.btnPrintReport.LargeGlyph = EditorHostResources.catalog_32;
            this.btnPrintReport.Name = "btnPrintReport";
            toolTipTitleItem37.Text = "Report";
            toolTipItem37.LeftIndent = 6;
            toolTipItem37.Text = "Create report from content displayed in grid.";
            superToolTip37.Items.Add(toolTipTitleItem37);
            superToolTip37.Items.Add(toolTipItem37);
            this.btnPrintReport.SuperTip = superToolTip37;
            this.btnPrintReport.ItemClick += new ItemClickEventHandler(this.ShowReportBarItemClick);
            // 
            // ribbonGroupFile
            // 
            this.ribbonGroupFile.Glyph = ((Image)(resources.GetObject("ribbonGroupFile.Glyph")));
            this.ribbonGroupFile.Name = "ribbonGroupFile";
            this.ribbonGroupFile.ShowCaptionButton = false;
            this.ribbonGroupFile.Text = "File";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.Glyph = ((Image)(resources.GetObject("ribbonPageGroup2.Glyph")));
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.ShowCaptionButton = false;
            this.ribbonPageGroup2.Text = "File";
            // 
            // popupEditor
            // 
            this.popupEditor.ItemLinks.Add(this.btnEditCut);
            this.popupEditor.ItemLinks.Add(this.btnEditCopy);
            this.popupEditor.ItemLinks.Add(this.btnEditCopyRtf);
            this.popupEditor.ItemLinks.Add(this.btnEditPaste);
            this.popupEditor.ItemLinks.Add(this.btnQueryExecute, true);
            this.popupEditor.ItemLinks.Add(this.btnQueryScriptInfo);
            this.popupEditor.ItemLinks.Add(this.btnConnectionChangeConnection);
            this.popupEditor.ItemLinks.Add(this.btnFind, true);
            this.popupEditor.ItemLinks.Add(this.btnReplace);
            this.popupEditor.ItemLinks.Add(this.btnGotoLine);
            this.popupEditor.ItemLinks.Add(this.btnBookmarksToggle, true);
            this.popupEditor.ItemLinks.Add(this.btnBookmarksPrevious);
            this.popupEditor.ItemLinks.Add(this.btnBookmarksNext);
            this.popupEditor.ItemLinks.Add(this.btnBookmarksClear);
            this.popupEditor.ItemLinks.Add(this.btnEditFoldAll, true);
            this.popupEditor.ItemLinks.Add(this.btnEditUnfoldAll);
            this.popupEditor.Name = "popupEditor";
            this.popupEditor.Ribbon = this.ribbon;
            // 
            // btnEditFoldAll
            // 
            this.btnEditFoldAll.Caption = "Fold all";
            this.btnEditFoldAll.Description = "Fold all regions";
            this.btnEditFoldAll.Glyph = EditorHostResources.delete_16;
            this.btnEditFoldAll.Id = 50;
            this.btnEditFoldAll.LargeGlyph = EditorHostResources.delete_32;
            this.btnEditFoldAll.Name = "btnEditFoldAll";
            toolTipTitleItem38.Text = "Fold all";
            toolTipItem38.LeftIndent = 6;
            toolTipItem38.Text = "Fold all regions";
            superToolTip38.Items.Add(toolTipTitleItem38);
            superToolTip38.Items.Add(toolTipItem38);
            this.btnEditFoldAll.SuperTip = superToolTip38;
            this.btnEditFoldAll.ItemClick += new ItemClickEventHandler(this.FoldAllItem_ItemClick);
            // 
            // btnEditUnfoldAll
            // 
            this.btnEditUnfoldAll.Caption = "Unfold all";
            this.btnEditUnfoldAll.Description = "Unfold all regions";
            this.btnEditUnfoldAll.Glyph = EditorHostResources.add_16;
            this.btnEditUnfoldAll.Id = 51;
            this.btnEditUnfoldAll.LargeGlyph = EditorHostResources.add_32;
            this.btnEditUnfoldAll.Name = "btnEditUnfoldAll";
            toolTipTitleItem39.Text = "Unfold all";
            toolTipItem39.LeftIndent = 6;
            toolTipItem39.Text = "Unfold all regions";
            superToolTip39.Items.Add(toolTipTitleItem39);
            superToolTip39.Items.Add(toolTipItem39);
            this.btnEditUnfoldAll.SuperTip = superToolTip39;
            this.btnEditUnfoldAll.ItemClick += new ItemClickEventHandler(this.UnfoldAllItem_ItemClick);
            // 
            // btnStatusProvider
            // 
            this.btnStatusProvider.Alignment = BarItemLinkAlignment.Right;
            this.btnStatusProvider.Id = 47;
            this.btnStatusProvider.Name = "btnStatusProvider";
            this.btnStatusProvider.TextAlignment = StringAlignment.Near;
            this.btnStatusProvider.Width = 100;
            // 
            // btnStatusConnectionString
            // 
            this.btnStatusConnectionString.Alignment = BarItemLinkAlignment.Right;
            this.btnStatusConnectionString.Id = 48;
            this.btnStatusConnectionString.Name = "btnStatusConnectionString";
            this.btnStatusConnectionString.TextAlignment = StringAlignment.Near;
            this.btnStatusConnectionString.Width = 200;
            // 
            // btnStatusExecutionTime
            // 
            this.btnStatusExecutionTime.Alignment = BarItemLinkAlignment.Right;
            this.btnStatusExecutionTime.Id = 49;
            this.btnStatusExecutionTime.Name = "btnStatusExecutionTime";
            this.btnStatusExecutionTime.TextAlignment = StringAlignment.Near;
            this.btnStatusExecutionTime.Width = 100;
            // 
            // backgroundWorker2
            // 
            this.saveWorker.DoWork += new DoWorkEventHandler(this.ExecuteWorker_DoWork);
            this.saveWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.ExecuteWorker_RunWorkerCompleted);
            // 
            // backgroundWorker3
            // 
            this.loadWorker.DoWork += new DoWorkEventHandler(this.CheckWorker_DoWork);
            this.loadWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.CheckWorker_RunWorkerCompleted);
            // 
            // btnStatusCursorPosition
            // 
            this.btnStatusCursorPosition.Alignment = BarItemLinkAlignment.Right;
            this.btnStatusCursorPosition.Id = 53;
            this.btnStatusCursorPosition.Name = "btnStatusCursorPosition";
            this.btnStatusCursorPosition.TextAlignment = StringAlignment.Near;
            this.btnStatusCursorPosition.Width = 60;
            // 
            // EditorHost
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(845, 660);
            this.Controls.Add(this.editor);
            this.Controls.Add(this.panelContainer);
            this.Controls.Add(this.hideContainerRight);
            this.IsBackupSaved = true;
            this.Name = "EditorHost";
            this.Text = "SqlEditor";
            this.StyleChanged += new EventHandler(this.EditorHost_BackColorChanged);
            this.Controls.SetChildIndex(this.ribbon, 0);
            this.Controls.SetChildIndex(this.ribbonStatusBar, 0);
            this.Controls.SetChildIndex(this.hideContainerRight, 0);
            this.Controls.SetChildIndex(this.panelContainer, 0);
            this.Controls.SetChildIndex(this.editor, 0);
            ((ISupportInitialize)(this.ribbon)).EndInit();
            ((ISupportInitialize)(this.dockManager)).EndInit();
            this.hideContainerRight.ResumeLayout(false);
            this.dockScriptStick.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.panelContainer.ResumeLayout(false);
            this.dockGrid.ResumeLayout(false);
            this.dockGrid_Container.ResumeLayout(false);
            this.dockParseErrors.ResumeLayout(false);
            this.dockParseErrors_Container.ResumeLayout(false);
            this.dockCommandOutput.ResumeLayout(false);
            this.dockCommandOutput_Container.ResumeLayout(false);
            ((ISupportInitialize)(this.popupEditor)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
