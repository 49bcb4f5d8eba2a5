#pragma warning disable 1591

namespace DordaTro.SqlPythia.Editors.Shared.DockControls
{
    public partial class SolutionExplorer : DevExpress.XtraEditors.XtraUserControl, Contracts.INodeImageProvider
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolutionExplorer));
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
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.mainBar = new DevExpress.XtraBars.Bar();
            this.closeItem = new DevExpress.XtraBars.BarButtonItem();
            this.helpItem = new DevExpress.XtraBars.BarButtonItem();
            this.saveItem = new DevExpress.XtraBars.BarButtonItem();
            this.addButton = new DevExpress.XtraBars.BarButtonItem();
            this.editButton = new DevExpress.XtraBars.BarButtonItem();
            this.toolBar = new DevExpress.XtraBars.Bar();
            this.detailsButton = new DevExpress.XtraBars.BarButtonItem();
            this.groupButton = new DevExpress.XtraBars.BarButtonItem();
            this.propertiesButton = new DevExpress.XtraBars.BarButtonItem();
            this.openFileButton = new DevExpress.XtraBars.BarButtonItem();
            this.copyItem = new DevExpress.XtraBars.BarButtonItem();
            this.fileActionButton = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneDock = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.topDock = new DevExpress.XtraBars.BarDockControl();
            this.bottomDock = new DevExpress.XtraBars.BarDockControl();
            this.leftDock = new DevExpress.XtraBars.BarDockControl();
            this.rightDock = new DevExpress.XtraBars.BarDockControl();
            this.openItem = new DevExpress.XtraBars.BarButtonItem();
            this.removeItem = new DevExpress.XtraBars.BarButtonItem();
            this.projectActionItem = new DevExpress.XtraBars.BarButtonItem();
            this.addButton2 = new DevExpress.XtraBars.BarButtonItem();
            this.deleteFileItem = new DevExpress.XtraBars.BarButtonItem();
            this.openButton = new DevExpress.XtraBars.BarButtonItem();
            this.cutItem = new DevExpress.XtraBars.BarButtonItem();
            this.importItem = new DevExpress.XtraBars.BarButtonItem();
            this.deleteButton = new DevExpress.XtraBars.BarButtonItem();
            this.setStartupItem = new DevExpress.XtraBars.BarButtonItem();
            this.exploreItem = new DevExpress.XtraBars.BarButtonItem();
            this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.solutionTree = new DordaTro.Dialogs.PathTree();
            this.imageList = new DevExpress.Utils.ImageCollection(this.components);
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.projectsPage = new DevExpress.XtraTab.XtraTabPage();
            this.projectsTree = new DordaTro.Dialogs.PathTree();
            this.detailsPage = new DevExpress.XtraTab.XtraTabPage();
            this.detailsTree = new DordaTro.Dialogs.PathTree();
            this.treeContextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.contextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.solutionTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.projectsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.projectsTree)).BeginInit();
            this.detailsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailsTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.mainBar,
            this.toolBar});
            this.barManager.DockControls.Add(this.topDock);
            this.barManager.DockControls.Add(this.bottomDock);
            this.barManager.DockControls.Add(this.leftDock);
            this.barManager.DockControls.Add(this.rightDock);
            this.barManager.DockControls.Add(this.standaloneDock);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.openItem,
            this.removeItem,
            this.projectActionItem,
            this.addButton2,
            this.deleteFileItem,
            this.saveItem,
            this.addButton,
            this.editButton,
            this.propertiesButton,
            this.openFileButton,
            this.copyItem,
            this.openButton,
            this.cutItem,
            this.fileActionButton,
            this.importItem,
            this.deleteButton,
            this.detailsButton,
            this.groupButton,
            this.closeItem,
            this.helpItem,
            this.setStartupItem,
            this.exploreItem});
            this.barManager.MaxItemId = 28;
            // 
            // mainBar
            // 
            this.mainBar.BarName = "Main menu";
            this.mainBar.DockCol = 0;
            this.mainBar.DockRow = 0;
            this.mainBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mainBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.closeItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.helpItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.saveItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.addButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.editButton, true)});
            this.mainBar.OptionsBar.AllowQuickCustomization = false;
            this.mainBar.OptionsBar.DisableClose = true;
            this.mainBar.OptionsBar.DisableCustomization = true;
            this.mainBar.OptionsBar.DrawDragBorder = false;
            this.mainBar.OptionsBar.UseWholeRow = true;
            this.mainBar.Text = "Main menu";
            // 
            // saveItem
            // 
            this.saveItem.Caption = "Add";
            this.saveItem.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSolutionAdd.Glyph")));
            this.saveItem.Id = 6;
            this.saveItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSolutionAdd.LargeGlyph")));
            this.saveItem.Name = "btnSolutionAdd";
            toolTipTitleItem1.Text = "Add project";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Add new project.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.saveItem.SuperTip = superToolTip1;
            this.saveItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAddProjectMenuClick);
            // 
            // addButton
            // 
            this.addButton.Caption = "Remove";
            this.addButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSolutionRemove.Glyph")));
            this.addButton.Id = 9;
            this.addButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSolutionRemove.LargeGlyph")));
            this.addButton.Name = "btnSolutionRemove";
            toolTipTitleItem2.Text = "Remove project";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Remove existing project.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.addButton.SuperTip = superToolTip2;
            this.addButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnDeleteProjectMenuClick);
            // 
            // editButton
            // 
            this.editButton.Caption = "Edit";
            this.editButton.Enabled = false;
            this.editButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSolutionEdit.Glyph")));
            this.editButton.Id = 8;
            this.editButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSolutionEdit.LargeGlyph")));
            this.editButton.Name = "btnSolutionEdit";
            toolTipTitleItem3.Text = "Edit project";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Modify project properties.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.editButton.SuperTip = superToolTip3;
            this.editButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnEditProjectMenuClick);
            // 
            // toolBar
            // 
            this.toolBar.BarName = "Project";
            this.toolBar.DockCol = 0;
            this.toolBar.DockRow = 0;
            this.toolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.toolBar.FloatLocation = new System.Drawing.Point(306, 259);
            this.toolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.detailsButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.groupButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.propertiesButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.openFileButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.copyItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.fileActionButton)});
            this.toolBar.OptionsBar.AllowQuickCustomization = false;
            this.toolBar.OptionsBar.DrawDragBorder = false;
            this.toolBar.OptionsBar.UseWholeRow = true;
            this.toolBar.StandaloneBarDockControl = this.standaloneDock;
            this.toolBar.Text = "Project";
            // 
            // detailsButton
            // 
            this.detailsButton.Caption = "Add folder";
            this.detailsButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnProjectAddFolder.Glyph")));
            this.detailsButton.Id = 22;
            this.detailsButton.Name = "btnProjectAddFolder";
            toolTipTitleItem4.Text = "Add folder";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Add new folder.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.detailsButton.SuperTip = superToolTip4;
            this.detailsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AddProjectFolder);
            // 
            // groupButton
            // 
            this.groupButton.Caption = "Remove folder";
            this.groupButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnProjectRemoveFolder.Glyph")));
            this.groupButton.Id = 23;
            this.groupButton.Name = "btnProjectRemoveFolder";
            toolTipTitleItem5.Text = "Remove folder";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "Remove existing folder.";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.groupButton.SuperTip = superToolTip5;
            this.groupButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RemoveProjectFolder);
            // 
            // propertiesButton
            // 
            this.propertiesButton.Caption = "Add";
            this.propertiesButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnProjectAdd.Glyph")));
            this.propertiesButton.Id = 10;
            this.propertiesButton.Name = "btnProjectAdd";
            toolTipTitleItem6.Text = "Add item";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "Add new project item.";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.propertiesButton.SuperTip = superToolTip6;
            this.propertiesButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HandleRefreshClick);
            // 
            // openFileButton
            // 
            this.openFileButton.Caption = "Edit";
            this.openFileButton.Enabled = false;
            this.openFileButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnProjectEdit.Glyph")));
            this.openFileButton.Id = 11;
            this.openFileButton.Name = "btnProjectEdit";
            toolTipTitleItem7.Text = "Edit";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "Edit project item.";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.openFileButton.SuperTip = superToolTip7;
            this.openFileButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HandleEditClick);
            // 
            // copyItem
            // 
            this.copyItem.Caption = "Remove";
            this.copyItem.Enabled = false;
            this.copyItem.Glyph = ((System.Drawing.Image)(resources.GetObject("btnProjectRemove.Glyph")));
            this.copyItem.Id = 12;
            this.copyItem.Name = "btnProjectRemove";
            toolTipTitleItem8.Text = "Remove item";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "Remove project item.";
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem8);
            this.copyItem.SuperTip = superToolTip8;
            this.copyItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HandleDeleteClick);
            // 
            // fileActionButton
            // 
            this.fileActionButton.Caption = "Exclude";
            this.fileActionButton.Enabled = false;
            this.fileActionButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnProjectExclude.Glyph")));
            this.fileActionButton.Id = 16;
            this.fileActionButton.Name = "btnProjectExclude";
            toolTipTitleItem9.Text = "Exclude";
            toolTipItem9.LeftIndent = 6;
            toolTipItem9.Text = "Exclude item from project.";
            superToolTip9.Items.Add(toolTipTitleItem9);
            superToolTip9.Items.Add(toolTipItem9);
            this.fileActionButton.SuperTip = superToolTip9;
            this.fileActionButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HandleRemoveClick);
            // 
            // rightDock
            // 
            this.rightDock.CausesValidation = false;
            this.rightDock.Dock = System.Windows.Forms.DockStyle.Right;
            this.rightDock.Location = new System.Drawing.Point(240, 25);
            this.rightDock.Size = new System.Drawing.Size(0, 610);
            // 
            // bottomDock
            // 
            this.bottomDock.CausesValidation = false;
            this.bottomDock.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomDock.Location = new System.Drawing.Point(0, 635);
            this.bottomDock.Size = new System.Drawing.Size(240, 0);
            // 
            // leftDock
            // 
            this.leftDock.CausesValidation = false;
            this.leftDock.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftDock.Location = new System.Drawing.Point(0, 25);
            this.leftDock.Size = new System.Drawing.Size(0, 610);
            // 
            // standaloneDock
            // 
            this.standaloneDock.CausesValidation = false;
            this.standaloneDock.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneDock.Location = new System.Drawing.Point(0, 0);
            this.standaloneDock.Name = "barDockProject";
            this.standaloneDock.Size = new System.Drawing.Size(240, 23);
            this.standaloneDock.Text = "standaloneBarDockControl1";
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 23);
            this.tabControl.Name = "tabProjects";
            this.tabControl.SelectedTabPage = this.projectsPage;
            this.tabControl.Size = new System.Drawing.Size(240, 424);
            this.tabControl.TabIndex = 2;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.projectsPage,
            this.detailsPage});
            this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.OnTabPageChanged);
            // 
            // projectsPage
            // 
            this.projectsPage.Controls.Add(this.projectsTree);
            this.projectsPage.Name = "pageSolutionProject";
            this.projectsPage.Size = new System.Drawing.Size(232, 396);
            this.projectsPage.Text = "Project files";
            // 
            // projectsTree
            // 
            this.projectsTree.AllowDrop = true;
            this.projectsTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.projectsTree.FocusedObject = null;
            this.projectsTree.GroupImageIndex = -1;
            this.projectsTree.Location = new System.Drawing.Point(0, 0);
            this.projectsTree.Name = "treeProject";
            this.projectsTree.ObjectImageIndex = -1;
            this.projectsTree.OptionsBehavior.AllowIncrementalSearch = true;
            this.projectsTree.OptionsBehavior.Editable = false;
            this.projectsTree.OptionsMenu.EnableColumnMenu = false;
            this.projectsTree.OptionsMenu.EnableFooterMenu = false;
            this.projectsTree.OptionsSelection.InvertSelection = true;
            this.projectsTree.OptionsView.ShowColumns = false;
            this.projectsTree.OptionsView.ShowHorzLines = false;
            this.projectsTree.OptionsView.ShowIndicator = false;
            this.projectsTree.OptionsView.ShowVertLines = false;
            this.projectsTree.SelectImageList = this.imageList;
            this.projectsTree.Size = new System.Drawing.Size(232, 396);
            this.projectsTree.TabIndex = 0;
            this.projectsTree.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.OnDetailsFocusedNodeChanged);
            this.projectsTree.DoubleClick += new System.EventHandler(this.OnFileSelectionChanged);
            this.projectsTree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnTreeMouseUp2);
            // 
            // detailsPage
            // 
            this.detailsPage.Controls.Add(this.detailsTree);
            this.detailsPage.Name = "pageDetailsProject";
            this.detailsPage.Size = new System.Drawing.Size(232, 396);
            this.detailsPage.Text = "Detail files";
            // 
            // detailsTree
            // 
            this.detailsTree.AllowDrop = true;
            this.detailsTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailsTree.FocusedObject = null;
            this.detailsTree.GroupImageIndex = -1;
            this.detailsTree.Location = new System.Drawing.Point(0, 0);
            this.detailsTree.Name = "treeDetails";
            this.detailsTree.ObjectImageIndex = -1;
            this.detailsTree.OptionsBehavior.AllowIncrementalSearch = true;
            this.detailsTree.OptionsBehavior.Editable = false;
            this.detailsTree.OptionsMenu.EnableColumnMenu = false;
            this.detailsTree.OptionsMenu.EnableFooterMenu = false;
            this.detailsTree.OptionsSelection.InvertSelection = true;
            this.detailsTree.OptionsView.ShowColumns = false;
            this.detailsTree.OptionsView.ShowHorzLines = false;
            this.detailsTree.OptionsView.ShowIndicator = false;
            this.detailsTree.OptionsView.ShowVertLines = false;
            this.detailsTree.SelectImageList = this.imageList;
            this.detailsTree.Size = new System.Drawing.Size(232, 396);
            this.detailsTree.TabIndex = 0;
            this.detailsTree.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.OnFocusedNodeChanged);
            this.detailsTree.DoubleClick += new System.EventHandler(this.OpenSelectedFile);
            this.detailsTree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnTreeMouseUp);
            // 
            // treeContextMenu
            // 
            this.treeContextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.openItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.projectActionItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.removeItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.setStartupItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.exploreItem, true)});
            this.treeContextMenu.Manager = this.barManager;
            this.treeContextMenu.Name = "popupMenuSolution";
            this.treeContextMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.UpdateItemStates);
            // 
            // openItem
            // 
            this.openItem.Caption = "&Add project";
            this.openItem.Id = 0;
            this.openItem.Name = "popupProjectAdd";
            this.openItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAddProjectClick);
            // 
            // setStartupItem
            // 
            this.setStartupItem.Caption = "Rename project";
            this.setStartupItem.Id = 26;
            this.setStartupItem.Name = "popupProjectRename";
            this.setStartupItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnRenameItemClick);
            // 
            // removeItem
            // 
            this.removeItem.Caption = "&Edit project";
            this.removeItem.Id = 1;
            this.removeItem.Name = "popupProjectEdit";
            this.removeItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnEditProjectClick);
            // 
            // popupProjectDelete
            // 
            this.projectActionItem.Caption = "&Delete project";
            this.projectActionItem.Id = 2;
            this.projectActionItem.Name = "popupProjectDelete";
            this.projectActionItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnDeleteProjectClick);
            // 
            // exploreItem
            // 
            this.exploreItem.Caption = "Open in Explorer";
            this.exploreItem.Id = 27;
            this.exploreItem.Name = "popupProjectOpenInExplorer";
            this.exploreItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnOpenDirectoryClick);
            // 
            // addButton2
            // 
            this.addButton2.Caption = "Add &new item ...";
            this.addButton2.Id = 4;
            this.addButton2.Name = "popupItemAdd";
            this.addButton2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HandleAddClick);
            // 
            // deleteFileItem
            // 
            this.deleteFileItem.Caption = "&Delete item";
            this.deleteFileItem.Id = 5;
            this.deleteFileItem.Name = "popupItemDelete";
            this.deleteFileItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HandleDeleteClick);
            // 
            // deleteButton
            // 
            this.deleteButton.Caption = "Rename item ...";
            this.deleteButton.Id = 19;
            this.deleteButton.Name = "popupItemRename";
            this.deleteButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HandleRenameClick);
            // 
            // openButton
            // 
            this.openButton.Caption = "&Edit item ...";
            this.openButton.Id = 14;
            this.openButton.Name = "popupItemEdit";
            this.openButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HandleEditClick);
            // 
            // cutItem
            // 
            this.cutItem.Caption = "E&xclude item";
            this.cutItem.Id = 15;
            this.cutItem.Name = "popupItemExclude";
            this.cutItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HandleRemoveClick);
            // 
            // importItem
            // 
            this.importItem.Caption = "Tasks ...";
            this.importItem.Id = 18;
            this.importItem.Name = "btnProjectTasks";
            this.importItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnRefreshItemClick);
            // 
            // contextMenu
            // 
            this.contextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.addButton2, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.openButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.importItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteFileItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.cutItem)});
            this.contextMenu.Manager = this.barManager;
            this.contextMenu.Name = "popupMenuProject";
            this.contextMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.OnPopupOpening);
            // 
            // topDock
            // 
            this.topDock.CausesValidation = false;
            this.topDock.Dock = System.Windows.Forms.DockStyle.Top;
            this.topDock.Location = new System.Drawing.Point(0, 0);
            this.topDock.Size = new System.Drawing.Size(240, 25);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("Images.ImageStream")));
            // 
            // closeItem
            // 
            this.closeItem.Caption = "Add folder";
            this.closeItem.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSolutionFolderAdd.Glyph")));
            this.closeItem.Id = 24;
            this.closeItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSolutionFolderAdd.LargeGlyph")));
            this.closeItem.Name = "btnSolutionFolderAdd";
            toolTipTitleItem10.Text = "Add folder";
            toolTipItem10.LeftIndent = 6;
            toolTipItem10.Text = "Add new folder.";
            superToolTip10.Items.Add(toolTipTitleItem10);
            superToolTip10.Items.Add(toolTipItem10);
            this.closeItem.SuperTip = superToolTip10;
            this.closeItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AddSolutionFolder);
            // 
            // helpItem
            // 
            this.helpItem.Caption = "Remove folder";
            this.helpItem.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSolutionFolderRemove.Glyph")));
            this.helpItem.Id = 25;
            this.helpItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSolutionFolderRemove.LargeGlyph")));
            this.helpItem.Name = "btnSolutionFolderRemove";
            toolTipTitleItem11.Text = "Remove folder";
            toolTipItem11.LeftIndent = 6;
            toolTipItem11.Text = "Remove existing folder.";
            superToolTip11.Items.Add(toolTipTitleItem11);
            superToolTip11.Items.Add(toolTipItem11);
            this.helpItem.SuperTip = superToolTip11;
            this.helpItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RemoveSolutionFolder);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Horizontal = false;
            this.splitContainer.Location = new System.Drawing.Point(0, 25);
            this.splitContainer.Name = "SplitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.solutionTree);
            this.splitContainer.Panel1.Text = "Panel1";
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.tabControl);
            this.splitContainer.Panel2.Controls.Add(this.standaloneDock);
            this.splitContainer.Panel2.Text = "Panel2";
            this.splitContainer.Size = new System.Drawing.Size(240, 610);
            this.splitContainer.SplitterPosition = 155;
            this.splitContainer.TabIndex = 4;
            this.splitContainer.Text = "splitContainerControl1";
            // 
            // solutionTree
            // 
            this.solutionTree.AllowDrop = true;
            this.solutionTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.solutionTree.FocusedObject = null;
            this.solutionTree.GroupImageIndex = 1;
            this.solutionTree.Location = new System.Drawing.Point(0, 0);
            this.solutionTree.Name = "treeSolution";
            this.solutionTree.ObjectImageIndex = 0;
            this.solutionTree.OptionsBehavior.Editable = false;
            this.solutionTree.OptionsSelection.InvertSelection = true;
            this.solutionTree.OptionsView.ShowColumns = false;
            this.solutionTree.OptionsView.ShowHorzLines = false;
            this.solutionTree.OptionsView.ShowIndicator = false;
            this.solutionTree.OptionsView.ShowVertLines = false;
            this.solutionTree.SelectImageList = this.imageList;
            this.solutionTree.Size = new System.Drawing.Size(240, 155);
            this.solutionTree.TabIndex = 0;
            this.solutionTree.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.OnProjectFocusedNodeChanged);
            this.solutionTree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnTreeMouseUp3);
            // 
            // SolutionExplorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.leftDock);
            this.Controls.Add(this.rightDock);
            this.Controls.Add(this.bottomDock);
            this.Controls.Add(this.topDock);
            this.Name = "SolutionExplorer";
            this.Size = new System.Drawing.Size(240, 635);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.solutionTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.projectsPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.projectsTree)).EndInit();
            this.detailsPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.detailsTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenu)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

#pragma warning restore 1591
