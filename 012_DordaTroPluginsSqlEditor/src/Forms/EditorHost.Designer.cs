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
            this.autoHideContainer = new AutoHideContainer();
            this.scriptDockPanel = new DockPanel();
            this.scriptContainer = new ControlContainer();
            this.scriptControl = new ScriptControl();
            this.panelContainer = new DockPanel();
            this.resultsDockPanel = new DockPanel();
            this.resultsContainer = new ControlContainer();
            this.grid = new DordaTro.Plugins.Grid.Forms.Grid();
            this.parseErrorsPanel = new DockPanel();
            this.parseErrorsContainer = new ControlContainer();
            this.parseErrorsDock = new ParseErrorsDock();
            this.outputPanel = new DockPanel();
            this.outputContainer = new ControlContainer();
            this.commandOutputDock = new CommandOutputDock();
            this.editor = new EditorControl();
            this.document = new Alsing.SourceCode.SyntaxDocument(this.components);
            this.executeWorker = new BackgroundWorker();
            this.ribbonPageCategory = new RibbonPageCategory();
            this.ribbonPage1 = new RibbonPage();
            this.ribbonPageGroup10 = new RibbonPageGroup();
            this.barButtonItem35 = new BarButtonItem();
            this.barButtonItem30 = new BarButtonItem();
            this.barButtonItem31 = new BarButtonItem();
            this.ribbonPageGroup1 = new RibbonPageGroup();
            this.barButtonItem1 = new BarButtonItem();
            this.barButtonItem2 = new BarButtonItem();
            this.ribbonPageGroup9 = new RibbonPageGroup();
            this.barButtonItem26 = new BarButtonItem();
            this.barButtonItem27 = new BarButtonItem();
            this.barButtonItem28 = new BarButtonItem();
            this.barButtonItem29 = new BarButtonItem();
            this.ribbonPageGroup3 = new RibbonPageGroup();
            this.barButtonItem3 = new BarButtonItem();
            this.barButtonItem4 = new BarButtonItem();
            this.barButtonItem5 = new BarButtonItem();
            this.ribbonPageGroup4 = new RibbonPageGroup();
            this.barButtonItem6 = new BarButtonItem();
            this.barButtonItem7 = new BarButtonItem();
            this.barButtonItem8 = new BarButtonItem();
            this.barButtonItem9 = new BarButtonItem();
            this.ribbonPageGroup6 = new RibbonPageGroup();
            this.barButtonItem12 = new BarButtonItem();
            this.barButtonItem13 = new BarButtonItem();
            this.barButtonItem14 = new BarButtonItem();
            this.barButtonItem15 = new BarButtonItem();
            this.ribbonPage2 = new RibbonPage();
            this.ribbonPageGroup12 = new RibbonPageGroup();
            this.barButtonItem38 = new BarButtonItem();
            this.barButtonItem39 = new BarButtonItem();
            this.ribbonPageGroup7 = new RibbonPageGroup();
            this.barButtonItem33 = new BarButtonItem();
            this.barButtonItem16 = new BarButtonItem();
            this.barButtonGroup1 = new BarButtonGroup();
            this.barButtonItem17 = new BarButtonItem();
            this.barButtonItem18 = new BarButtonItem();
            this.barButtonItem19 = new BarButtonItem();
            this.barButtonItem20 = new BarButtonItem();
            this.barButtonGroup2 = new BarButtonGroup();
            this.barButtonItem21 = new BarButtonItem();
            this.barButtonItem22 = new BarButtonItem();
            this.barButtonItem32 = new BarButtonItem();
            this.barButtonItem23 = new BarButtonItem();
            this.barButtonItem24 = new BarButtonItem();
            this.ribbonPageGroup8 = new RibbonPageGroup();
            this.barButtonItem25 = new BarButtonItem();
            this.ribbonPageGroup5 = new RibbonPageGroup();
            this.barButtonItem10 = new BarButtonItem();
            this.barButtonItem11 = new BarButtonItem();
            this.barButtonItem34 = new BarButtonItem();
            this.ribbonPageGroup11 = new RibbonPageGroup();
            this.ribbonPageGroup2 = new RibbonPageGroup();
            this.alertControl = new AlertControl(this.components);
            this.popupMenu = new PopupMenu(this.components);
            this.barButtonItem36 = new BarButtonItem();
            this.barButtonItem37 = new BarButtonItem();
            this.barStaticItem1 = new BarStaticItem();
            this.barStaticItem2 = new BarStaticItem();
            this.barStaticItem3 = new BarStaticItem();
            this.saveWorker = new BackgroundWorker();
            this.loadWorker = new BackgroundWorker();
            this.barStaticItem4 = new BarStaticItem();
            ((ISupportInitialize)(this.ribbon)).BeginInit();
            ((ISupportInitialize)(this.dockManager)).BeginInit();
            this.autoHideContainer.SuspendLayout();
            this.scriptDockPanel.SuspendLayout();
            this.scriptContainer.SuspendLayout();
            this.panelContainer.SuspendLayout();
            this.resultsDockPanel.SuspendLayout();
            this.resultsContainer.SuspendLayout();
            this.parseErrorsPanel.SuspendLayout();
            this.parseErrorsContainer.SuspendLayout();
            this.outputPanel.SuspendLayout();
            this.outputContainer.SuspendLayout();
            ((ISupportInitialize)(this.popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.ExpandCollapseItem.Name = "";
            this.ribbon.Items.AddRange(new BarItem[] {
                this.barButtonItem1,
                this.barButtonItem2,
                this.barButtonItem3,
                this.barButtonItem4,
                this.barButtonItem5,
                this.barButtonItem6,
                this.barButtonItem7,
                this.barButtonItem8,
                this.barButtonItem9,
                this.barButtonItem10,
                this.barButtonItem11,
                this.barButtonItem12,
                this.barButtonItem13,
                this.barButtonItem14,
                this.barButtonItem15,
                this.barButtonItem16,
                this.barButtonGroup1,
                this.barButtonItem17,
                this.barButtonItem18,
                this.barButtonItem19,
                this.barButtonItem20,
                this.barButtonGroup2,
                this.barButtonItem21,
                this.barButtonItem22,
                this.barButtonItem23,
                this.barButtonItem24,
                this.barButtonItem25,
                this.barButtonItem26,
                this.barButtonItem27,
                this.barButtonItem28,
                this.barButtonItem29,
                this.barButtonItem30,
                this.barButtonItem31,
                this.barButtonItem32,
                this.barButtonItem33,
                this.barButtonItem34,
                this.barButtonItem35,
                this.barStaticItem1,
                this.barStaticItem2,
                this.barStaticItem3,
                this.barButtonItem36,
                this.barButtonItem37,
                this.barStaticItem4,
                this.barButtonItem38,
                this.barButtonItem39});
            this.ribbon.MaxItemId = 56;
            this.ribbon.PageCategories.AddRange(new RibbonPageCategory[] {
                this.ribbonPageCategory});
            this.ribbon.SelectedPage = this.ribbonPage1;
            this.ribbon.Size = new Size(845, 150);
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.barStaticItem4, true);
            this.ribbonStatusBar.ItemLinks.Add(this.barStaticItem1, true);
            this.ribbonStatusBar.ItemLinks.Add(this.barStaticItem2, true);
            this.ribbonStatusBar.ItemLinks.Add(this.barStaticItem3, true);
            this.ribbonStatusBar.Location = new Point(0, 637);
            this.ribbonStatusBar.Size = new Size(845, 23);
            // 
            // dockManager
            // 
            this.dockManager.AutoHideContainers.AddRange(new AutoHideContainer[] {
                this.autoHideContainer});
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
            this.autoHideContainer.BackColor = Color.FromArgb(249, 249, 251);
            this.autoHideContainer.Controls.Add(this.scriptDockPanel);
            this.autoHideContainer.Dock = DockStyle.Right;
            this.autoHideContainer.Location = new Point(826, 150);
            this.autoHideContainer.Name = "hideContainerRight";
            this.autoHideContainer.Size = new Size(19, 487);
            // 
            // dockScriptStick
            // 
            this.scriptDockPanel.Appearance.BackColor = Color.FromArgb(249, 249, 251);
            this.scriptDockPanel.Appearance.Options.UseBackColor = true;
            this.scriptDockPanel.Controls.Add(this.scriptContainer);
            this.scriptDockPanel.Dock = DockingStyle.Right;
            this.scriptDockPanel.ID = new Guid("c8f56e3f-2801-4a69-b85c-717722494841");
            this.scriptDockPanel.Location = new Point(0, 0);
            this.scriptDockPanel.Name = "dockScriptStick";
            this.scriptDockPanel.OriginalSize = new Size(200, 200);
            this.scriptDockPanel.SavedDock = DockingStyle.Right;
            this.scriptDockPanel.SavedIndex = 1;
            this.scriptDockPanel.Size = new Size(200, 489);
            this.scriptDockPanel.Text = "Scipt stick";
            this.scriptDockPanel.Visibility = DockVisibility.AutoHide;
            // 
            // dockPanel1_Container
            // 
            this.scriptContainer.Controls.Add(this.scriptControl);
            this.scriptContainer.Location = new Point(3, 25);
            this.scriptContainer.Name = "dockPanel1_Container";
            this.scriptContainer.Size = new Size(194, 461);
            this.scriptContainer.TabIndex = 0;
            // 
            // scriptStick
            // 
            this.scriptControl.CanExecuteScript = false;
            this.scriptControl.Connection = null;
            this.scriptControl.Dock = DockStyle.Fill;
            this.scriptControl.Location = new Point(0, 0);
            this.scriptControl.Name = "scriptStick";
            this.scriptControl.Size = new Size(194, 461);
            this.scriptControl.TabIndex = 0;
            this.scriptControl.GetConnection += new EventHandler<ScriptControl.GetConnectionEventArgs>(this.ScriptControl_GetConnection);
            this.scriptControl.InfoMessage += new EventHandler<DordaTro.SqlScript.SqlPythiaScript.InfoMessageEventArgs>(this.ScriptControl_InfoMessage);
            // 
            // panelContainer
            // 
            this.panelContainer.ActiveChild = this.resultsDockPanel;
            this.panelContainer.Appearance.BackColor = Color.FromArgb(249, 249, 251);
            this.panelContainer.Appearance.Options.UseBackColor = true;
            this.panelContainer.Controls.Add(this.resultsDockPanel);
            this.panelContainer.Controls.Add(this.parseErrorsPanel);
            this.panelContainer.Controls.Add(this.outputPanel);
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
            this.resultsDockPanel.Appearance.BackColor = Color.FromArgb(249, 249, 251);
            this.resultsDockPanel.Appearance.Options.UseBackColor = true;
            this.resultsDockPanel.Controls.Add(this.resultsContainer);
            this.resultsDockPanel.Dock = DockingStyle.Fill;
            this.resultsDockPanel.FloatVertical = true;
            this.resultsDockPanel.ID = new Guid("f7189ffe-322f-4bd0-ac83-7dab5d4701c1");
            this.resultsDockPanel.Location = new Point(3, 25);
            this.resultsDockPanel.Name = "dockGrid";
            this.resultsDockPanel.Options.AllowFloating = false;
            this.resultsDockPanel.Options.FloatOnDblClick = false;
            this.resultsDockPanel.Options.ShowAutoHideButton = false;
            this.resultsDockPanel.Options.ShowCloseButton = false;
            this.resultsDockPanel.OriginalSize = new Size(822, 255);
            this.resultsDockPanel.Size = new Size(820, 260);
            this.resultsDockPanel.Text = "Data";
            // 
            // dockGrid_Container
            // 
            this.resultsContainer.Controls.Add(this.grid);
            this.resultsContainer.Location = new Point(0, 0);
            this.resultsContainer.Name = "dockGrid_Container";
            this.resultsContainer.Size = new Size(820, 260);
            this.resultsContainer.TabIndex = 0;
            // 
            // GridData
            // 
            this.grid.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.grid.DataMember = null;
            this.grid.DataSource = null;
            this.grid.Dock = DockStyle.Fill;
            this.grid.IsModified = false;
            this.grid.LeftBarExpanded = true;
            this.grid.Location = new Point(0, 0);
            this.grid.Name = "GridData";
            this.grid.ReadOnly = true;
            this.grid.RightBarExpanded = false;
            this.grid.Size = new Size(820, 260);
            this.grid.TabIndex = 0;
            // 
            // dockParseErrors
            // 
            this.parseErrorsPanel.Appearance.BackColor = Color.FromArgb(249, 249, 251);
            this.parseErrorsPanel.Appearance.Options.UseBackColor = true;
            this.parseErrorsPanel.Controls.Add(this.parseErrorsContainer);
            this.parseErrorsPanel.Dock = DockingStyle.Fill;
            this.parseErrorsPanel.ID = new Guid("1e4f1083-2ea1-40f2-b7ed-e81dbd76485c");
            this.parseErrorsPanel.Location = new Point(3, 25);
            this.parseErrorsPanel.Name = "dockParseErrors";
            this.parseErrorsPanel.OriginalSize = new Size(822, 255);
            this.parseErrorsPanel.Size = new Size(820, 260);
            this.parseErrorsPanel.Text = "Errors";
            this.parseErrorsPanel.DockChanged += new EventHandler(this.ErrorsDock_DockStateChanged);
            // 
            // dockParseErrors_Container
            // 
            this.parseErrorsContainer.Controls.Add(this.parseErrorsDock);
            this.parseErrorsContainer.Location = new Point(0, 0);
            this.parseErrorsContainer.Name = "dockParseErrors_Container";
            this.parseErrorsContainer.Size = new Size(820, 260);
            this.parseErrorsContainer.TabIndex = 0;
            // 
            // ctrlParseErrors
            // 
            this.parseErrorsDock.Dock = DockStyle.Fill;
            this.parseErrorsDock.Location = new Point(0, 0);
            this.parseErrorsDock.Name = "ctrlParseErrors";
            this.parseErrorsDock.ScriptOffset = new Point(0, 0);
            this.parseErrorsDock.Size = new Size(820, 260);
            this.parseErrorsDock.TabIndex = 0;
            this.parseErrorsDock.ErrorDoubleClick += new EventHandler<ParseErrorsDock.ParseErrorEventArgs>(this.ParseErrorDockDoubleClick);
            // 
            // dockCommandOutput
            // 
            this.outputPanel.Appearance.BackColor = Color.FromArgb(249, 249, 251);
            this.outputPanel.Appearance.Options.UseBackColor = true;
            this.outputPanel.Controls.Add(this.outputContainer);
            this.outputPanel.Dock = DockingStyle.Fill;
            this.outputPanel.ID = new Guid("5abbd343-2340-4763-9fdc-f462c47a679d");
            this.outputPanel.Location = new Point(3, 25);
            this.outputPanel.Name = "dockCommandOutput";
            this.outputPanel.OriginalSize = new Size(822, 255);
            this.outputPanel.Size = new Size(820, 260);
            this.outputPanel.Text = "Output";
            this.outputPanel.DockChanged += new EventHandler(this.ResultDockDockStateChanged);
            // 
            // dockCommandOutput_Container
            // 
            this.outputContainer.Controls.Add(this.commandOutputDock);
            this.outputContainer.Location = new Point(0, 0);
            this.outputContainer.Name = "dockCommandOutput_Container";
            this.outputContainer.Size = new Size(820, 260);
            this.outputContainer.TabIndex = 0;
            // 
            // ctrlCommandOutput
            // 
            this.commandOutputDock.Dock = DockStyle.Fill;
            this.commandOutputDock.Location = new Point(0, 0);
            this.commandOutputDock.Name = "ctrlCommandOutput";
            this.commandOutputDock.Size = new Size(820, 260);
            this.commandOutputDock.SplitterPosition = 300;
            this.commandOutputDock.TabIndex = 0;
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
            this.ribbon.SetPopupContextMenu(this.editor, this.popupMenu);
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
            this.ribbonPageCategory.Color = Color.Empty;
            this.ribbonPageCategory.Name = "ribbonPageCategoryScript";
            this.ribbonPageCategory.Pages.AddRange(new RibbonPage[] {
                this.ribbonPage1,
                this.ribbonPage2});
            this.ribbonPageCategory.Text = "Script";
            // 
            // ribbonPageEdit
            // 
            this.ribbonPage1.Groups.AddRange(new RibbonPageGroup[] {
                this.ribbonPageGroup10,
                this.ribbonPageGroup1,
                this.ribbonPageGroup9,
                this.ribbonPageGroup3,
                this.ribbonPageGroup4,
                this.ribbonPageGroup6});
            this.ribbonPage1.Name = "ribbonPageEdit";
            this.ribbonPage1.Text = "Edit";
            // 
            // ribbonPageGroupFile
            // 
            this.ribbonPageGroup10.Glyph = EditorHostResources.document_32;
            this.ribbonPageGroup10.ItemLinks.Add(this.barButtonItem35);
            this.ribbonPageGroup10.ItemLinks.Add(this.barButtonItem30);
            this.ribbonPageGroup10.ItemLinks.Add(this.barButtonItem31);
            this.ribbonPageGroup10.Name = "ribbonPageGroupFile";
            this.ribbonPageGroup10.ShowCaptionButton = false;
            this.ribbonPageGroup10.Text = "File";
            // 
            // btnFileSave
            // 
            this.barButtonItem35.Caption = "&Save";
            this.barButtonItem35.Description = "Save current file.";
            this.barButtonItem35.Glyph = EditorHostResources.diskette_16;
            this.barButtonItem35.Id = 43;
            this.barButtonItem35.ItemShortcut = new BarShortcut((Keys.Control | Keys.S));
            this.barButtonItem35.LargeGlyph = EditorHostResources.diskette_32;
            this.barButtonItem35.Name = "btnFileSave";
            toolTipTitleItem1.Text = "Save";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Save current file.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.barButtonItem35.SuperTip = superToolTip1;
            this.barButtonItem35.ItemClick += new ItemClickEventHandler(this.SaveFileBarItemClick);
            // 
            // btnFileImport
            // 
            this.barButtonItem30.Caption = "Import";
            this.barButtonItem30.Description = "Import script from another file.";
            this.barButtonItem30.Glyph = EditorHostResources.files_16;
            this.barButtonItem30.Id = 38;
            this.barButtonItem30.ItemShortcut = new BarShortcut((Keys.Control | Keys.O));
            this.barButtonItem30.LargeGlyph = EditorHostResources.files_32;
            this.barButtonItem30.Name = "btnFileImport";
            this.barButtonItem30.RibbonStyle = ((RibbonItemStyles)((RibbonItemStyles.SmallWithText | RibbonItemStyles.SmallWithoutText)));
            toolTipTitleItem2.Text = "Import";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Import script from another file.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.barButtonItem30.SuperTip = superToolTip2;
            this.barButtonItem30.ItemClick += new ItemClickEventHandler(this.OpenFileBarItemClick);
            // 
            // btnFileExport
            // 
            this.barButtonItem31.Caption = "Export";
            this.barButtonItem31.Description = "Export script to another file.";
            this.barButtonItem31.Glyph = EditorHostResources.floppy_disk_16;
            this.barButtonItem31.Id = 39;
            this.barButtonItem31.LargeGlyph = EditorHostResources.floppy_disk_32;
            this.barButtonItem31.Name = "btnFileExport";
            this.barButtonItem31.RibbonStyle = ((RibbonItemStyles)((RibbonItemStyles.SmallWithText | RibbonItemStyles.SmallWithoutText)));
            toolTipTitleItem3.Text = "Export";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Export script to another file.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.barButtonItem31.SuperTip = superToolTip3;
            this.barButtonItem31.ItemClick += new ItemClickEventHandler(this.SaveFileAsBarItemClick);
            // 
            // ribbonPageGroupUndoRedo
            // 
            this.ribbonPageGroup1.AllowMinimize = false;
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.Glyph = EditorHostResources.undo_32;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem1);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem2);
            this.ribbonPageGroup1.Name = "ribbonPageGroupUndoRedo";
            this.ribbonPageGroup1.ShowCaptionButton = false;
            this.ribbonPageGroup1.Text = "Undo / Redo";
            // 
            // btnUndo
            // 
            this.barButtonItem1.Caption = "Undo";
            this.barButtonItem1.Description = "Undo last action.";
            this.barButtonItem1.Glyph = EditorHostResources.undo_16;
            this.barButtonItem1.Id = 6;
            this.barButtonItem1.ItemShortcut = new BarShortcut((Keys.Control | Keys.Z));
            this.barButtonItem1.LargeGlyph = EditorHostResources.undo_32;
            this.barButtonItem1.Name = "btnUndo";
            this.barButtonItem1.RibbonStyle = RibbonItemStyles.Large;
            toolTipTitleItem4.Text = "Undo";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Undo last action.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.barButtonItem1.SuperTip = superToolTip4;
            this.barButtonItem1.ItemClick += new ItemClickEventHandler(this.UndoItem_ItemClick);
            // 
            // btnRedo
            // 
            this.barButtonItem2.Caption = "Redo";
            this.barButtonItem2.Description = "Redo next action.";
            this.barButtonItem2.Glyph = EditorHostResources.redo_16;
            this.barButtonItem2.Id = 7;
            this.barButtonItem2.ItemShortcut = new BarShortcut((Keys.Control | Keys.Y));
            this.barButtonItem2.LargeGlyph = EditorHostResources.redo_32;
            this.barButtonItem2.Name = "btnRedo";
            this.barButtonItem2.RibbonStyle = RibbonItemStyles.Large;
            toolTipTitleItem5.Text = "Redo";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "Redo next action.";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.barButtonItem2.SuperTip = superToolTip5;
            this.barButtonItem2.ItemClick += new ItemClickEventHandler(this.RedoItem_ItemClick);
            // 
            // ribbonPageGroupEdit
            // 
            this.ribbonPageGroup9.Glyph = EditorHostResources.paste_32;
            this.ribbonPageGroup9.ItemLinks.Add(this.barButtonItem26);
            this.ribbonPageGroup9.ItemLinks.Add(this.barButtonItem27);
            this.ribbonPageGroup9.ItemLinks.Add(this.barButtonItem28);
            this.ribbonPageGroup9.ItemLinks.Add(this.barButtonItem29);
            this.ribbonPageGroup9.Name = "ribbonPageGroupEdit";
            this.ribbonPageGroup9.ShowCaptionButton = false;
            this.ribbonPageGroup9.Text = "Edit";
            // 
            // btnEditPaste
            // 
            this.barButtonItem26.Caption = "Paste";
            this.barButtonItem26.Description = "Paste from clipboard.";
            this.barButtonItem26.Glyph = EditorHostResources.paste_16;
            this.barButtonItem26.Id = 34;
            this.barButtonItem26.ItemShortcut = new BarShortcut((Keys.Control | Keys.V));
            this.barButtonItem26.LargeGlyph = EditorHostResources.paste_32;
            this.barButtonItem26.Name = "btnEditPaste";
            toolTipTitleItem6.Text = "Paste";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "Paste from clipboard.";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.barButtonItem26.SuperTip = superToolTip6;
            this.barButtonItem26.ItemClick += new ItemClickEventHandler(this.PasteItem_ItemClick);
            // 
            // btnEditCut
            // 
            this.barButtonItem27.Caption = "Cut";
            this.barButtonItem27.Description = "Cut selected text into clipboard.";
            this.barButtonItem27.Glyph = EditorHostResources.scissors_16;
            this.barButtonItem27.Id = 35;
            this.barButtonItem27.ItemShortcut = new BarShortcut((Keys.Control | Keys.X));
            this.barButtonItem27.LargeGlyph = EditorHostResources.scissors_32;
            this.barButtonItem27.Name = "btnEditCut";
            toolTipTitleItem7.Text = "Cut";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "Cut selected text into clipboard.";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.barButtonItem27.SuperTip = superToolTip7;
            this.barButtonItem27.ItemClick += new ItemClickEventHandler(this.CutItem_ItemClick);
            // 
            // btnEditCopy
            // 
            this.barButtonItem28.Caption = "Copy";
            this.barButtonItem28.Description = "Copy selected text into clipboard.";
            this.barButtonItem28.Glyph = EditorHostResources.copy_16;
            this.barButtonItem28.Id = 36;
            this.barButtonItem28.ItemShortcut = new BarShortcut((Keys.Control | Keys.C));
            this.barButtonItem28.LargeGlyph = EditorHostResources.copy_32;
            this.barButtonItem28.Name = "btnEditCopy";
            toolTipTitleItem8.Text = "Copy";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "Copy selected text into clipboard.";
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem8);
            this.barButtonItem28.SuperTip = superToolTip8;
            this.barButtonItem28.ItemClick += new ItemClickEventHandler(this.CopyItem_ItemClick);
            // 
            // btnEditCopyRtf
            // 
            this.barButtonItem29.Caption = "Copy (rtf)";
            this.barButtonItem29.Description = "Copy selected text into clipboard with formatting.";
            this.barButtonItem29.Glyph = EditorHostResources.copy_write_16;
            this.barButtonItem29.Id = 37;
            this.barButtonItem29.LargeGlyph = EditorHostResources.copy_write_32;
            this.barButtonItem29.Name = "btnEditCopyRtf";
            toolTipTitleItem9.Text = "Copy (rtf)";
            toolTipItem9.LeftIndent = 6;
            toolTipItem9.Text = "Copy selected text into clipboard with formatting.";
            superToolTip9.Items.Add(toolTipTitleItem9);
            superToolTip9.Items.Add(toolTipItem9);
            this.barButtonItem29.SuperTip = superToolTip9;
            this.barButtonItem29.ItemClick += new ItemClickEventHandler(this.CopyAsRtfItem_ItemClick);
            // 
            // ribbonPageGroupFind
            // 
            this.ribbonPageGroup3.AllowMinimize = false;
            this.ribbonPageGroup3.Glyph = EditorHostResources.binoculars_32;
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem3);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem4);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem5);
            this.ribbonPageGroup3.Name = "ribbonPageGroupFind";
            this.ribbonPageGroup3.ShowCaptionButton = false;
            this.ribbonPageGroup3.Text = "Find";
            // 
            // btnFind
            // 
            this.barButtonItem3.Caption = "Find";
            this.barButtonItem3.Description = "Find text in script.";
            this.barButtonItem3.Glyph = EditorHostResources.binoculars_16;
            this.barButtonItem3.Id = 8;
            this.barButtonItem3.ItemShortcut = new BarShortcut((Keys.Control | Keys.F));
            this.barButtonItem3.LargeGlyph = EditorHostResources.binoculars_32;
            this.barButtonItem3.Name = "btnFind";
            this.barButtonItem3.RibbonStyle = RibbonItemStyles.Large;
            toolTipTitleItem10.Text = "Find";
            toolTipItem10.LeftIndent = 6;
            toolTipItem10.Text = "Find text in script.";
            superToolTip10.Items.Add(toolTipTitleItem10);
            superToolTip10.Items.Add(toolTipItem10);
            this.barButtonItem3.SuperTip = superToolTip10;
            this.barButtonItem3.ItemClick += new ItemClickEventHandler(this.FindItem_ItemClick);
            // 
            // btnReplace
            // 
            this.barButtonItem4.Caption = "Replace";
            this.barButtonItem4.Description = "Replace text in script.";
            this.barButtonItem4.Glyph = EditorHostResources.replace_b_16;
            this.barButtonItem4.Id = 9;
            this.barButtonItem4.ItemShortcut = new BarShortcut((Keys.Control | Keys.H));
            this.barButtonItem4.LargeGlyph = EditorHostResources.replace_b_32;
            this.barButtonItem4.Name = "btnReplace";
            toolTipTitleItem11.Text = "Replace";
            toolTipItem11.LeftIndent = 6;
            toolTipItem11.Text = "Replace text in script.";
            superToolTip11.Items.Add(toolTipTitleItem11);
            superToolTip11.Items.Add(toolTipItem11);
            this.barButtonItem4.SuperTip = superToolTip11;
            this.barButtonItem4.ItemClick += new ItemClickEventHandler(this.ReplaceItem_ItemClick);
            // 
            // btnGotoLine
            // 
            this.barButtonItem5.Caption = "Goto line";
            this.barButtonItem5.Description = "Go to specific line.";
            this.barButtonItem5.Glyph = EditorHostResources.hand_16;
            this.barButtonItem5.Id = 10;
            this.barButtonItem5.ItemShortcut = new BarShortcut((Keys.Control | Keys.L));
            this.barButtonItem5.LargeGlyph = EditorHostResources.hand_32;
            this.barButtonItem5.Name = "btnGotoLine";
            toolTipTitleItem12.Text = "Goto line";
            toolTipItem12.LeftIndent = 6;
            toolTipItem12.Text = "Go to specific line.";
            superToolTip12.Items.Add(toolTipTitleItem12);
            superToolTip12.Items.Add(toolTipItem12);
            this.barButtonItem5.SuperTip = superToolTip12;
            this.barButtonItem5.ItemClick += new ItemClickEventHandler(this.GotoLineItem_ItemClick);
            // 
            // ribbonPageGroupPrint
            // 
            this.ribbonPageGroup4.Glyph = EditorHostResources.preview_32;
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItem6);
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItem7);
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItem8);
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItem9);
            this.ribbonPageGroup4.Name = "ribbonPageGroupPrint";
            this.ribbonPageGroup4.ShowCaptionButton = false;
            this.ribbonPageGroup4.Text = "Print";
            // 
            // btnPrintPreview
            // 
            this.barButtonItem6.Caption = "Preview";
            this.barButtonItem6.Description = "Print preview current script.";
            this.barButtonItem6.Glyph = EditorHostResources.preview_16;
            this.barButtonItem6.Id = 11;
            this.barButtonItem6.ItemShortcut = new BarShortcut(((Keys.Control | Keys.Shift) | Keys.P));
            this.barButtonItem6.LargeGlyph = EditorHostResources.preview_32;
            this.barButtonItem6.Name = "btnPrintPreview";
            this.barButtonItem6.RibbonStyle = RibbonItemStyles.Large;
            toolTipTitleItem13.Text = "Print preview";
            toolTipItem13.LeftIndent = 6;
            toolTipItem13.Text = "Print preview current script.";
            superToolTip13.Items.Add(toolTipTitleItem13);
            superToolTip13.Items.Add(toolTipItem13);
            this.barButtonItem6.SuperTip = superToolTip13;
            this.barButtonItem6.ItemClick += new ItemClickEventHandler(this.PrintScriptItem_ItemClick);
            // 
            // btnPrintQuickPrint
            // 
            this.barButtonItem7.Caption = "Quick print";
            this.barButtonItem7.Description = "Quick print current script.";
            this.barButtonItem7.Glyph = EditorHostResources.printer_16;
            this.barButtonItem7.Id = 12;
            this.barButtonItem7.LargeGlyph = EditorHostResources.printer_32;
            this.barButtonItem7.Name = "btnPrintQuickPrint";
            toolTipTitleItem14.Text = "Quick print";
            toolTipItem14.LeftIndent = 6;
            toolTipItem14.Text = "Quick print current script.";
            superToolTip14.Items.Add(toolTipTitleItem14);
            superToolTip14.Items.Add(toolTipItem14);
            this.barButtonItem7.SuperTip = superToolTip14;
            this.barButtonItem7.ItemClick += new ItemClickEventHandler(this.PrintScriptQuickItem_ItemClick);
            // 
            // btnPrintSelection
            // 
            this.barButtonItem8.Caption = "Print selection";
            this.barButtonItem8.Description = "Print selected text.";
            this.barButtonItem8.Glyph = EditorHostResources.preview_write_16;
            this.barButtonItem8.Id = 13;
            this.barButtonItem8.LargeGlyph = EditorHostResources.preview_write_32;
            this.barButtonItem8.Name = "btnPrintSelection";
            toolTipTitleItem15.Text = "Print selection";
            toolTipItem15.LeftIndent = 6;
            toolTipItem15.Text = "Print selected text.";
            superToolTip15.Items.Add(toolTipTitleItem15);
            superToolTip15.Items.Add(toolTipItem15);
            this.barButtonItem8.SuperTip = superToolTip15;
            this.barButtonItem8.ItemClick += new ItemClickEventHandler(this.PrintScriptSelectionItem_ItemClick);
            // 
            // btnPrintSelectionQuick
            // 
            this.barButtonItem9.Caption = "Quick print selection";
            this.barButtonItem9.Description = "Quick print selected text.";
            this.barButtonItem9.Glyph = EditorHostResources.printer_write_16;
            this.barButtonItem9.Id = 14;
            this.barButtonItem9.LargeGlyph = EditorHostResources.printer_write_32;
            this.barButtonItem9.Name = "btnPrintSelectionQuick";
            toolTipTitleItem16.Text = "Quick print selection";
            toolTipItem16.LeftIndent = 6;
            toolTipItem16.Text = "Quick print selected text.";
            superToolTip16.Items.Add(toolTipTitleItem16);
            superToolTip16.Items.Add(toolTipItem16);
            this.barButtonItem9.SuperTip = superToolTip16;
            this.barButtonItem9.ItemClick += new ItemClickEventHandler(this.PrintScriptSelectionQuickItem_ItemClick);
            // 
            // ribbonPageGroupBookmarks
            // 
            this.ribbonPageGroup6.AllowMinimize = false;
            this.ribbonPageGroup6.Glyph = EditorHostResources.offer_1_32;
            this.ribbonPageGroup6.ItemLinks.Add(this.barButtonItem12);
            this.ribbonPageGroup6.ItemLinks.Add(this.barButtonItem13);
            this.ribbonPageGroup6.ItemLinks.Add(this.barButtonItem14);
            this.ribbonPageGroup6.ItemLinks.Add(this.barButtonItem15);
            this.ribbonPageGroup6.Name = "ribbonPageGroupBookmarks";
            this.ribbonPageGroup6.ShowCaptionButton = false;
            this.ribbonPageGroup6.Text = "Bookmarks";
            // 
            // btnBookmarksToggle
            // 
            this.barButtonItem12.Caption = "Toggle bookmark";
            this.barButtonItem12.Description = "Toggle bookmark for selected line.";
            this.barButtonItem12.Glyph = EditorHostResources.offer_1_16;
            this.barButtonItem12.Id = 17;
            this.barButtonItem12.ItemShortcut = new BarShortcut(Keys.F9);
            this.barButtonItem12.LargeGlyph = EditorHostResources.offer_1_32;
            this.barButtonItem12.Name = "btnBookmarksToggle";
            this.barButtonItem12.RibbonStyle = RibbonItemStyles.Large;
            toolTipTitleItem17.Text = "Toggle bookmark";
            toolTipItem17.LeftIndent = 6;
            toolTipItem17.Text = "Toggle bookmark for selected line.";
            superToolTip17.Items.Add(toolTipTitleItem17);
            superToolTip17.Items.Add(toolTipItem17);
            this.barButtonItem12.SuperTip = superToolTip17;
            this.barButtonItem12.ItemClick += new ItemClickEventHandler(this.ToggleBookmarkItem_ItemClick);
            // 
            // btnBookmarksPrevious
            // 
            this.barButtonItem13.Caption = "Previous";
            this.barButtonItem13.Description = "Navigate to previous bookmark.";
            this.barButtonItem13.Glyph = EditorHostResources.offer_1_back_16;
            this.barButtonItem13.Id = 18;
            this.barButtonItem13.ItemShortcut = new BarShortcut((Keys.Control | Keys.P));
            this.barButtonItem13.LargeGlyph = EditorHostResources.offer_1_back_32;
            this.barButtonItem13.Name = "btnBookmarksPrevious";
            toolTipTitleItem18.Text = "Previous bookmark";
            toolTipItem18.LeftIndent = 6;
            toolTipItem18.Text = "Navigate to previous bookmark.";
            superToolTip18.Items.Add(toolTipTitleItem18);
            superToolTip18.Items.Add(toolTipItem18);
            this.barButtonItem13.SuperTip = superToolTip18;
            this.barButtonItem13.ItemClick += new ItemClickEventHandler(this.PreviousBookmarkItem_ItemClick);
            // 
            // btnBookmarksNext
            // 
            this.barButtonItem14.Caption = "Next";
            this.barButtonItem14.Description = "Navigate to next bookmark.";
            this.barButtonItem14.Glyph = EditorHostResources.offer_1_next_16;
            this.barButtonItem14.Id = 19;
            this.barButtonItem14.ItemShortcut = new BarShortcut((Keys.Control | Keys.N));
            this.barButtonItem14.LargeGlyph = EditorHostResources.offer_1_next_32;
            this.barButtonItem14.Name = "btnBookmarksNext";
            toolTipTitleItem19.Text = "Next bookmark";
            toolTipItem19.LeftIndent = 6;
            toolTipItem19.Text = "Navigate to next bookmark.";
            superToolTip19.Items.Add(toolTipTitleItem19);
            superToolTip19.Items.Add(toolTipItem19);
            this.barButtonItem14.SuperTip = superToolTip19;
            this.barButtonItem14.ItemClick += new ItemClickEventHandler(this.NextBookmarkItem_ItemClick);
            // 
            // btnBookmarksClear
            // 
            this.barButtonItem15.Caption = "Clear";
            this.barButtonItem15.Description = "Clear all bookmarks.";
            this.barButtonItem15.Glyph = EditorHostResources.offer_1_close_16;
            this.barButtonItem15.Id = 20;
            this.barButtonItem15.LargeGlyph = EditorHostResources.offer_1_close_32;
            this.barButtonItem15.Name = "btnBookmarksClear";
            toolTipTitleItem20.Text = "Clear bookmarks";
            toolTipItem20.LeftIndent = 6;
            toolTipItem20.Text = "Clear all bookmarks.";
            superToolTip20.Items.Add(toolTipTitleItem20);
            superToolTip20.Items.Add(toolTipItem20);
            this.barButtonItem15.SuperTip = superToolTip20;
            this.barButtonItem15.ItemClick += new ItemClickEventHandler(this.ClearBookmarksItem_ItemClick);
            // 
            // ribbonPageRun
            // 
            this.ribbonPage2.Groups.AddRange(new RibbonPageGroup[] {
                this.ribbonPageGroup12,
                this.ribbonPageGroup7,
                this.ribbonPageGroup8,
                this.ribbonPageGroup5});
            this.ribbonPage2.Name = "ribbonPageRun";
            this.ribbonPage2.Text = "Run";
            // 
            // ribbonPageGroupConnection
            // 
            this.ribbonPageGroup12.ItemLinks.Add(this.barButtonItem38);
            this.ribbonPageGroup12.ItemLinks.Add(this.barButtonItem39);
            this.ribbonPageGroup12.Name = "ribbonPageGroupConnection";
            this.ribbonPageGroup12.ShowCaptionButton = false;
            this.ribbonPageGroup12.Text = "Connection";
            // 
            // btnConnectionChangeConnection
            // 
            this.barButtonItem38.Caption = "Change connection";
            this.barButtonItem38.Description = "Setup connection for script ...";
            this.barButtonItem38.Glyph = EditorHostResources.connect_to_db_16;
            this.barButtonItem38.Id = 54;
            this.barButtonItem38.LargeGlyph = EditorHostResources.connect_to_db_32;
            this.barButtonItem38.Name = "btnConnectionChangeConnection";
            toolTipTitleItem21.Text = "Change connection";
            toolTipItem21.LeftIndent = 6;
            toolTipItem21.Text = "Setup connection for script";
            superToolTip21.Items.Add(toolTipTitleItem21);
            superToolTip21.Items.Add(toolTipItem21);
            this.barButtonItem38.SuperTip = superToolTip21;
            this.barButtonItem38.ItemClick += new ItemClickEventHandler(this.ChangeConnectionItem_ItemClick);
            // 
            // btnConnectionShowSchemas
            // 
            this.barButtonItem39.Caption = "Schemas";
            this.barButtonItem39.Description = "Show connection schemas";
            this.barButtonItem39.Glyph = EditorHostResources.entity_relation_info_16;
            this.barButtonItem39.Id = 55;
            this.barButtonItem39.LargeGlyph = EditorHostResources.entity_relation_info_32;
            this.barButtonItem39.Name = "btnConnectionShowSchemas";
            toolTipTitleItem22.Text = "Schemas";
            toolTipItem22.LeftIndent = 6;
            toolTipItem22.Text = "Show connection schemas";
            superToolTip22.Items.Add(toolTipTitleItem22);
            superToolTip22.Items.Add(toolTipItem22);
            this.barButtonItem39.SuperTip = superToolTip22;
            this.barButtonItem39.ItemClick += new ItemClickEventHandler(this.SchemaViewerItem_ItemClick);
            // 
            // ribbonPageGroupQuery
            // 
            this.ribbonPageGroup7.AllowMinimize = false;
            this.ribbonPageGroup7.Glyph = EditorHostResources.play_32;
            this.ribbonPageGroup7.ItemLinks.Add(this.barButtonItem33);
            this.ribbonPageGroup7.ItemLinks.Add(this.barButtonItem16);
            this.ribbonPageGroup7.ItemLinks.Add(this.barButtonGroup1, true);
            this.ribbonPageGroup7.ItemLinks.Add(this.barButtonGroup2);
            this.ribbonPageGroup7.Name = "ribbonPageGroupQuery";
            this.ribbonPageGroup7.ShowCaptionButton = false;
            this.ribbonPageGroup7.Text = "Query";
            // 
            // btnQueryScriptInfo
            // 
            this.barButtonItem33.Caption = "Info";
            this.barButtonItem33.Description = "Explore how script will be parsed and executed.";
            this.barButtonItem33.Glyph = EditorHostResources.script_info_16;
            this.barButtonItem33.Id = 41;
            this.barButtonItem33.ItemShortcut = new BarShortcut((Keys.Control | Keys.I));
            this.barButtonItem33.LargeGlyph = EditorHostResources.script_info_32;
            this.barButtonItem33.Name = "btnQueryScriptInfo";
            toolTipTitleItem23.Text = "Info";
            toolTipItem23.LeftIndent = 6;
            toolTipItem23.Text = "Explore how script will be parsed and executed.";
            superToolTip23.Items.Add(toolTipTitleItem23);
            superToolTip23.Items.Add(toolTipItem23);
            this.barButtonItem33.SuperTip = superToolTip23;
            this.barButtonItem33.ItemClick += new ItemClickEventHandler(this.AnalyzeScriptBarItemClick);
            // 
            // btnQueryExecute
            // 
            this.barButtonItem16.Caption = "Execute";
            this.barButtonItem16.Description = "Execute script.";
            this.barButtonItem16.Glyph = EditorHostResources.play_16;
            this.barButtonItem16.Id = 21;
            this.barButtonItem16.ItemShortcut = new BarShortcut(Keys.F5);
            this.barButtonItem16.LargeGlyph = EditorHostResources.play_32;
            this.barButtonItem16.Name = "btnQueryExecute";
            this.barButtonItem16.RibbonStyle = RibbonItemStyles.Large;
            toolTipTitleItem24.Text = "Execute";
            toolTipItem24.LeftIndent = 6;
            toolTipItem24.Text = "Execute script.";
            superToolTip24.Items.Add(toolTipTitleItem24);
            superToolTip24.Items.Add(toolTipItem24);
            this.barButtonItem16.SuperTip = superToolTip24;
            this.barButtonItem16.ItemClick += new ItemClickEventHandler(this.ExecuteScriptBarItemClick);
            // 
            // barGroupQueryExecute
            // 
            this.barButtonGroup1.Caption = "Execute";
            this.barButtonGroup1.Id = 22;
            this.barButtonGroup1.ItemLinks.Add(this.barButtonItem17);
            this.barButtonGroup1.ItemLinks.Add(this.barButtonItem18);
            this.barButtonGroup1.ItemLinks.Add(this.barButtonItem19);
            this.barButtonGroup1.ItemLinks.Add(this.barButtonItem20);
            this.barButtonGroup1.Name = "barGroupQueryExecute";
            // 
            // btnQueryExecuteSelection
            // 
            this.barButtonItem17.Caption = "Execute selection";
            this.barButtonItem17.Description = "Execute selected text.";
            this.barButtonItem17.Glyph = EditorHostResources.play_zoom_16;
            this.barButtonItem17.Id = 23;
            this.barButtonItem17.ItemShortcut = new BarShortcut((Keys.Shift | Keys.F5));
            this.barButtonItem17.LargeGlyph = EditorHostResources.play_zoom_32;
            this.barButtonItem17.Name = "btnQueryExecuteSelection";
            toolTipTitleItem25.Text = "Execute selection";
            toolTipItem25.LeftIndent = 6;
            toolTipItem25.Text = "Execute selected text.";
            superToolTip25.Items.Add(toolTipTitleItem25);
            superToolTip25.Items.Add(toolTipItem25);
            this.barButtonItem17.SuperTip = superToolTip25;
            this.barButtonItem17.ItemClick += new ItemClickEventHandler(this.ExecuteSelectionBarItemClick);
            // 
            // btnQueryExecuteCommandUnderCursor
            // 
            this.barButtonItem18.Caption = "Execute command under cursor";
            this.barButtonItem18.Description = "Execute command under cursor, it is whole command between GO statements.";
            this.barButtonItem18.Glyph = EditorHostResources.play_write_16;
            this.barButtonItem18.Id = 24;
            this.barButtonItem18.LargeGlyph = EditorHostResources.play_write_32;
            this.barButtonItem18.Name = "btnQueryExecuteCommandUnderCursor";
            toolTipTitleItem26.Text = "Execute current command";
            toolTipItem26.LeftIndent = 6;
            toolTipItem26.Text = "Execute command under cursor, it is whole command between GO statements.";
            superToolTip26.Items.Add(toolTipTitleItem26);
            superToolTip26.Items.Add(toolTipItem26);
            this.barButtonItem18.SuperTip = superToolTip26;
            this.barButtonItem18.ItemClick += new ItemClickEventHandler(this.ExecuteExpandedSelectionBarItemClick);
            // 
            // btnQueryExecuteScript
            // 
            this.barButtonItem19.Caption = "Execute script";
            this.barButtonItem19.Description = "Execute script.";
            this.barButtonItem19.Glyph = EditorHostResources.play_black_16;
            this.barButtonItem19.Id = 25;
            this.barButtonItem19.ItemShortcut = new BarShortcut((Keys.Control | Keys.F5));
            this.barButtonItem19.LargeGlyph = EditorHostResources.play_black_32;
            this.barButtonItem19.Name = "btnQueryExecuteScript";
            toolTipTitleItem27.Text = "Execute script";
            toolTipItem27.LeftIndent = 6;
            toolTipItem27.Text = "Execute script.";
            superToolTip27.Items.Add(toolTipTitleItem27);
            superToolTip27.Items.Add(toolTipItem27);
            this.barButtonItem19.SuperTip = superToolTip27;
            this.barButtonItem19.ItemClick += new ItemClickEventHandler(this.ExecuteUnitBarItemClick);
            // 
            // btnQueryStopScript
            // 
            this.barButtonItem20.Caption = "Stop script";
            this.barButtonItem20.Description = "Stop script execution.";
            this.barButtonItem20.Glyph = EditorHostResources.stop_16;
            this.barButtonItem20.Id = 26;
            this.barButtonItem20.LargeGlyph = EditorHostResources.stop_32;
            this.barButtonItem20.Name = "btnQueryStopScript";
            toolTipTitleItem28.Text = "Stop script";
            toolTipItem28.LeftIndent = 6;
            toolTipItem28.Text = "Stop script execution.";
            superToolTip28.Items.Add(toolTipTitleItem28);
            superToolTip28.Items.Add(toolTipItem28);
            this.barButtonItem20.SuperTip = superToolTip28;
            this.barButtonItem20.ItemClick += new ItemClickEventHandler(this.StopScriptBarItemClick);
            // 
            // btnGroupQueryNavigate
            // 
            this.barButtonGroup2.Caption = "Navigate";
            this.barButtonGroup2.Id = 27;
            this.barButtonGroup2.ItemLinks.Add(this.barButtonItem21);
            this.barButtonGroup2.ItemLinks.Add(this.barButtonItem22);
            this.barButtonGroup2.ItemLinks.Add(this.barButtonItem32);
            this.barButtonGroup2.ItemLinks.Add(this.barButtonItem23);
            this.barButtonGroup2.ItemLinks.Add(this.barButtonItem24);
            this.barButtonGroup2.Name = "btnGroupQueryNavigate";
            // 
            // btnQueryNavigateFirst
            // 
            this.barButtonItem21.Caption = "First";
            this.barButtonItem21.Description = "Navigate to first command.";
            this.barButtonItem21.Glyph = EditorHostResources.first_16;
            this.barButtonItem21.Id = 29;
            this.barButtonItem21.ItemShortcut = new BarShortcut((Keys.Control | Keys.PageUp));
            this.barButtonItem21.LargeGlyph = EditorHostResources.first_32;
            this.barButtonItem21.Name = "btnQueryNavigateFirst";
            toolTipTitleItem29.Text = "First";
            toolTipItem29.LeftIndent = 6;
            toolTipItem29.Text = "Navigate to first command.";
            superToolTip29.Items.Add(toolTipTitleItem29);
            superToolTip29.Items.Add(toolTipItem29);
            this.barButtonItem21.SuperTip = superToolTip29;
            this.barButtonItem21.ItemClick += new ItemClickEventHandler(this.FirstNavigateBarItemClick);
            // 
            // btnQueryNavigatePrevious
            // 
            this.barButtonItem22.Caption = "Previous";
            this.barButtonItem22.Description = "Navigate to previous command.";
            this.barButtonItem22.Glyph = EditorHostResources.rew_16;
            this.barButtonItem22.Id = 30;
            this.barButtonItem22.ItemShortcut = new BarShortcut((Keys.Control | Keys.Up));
            this.barButtonItem22.LargeGlyph = EditorHostResources.rew_32;
            this.barButtonItem22.Name = "btnQueryNavigatePrevious";
            toolTipTitleItem30.Text = "Previous";
            toolTipItem30.LeftIndent = 6;
            toolTipItem30.Text = "Navigate to previous command.";
            superToolTip30.Items.Add(toolTipTitleItem30);
            superToolTip30.Items.Add(toolTipItem30);
            this.barButtonItem22.SuperTip = superToolTip30;
            this.barButtonItem22.ItemClick += new ItemClickEventHandler(this.PreviousNavigateBarItemClick);
            // 
            // btnQueryNavigateCurrent
            // 
            this.barButtonItem32.Caption = "Current";
            this.barButtonItem32.Description = "Navigate to the beginning of current command.";
            this.barButtonItem32.Glyph = EditorHostResources.square_16;
            this.barButtonItem32.Id = 40;
            this.barButtonItem32.LargeGlyph = EditorHostResources.square_32;
            this.barButtonItem32.Name = "btnQueryNavigateCurrent";
            toolTipTitleItem31.Text = "Current";
            toolTipItem31.LeftIndent = 6;
            toolTipItem31.Text = "Navigate to the beginning of current command.";
            superToolTip31.Items.Add(toolTipTitleItem31);
            superToolTip31.Items.Add(toolTipItem31);
            this.barButtonItem32.SuperTip = superToolTip31;
            this.barButtonItem32.ItemClick += new ItemClickEventHandler(this.CurrentNavigateBarItemClick);
            // 
            // btnQueryNavigateNext
            // 
            this.barButtonItem23.Caption = "Next";
            this.barButtonItem23.Description = "Navigate to next command.";
            this.barButtonItem23.Glyph = EditorHostResources.forward_16;
            this.barButtonItem23.Id = 31;
            this.barButtonItem23.ItemShortcut = new BarShortcut((Keys.Control | Keys.Down));
            this.barButtonItem23.LargeGlyph = EditorHostResources.forward_32;
            this.barButtonItem23.Name = "btnQueryNavigateNext";
            toolTipTitleItem32.Text = "Next";
            toolTipItem32.LeftIndent = 6;
            toolTipItem32.Text = "Navigate to next command.";
            superToolTip32.Items.Add(toolTipTitleItem32);
            superToolTip32.Items.Add(toolTipItem32);
            this.barButtonItem23.SuperTip = superToolTip32;
            this.barButtonItem23.ItemClick += new ItemClickEventHandler(this.NextNavigateBarItemClick);
            // 
            // btnQueryNavigateLast
            // 
            this.barButtonItem24.Caption = "Last";
            this.barButtonItem24.Description = "Navigate to last command.";
            this.barButtonItem24.Glyph = EditorHostResources.last_16;
            this.barButtonItem24.Id = 32;
            this.barButtonItem24.ItemShortcut = new BarShortcut((Keys.Control | Keys.PageDown));
            this.barButtonItem24.LargeGlyph = EditorHostResources.last_32;
            this.barButtonItem24.Name = "btnQueryNavigateLast";
            toolTipTitleItem33.Text = "Last";
            toolTipItem33.LeftIndent = 6;
            toolTipItem33.Text = "Navigate to last command.";
            superToolTip33.Items.Add(toolTipTitleItem33);
            superToolTip33.Items.Add(toolTipItem33);
            this.barButtonItem24.SuperTip = superToolTip33;
            this.barButtonItem24.ItemClick += new ItemClickEventHandler(this.LastNavigateBarItemClick);
            // 
            // ribbonPageGroupDataSet
            // 
            this.ribbonPageGroup8.AllowMinimize = false;
            this.ribbonPageGroup8.Glyph = EditorHostResources.product_32;
            this.ribbonPageGroup8.ItemLinks.Add(this.barButtonItem25);
            this.ribbonPageGroup8.Name = "ribbonPageGroupDataSet";
            this.ribbonPageGroup8.ShowCaptionButton = false;
            this.ribbonPageGroup8.Text = "DataSet";
            // 
            // btnDataSetEdit
            // 
            this.barButtonItem25.Caption = "Edit";
            this.barButtonItem25.Description = "Edit dataset produced by previous execution.";
            this.barButtonItem25.Glyph = EditorHostResources.product_16;
            this.barButtonItem25.Id = 33;
            this.barButtonItem25.LargeGlyph = EditorHostResources.product_32;
            this.barButtonItem25.Name = "btnDataSetEdit";
            this.barButtonItem25.RibbonStyle = RibbonItemStyles.Large;
            toolTipTitleItem34.Text = "Edit dataset";
            toolTipItem34.LeftIndent = 6;
            toolTipItem34.Text = "Edit dataset produced by previous execution.";
            superToolTip34.Items.Add(toolTipTitleItem34);
            superToolTip34.Items.Add(toolTipItem34);
            this.barButtonItem25.SuperTip = superToolTip34;
            this.barButtonItem25.ItemClick += new ItemClickEventHandler(this.DataSetEditorBarItemClick);
            // 
            // ribbonPageGroupPrintGrid
            // 
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem10);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem11);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem34, true);
            this.ribbonPageGroup5.Name = "ribbonPageGroupPrintGrid";
            this.ribbonPageGroup5.ShowCaptionButton = false;
            this.ribbonPageGroup5.Text = "Print";
            // 
            // btnPrintGrid
            // 
            this.barButtonItem10.Caption = "Print grid";
            this.barButtonItem10.Description = "Print content displayed in grid.";
            this.barButtonItem10.Glyph = EditorHostResources.preview_fav_16;
            this.barButtonItem10.Id = 15;
            this.barButtonItem10.ItemShortcut = new BarShortcut((Keys.Control | Keys.G));
            this.barButtonItem10.LargeGlyph = EditorHostResources.preview_fav_32;
            this.barButtonItem10.Name = "btnPrintGrid";
            toolTipTitleItem35.Text = "Print grid";
            toolTipItem35.LeftIndent = 6;
            toolTipItem35.Text = "Print content displayed in grid.";
            superToolTip35.Items.Add(toolTipTitleItem35);
            superToolTip35.Items.Add(toolTipItem35);
            this.barButtonItem10.SuperTip = superToolTip35;
            this.barButtonItem10.ItemClick += new ItemClickEventHandler(this.PrintGridItem_ItemClick);
            // 
            // btnPrintGridQuick
            // 
            this.barButtonItem11.Caption = "Quick print grid";
            this.barButtonItem11.Description = "Quick print content displayed in grid.";
            this.barButtonItem11.Glyph = EditorHostResources.printer_fav_16;
            this.barButtonItem11.Id = 16;
            this.barButtonItem11.LargeGlyph = EditorHostResources.printer_fav_32;
            this.barButtonItem11.Name = "btnPrintGridQuick";
            toolTipTitleItem36.Text = "Quick print grid";
            toolTipItem36.LeftIndent = 6;
            toolTipItem36.Text = "Quick print content displayed in grid.";
            superToolTip36.Items.Add(toolTipTitleItem36);
            superToolTip36.Items.Add(toolTipItem36);
            this.barButtonItem11.SuperTip = superToolTip36;
            this.barButtonItem11.ItemClick += new ItemClickEventHandler(this.PrintGridQuickItem_ItemClick);
            // 
            // btnPrintReport
            // 
            this.barButtonItem34.Caption = "Report";
            this.barButtonItem34.Description = "Create report from content displayed in grid.";
            this.barButtonItem34.Glyph = EditorHostResources.catalog_16;
            this.barButtonItem34.Id = 42;
            this.barButtonItem34.ItemShortcut = new BarShortcut((Keys.Control | Keys.R));
            this.barButtonItem34.LargeGlyph = EditorHostResources.catalog_32;
            this.barButtonItem34.Name = "btnPrintReport";
            toolTipTitleItem37.Text = "Report";
            toolTipItem37.LeftIndent = 6;
            toolTipItem37.Text = "Create report from content displayed in grid.";
            superToolTip37.Items.Add(toolTipTitleItem37);
            superToolTip37.Items.Add(toolTipItem37);
            this.barButtonItem34.SuperTip = superToolTip37;
            this.barButtonItem34.ItemClick += new ItemClickEventHandler(this.ShowReportBarItemClick);
            // 
            // ribbonGroupFile
            // 
            this.ribbonPageGroup11.Glyph = ((Image)(resources.GetObject("ribbonGroupFile.Glyph")));
            this.ribbonPageGroup11.Name = "ribbonGroupFile";
            this.ribbonPageGroup11.ShowCaptionButton = false;
            this.ribbonPageGroup11.Text = "File";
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
            this.popupMenu.ItemLinks.Add(this.barButtonItem27);
            this.popupMenu.ItemLinks.Add(this.barButtonItem28);
            this.popupMenu.ItemLinks.Add(this.barButtonItem29);
            this.popupMenu.ItemLinks.Add(this.barButtonItem26);
            this.popupMenu.ItemLinks.Add(this.barButtonItem16, true);
            this.popupMenu.ItemLinks.Add(this.barButtonItem33);
            this.popupMenu.ItemLinks.Add(this.barButtonItem38);
            this.popupMenu.ItemLinks.Add(this.barButtonItem3, true);
            this.popupMenu.ItemLinks.Add(this.barButtonItem4);
            this.popupMenu.ItemLinks.Add(this.barButtonItem5);
            this.popupMenu.ItemLinks.Add(this.barButtonItem12, true);
            this.popupMenu.ItemLinks.Add(this.barButtonItem13);
            this.popupMenu.ItemLinks.Add(this.barButtonItem14);
            this.popupMenu.ItemLinks.Add(this.barButtonItem15);
            this.popupMenu.ItemLinks.Add(this.barButtonItem36, true);
            this.popupMenu.ItemLinks.Add(this.barButtonItem37);
            this.popupMenu.Name = "popupEditor";
            this.popupMenu.Ribbon = this.ribbon;
            // 
            // btnEditFoldAll
            // 
            this.barButtonItem36.Caption = "Fold all";
            this.barButtonItem36.Description = "Fold all regions";
            this.barButtonItem36.Glyph = EditorHostResources.delete_16;
            this.barButtonItem36.Id = 50;
            this.barButtonItem36.LargeGlyph = EditorHostResources.delete_32;
            this.barButtonItem36.Name = "btnEditFoldAll";
            toolTipTitleItem38.Text = "Fold all";
            toolTipItem38.LeftIndent = 6;
            toolTipItem38.Text = "Fold all regions";
            superToolTip38.Items.Add(toolTipTitleItem38);
            superToolTip38.Items.Add(toolTipItem38);
            this.barButtonItem36.SuperTip = superToolTip38;
            this.barButtonItem36.ItemClick += new ItemClickEventHandler(this.FoldAllItem_ItemClick);
            // 
            // btnEditUnfoldAll
            // 
            this.barButtonItem37.Caption = "Unfold all";
            this.barButtonItem37.Description = "Unfold all regions";
            this.barButtonItem37.Glyph = EditorHostResources.add_16;
            this.barButtonItem37.Id = 51;
            this.barButtonItem37.LargeGlyph = EditorHostResources.add_32;
            this.barButtonItem37.Name = "btnEditUnfoldAll";
            toolTipTitleItem39.Text = "Unfold all";
            toolTipItem39.LeftIndent = 6;
            toolTipItem39.Text = "Unfold all regions";
            superToolTip39.Items.Add(toolTipTitleItem39);
            superToolTip39.Items.Add(toolTipItem39);
            this.barButtonItem37.SuperTip = superToolTip39;
            this.barButtonItem37.ItemClick += new ItemClickEventHandler(this.UnfoldAllItem_ItemClick);
            // 
            // btnStatusProvider
            // 
            this.barStaticItem1.Alignment = BarItemLinkAlignment.Right;
            this.barStaticItem1.Id = 47;
            this.barStaticItem1.Name = "btnStatusProvider";
            this.barStaticItem1.TextAlignment = StringAlignment.Near;
            this.barStaticItem1.Width = 100;
            // 
            // btnStatusConnectionString
            // 
            this.barStaticItem2.Alignment = BarItemLinkAlignment.Right;
            this.barStaticItem2.Id = 48;
            this.barStaticItem2.Name = "btnStatusConnectionString";
            this.barStaticItem2.TextAlignment = StringAlignment.Near;
            this.barStaticItem2.Width = 200;
            // 
            // btnStatusExecutionTime
            // 
            this.barStaticItem3.Alignment = BarItemLinkAlignment.Right;
            this.barStaticItem3.Id = 49;
            this.barStaticItem3.Name = "btnStatusExecutionTime";
            this.barStaticItem3.TextAlignment = StringAlignment.Near;
            this.barStaticItem3.Width = 100;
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
            this.barStaticItem4.Alignment = BarItemLinkAlignment.Right;
            this.barStaticItem4.Id = 53;
            this.barStaticItem4.Name = "btnStatusCursorPosition";
            this.barStaticItem4.TextAlignment = StringAlignment.Near;
            this.barStaticItem4.Width = 60;
            // 
            // EditorHost
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(845, 660);
            this.Controls.Add(this.editor);
            this.Controls.Add(this.panelContainer);
            this.Controls.Add(this.autoHideContainer);
            this.IsBackupSaved = true;
            this.Name = "EditorHost";
            this.Text = "SqlEditor";
            this.StyleChanged += new EventHandler(this.EditorHost_BackColorChanged);
            this.Controls.SetChildIndex(this.ribbon, 0);
            this.Controls.SetChildIndex(this.ribbonStatusBar, 0);
            this.Controls.SetChildIndex(this.autoHideContainer, 0);
            this.Controls.SetChildIndex(this.panelContainer, 0);
            this.Controls.SetChildIndex(this.editor, 0);
            ((ISupportInitialize)(this.ribbon)).EndInit();
            ((ISupportInitialize)(this.dockManager)).EndInit();
            this.autoHideContainer.ResumeLayout(false);
            this.scriptDockPanel.ResumeLayout(false);
            this.scriptContainer.ResumeLayout(false);
            this.panelContainer.ResumeLayout(false);
            this.resultsDockPanel.ResumeLayout(false);
            this.resultsContainer.ResumeLayout(false);
            this.parseErrorsPanel.ResumeLayout(false);
            this.parseErrorsContainer.ResumeLayout(false);
            this.outputPanel.ResumeLayout(false);
            this.outputContainer.ResumeLayout(false);
            ((ISupportInitialize)(this.popupMenu)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
