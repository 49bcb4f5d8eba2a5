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
            this.btnSolutionFolderAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btnSolutionFolderRemove = new DevExpress.XtraBars.BarButtonItem();
            this.btnSolutionAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btnSolutionRemove = new DevExpress.XtraBars.BarButtonItem();
            this.btnSolutionEdit = new DevExpress.XtraBars.BarButtonItem();
            this.toolBar = new DevExpress.XtraBars.Bar();
            this.btnProjectAddFolder = new DevExpress.XtraBars.BarButtonItem();
            this.btnProjectRemoveFolder = new DevExpress.XtraBars.BarButtonItem();
            this.btnProjectAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btnProjectEdit = new DevExpress.XtraBars.BarButtonItem();
            this.btnProjectRemove = new DevExpress.XtraBars.BarButtonItem();
            this.btnProjectExclude = new DevExpress.XtraBars.BarButtonItem();
            this.barDockProject = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.topDock = new DevExpress.XtraBars.BarDockControl();
            this.bottomDock = new DevExpress.XtraBars.BarDockControl();
            this.leftDock = new DevExpress.XtraBars.BarDockControl();
            this.rightDock = new DevExpress.XtraBars.BarDockControl();
            this.popupProjectAdd = new DevExpress.XtraBars.BarButtonItem();
            this.popupProjectEdit = new DevExpress.XtraBars.BarButtonItem();
            this.popupProjectDelete = new DevExpress.XtraBars.BarButtonItem();
            this.popupItemAdd = new DevExpress.XtraBars.BarButtonItem();
            this.popupItemDelete = new DevExpress.XtraBars.BarButtonItem();
            this.popupItemEdit = new DevExpress.XtraBars.BarButtonItem();
            this.popupItemExclude = new DevExpress.XtraBars.BarButtonItem();
            this.btnProjectTasks = new DevExpress.XtraBars.BarButtonItem();
            this.popupItemRename = new DevExpress.XtraBars.BarButtonItem();
            this.popupProjectRename = new DevExpress.XtraBars.BarButtonItem();
            this.popupProjectOpenInExplorer = new DevExpress.XtraBars.BarButtonItem();
            this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeSolution = new DordaTro.Dialogs.PathTree();
            this.imageList = new DevExpress.Utils.ImageCollection(this.components);
            this.tabProjects = new DevExpress.XtraTab.XtraTabControl();
            this.pageSolutionProject = new DevExpress.XtraTab.XtraTabPage();
            this.treeProject = new DordaTro.Dialogs.PathTree();
            this.pageDetailsProject = new DevExpress.XtraTab.XtraTabPage();
            this.treeDetails = new DordaTro.Dialogs.PathTree();
            this.popupMenuSolution = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuProject = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeSolution)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabProjects)).BeginInit();
            this.tabProjects.SuspendLayout();
            this.pageSolutionProject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeProject)).BeginInit();
            this.pageDetailsProject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSolution)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuProject)).BeginInit();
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
            this.barManager.DockControls.Add(this.barDockProject);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.popupProjectAdd,
            this.popupProjectEdit,
            this.popupProjectDelete,
            this.popupItemAdd,
            this.popupItemDelete,
            this.btnSolutionAdd,
            this.btnSolutionRemove,
            this.btnSolutionEdit,
            this.btnProjectAdd,
            this.btnProjectEdit,
            this.btnProjectRemove,
            this.popupItemEdit,
            this.popupItemExclude,
            this.btnProjectExclude,
            this.btnProjectTasks,
            this.popupItemRename,
            this.btnProjectAddFolder,
            this.btnProjectRemoveFolder,
            this.btnSolutionFolderAdd,
            this.btnSolutionFolderRemove,
            this.popupProjectRename,
            this.popupProjectOpenInExplorer});
            this.barManager.MaxItemId = 28;
            // 
            // mainBar
            // 
            this.mainBar.BarName = "Main menu";
            this.mainBar.DockCol = 0;
            this.mainBar.DockRow = 0;
            this.mainBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mainBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSolutionFolderAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSolutionFolderRemove),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSolutionAdd, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSolutionRemove),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSolutionEdit, true)});
            this.mainBar.OptionsBar.AllowQuickCustomization = false;
            this.mainBar.OptionsBar.DisableClose = true;
            this.mainBar.OptionsBar.DisableCustomization = true;
            this.mainBar.OptionsBar.DrawDragBorder = false;
            this.mainBar.OptionsBar.UseWholeRow = true;
            this.mainBar.Text = "Main menu";
            // 
            // btnSolutionAdd
            // 
            this.btnSolutionAdd.Caption = "Add";
            this.btnSolutionAdd.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSolutionAdd.Glyph")));
            this.btnSolutionAdd.Id = 6;
            this.btnSolutionAdd.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSolutionAdd.LargeGlyph")));
            this.btnSolutionAdd.Name = "btnSolutionAdd";
            toolTipTitleItem1.Text = "Add project";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Add new project.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.btnSolutionAdd.SuperTip = superToolTip1;
            this.btnSolutionAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAddProjectMenuClick);
            // 
            // btnSolutionRemove
            // 
            this.btnSolutionRemove.Caption = "Remove";
            this.btnSolutionRemove.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSolutionRemove.Glyph")));
            this.btnSolutionRemove.Id = 9;
            this.btnSolutionRemove.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSolutionRemove.LargeGlyph")));
            this.btnSolutionRemove.Name = "btnSolutionRemove";
            toolTipTitleItem2.Text = "Remove project";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Remove existing project.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.btnSolutionRemove.SuperTip = superToolTip2;
            this.btnSolutionRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnDeleteProjectMenuClick);
            // 
            // btnSolutionEdit
            // 
            this.btnSolutionEdit.Caption = "Edit";
            this.btnSolutionEdit.Enabled = false;
            this.btnSolutionEdit.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSolutionEdit.Glyph")));
            this.btnSolutionEdit.Id = 8;
            this.btnSolutionEdit.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSolutionEdit.LargeGlyph")));
            this.btnSolutionEdit.Name = "btnSolutionEdit";
            toolTipTitleItem3.Text = "Edit project";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Modify project properties.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.btnSolutionEdit.SuperTip = superToolTip3;
            this.btnSolutionEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnEditProjectMenuClick);
            // 
            // toolBar
            // 
            this.toolBar.BarName = "Project";
            this.toolBar.DockCol = 0;
            this.toolBar.DockRow = 0;
            this.toolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.toolBar.FloatLocation = new System.Drawing.Point(306, 259);
            this.toolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnProjectAddFolder),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnProjectRemoveFolder),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnProjectAdd, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnProjectEdit, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnProjectRemove, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnProjectExclude)});
            this.toolBar.OptionsBar.AllowQuickCustomization = false;
            this.toolBar.OptionsBar.DrawDragBorder = false;
            this.toolBar.OptionsBar.UseWholeRow = true;
            this.toolBar.StandaloneBarDockControl = this.barDockProject;
            this.toolBar.Text = "Project";
            // 
            // btnProjectAddFolder
            // 
            this.btnProjectAddFolder.Caption = "Add folder";
            this.btnProjectAddFolder.Glyph = ((System.Drawing.Image)(resources.GetObject("btnProjectAddFolder.Glyph")));
            this.btnProjectAddFolder.Id = 22;
            this.btnProjectAddFolder.Name = "btnProjectAddFolder";
            toolTipTitleItem4.Text = "Add folder";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Add new folder.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.btnProjectAddFolder.SuperTip = superToolTip4;
            this.btnProjectAddFolder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AddProjectFolder);
            // 
            // btnProjectRemoveFolder
            // 
            this.btnProjectRemoveFolder.Caption = "Remove folder";
            this.btnProjectRemoveFolder.Glyph = ((System.Drawing.Image)(resources.GetObject("btnProjectRemoveFolder.Glyph")));
            this.btnProjectRemoveFolder.Id = 23;
            this.btnProjectRemoveFolder.Name = "btnProjectRemoveFolder";
            toolTipTitleItem5.Text = "Remove folder";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "Remove existing folder.";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.btnProjectRemoveFolder.SuperTip = superToolTip5;
            this.btnProjectRemoveFolder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RemoveProjectFolder);
            // 
            // btnProjectAdd
            // 
            this.btnProjectAdd.Caption = "Add";
            this.btnProjectAdd.Glyph = ((System.Drawing.Image)(resources.GetObject("btnProjectAdd.Glyph")));
            this.btnProjectAdd.Id = 10;
            this.btnProjectAdd.Name = "btnProjectAdd";
            toolTipTitleItem6.Text = "Add item";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "Add new project item.";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.btnProjectAdd.SuperTip = superToolTip6;
            this.btnProjectAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HandleProjectAddClick);
            // 
            // btnProjectEdit
            // 
            this.btnProjectEdit.Caption = "Edit";
            this.btnProjectEdit.Enabled = false;
            this.btnProjectEdit.Glyph = ((System.Drawing.Image)(resources.GetObject("btnProjectEdit.Glyph")));
            this.btnProjectEdit.Id = 11;
            this.btnProjectEdit.Name = "btnProjectEdit";
            toolTipTitleItem7.Text = "Edit";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "Edit project item.";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.btnProjectEdit.SuperTip = superToolTip7;
            this.btnProjectEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HandleEditClick);
            // 
            // btnProjectRemove
            // 
            this.btnProjectRemove.Caption = "Remove";
            this.btnProjectRemove.Enabled = false;
            this.btnProjectRemove.Glyph = ((System.Drawing.Image)(resources.GetObject("btnProjectRemove.Glyph")));
            this.btnProjectRemove.Id = 12;
            this.btnProjectRemove.Name = "btnProjectRemove";
            toolTipTitleItem8.Text = "Remove item";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "Remove project item.";
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem8);
            this.btnProjectRemove.SuperTip = superToolTip8;
            this.btnProjectRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HandleDeleteClick);
            // 
            // btnProjectExclude
            // 
            this.btnProjectExclude.Caption = "Exclude";
            this.btnProjectExclude.Enabled = false;
            this.btnProjectExclude.Glyph = ((System.Drawing.Image)(resources.GetObject("btnProjectExclude.Glyph")));
            this.btnProjectExclude.Id = 16;
            this.btnProjectExclude.Name = "btnProjectExclude";
            toolTipTitleItem9.Text = "Exclude";
            toolTipItem9.LeftIndent = 6;
            toolTipItem9.Text = "Exclude item from project.";
            superToolTip9.Items.Add(toolTipTitleItem9);
            superToolTip9.Items.Add(toolTipItem9);
            this.btnProjectExclude.SuperTip = superToolTip9;
            this.btnProjectExclude.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HandleRemoveClick);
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
            // barDockProject
            // 
            this.barDockProject.CausesValidation = false;
            this.barDockProject.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockProject.Location = new System.Drawing.Point(0, 0);
            this.barDockProject.Name = "barDockProject";
            this.barDockProject.Size = new System.Drawing.Size(240, 23);
            this.barDockProject.Text = "standaloneBarDockControl1";
            // 
            // tabProjects
            // 
            this.tabProjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabProjects.Location = new System.Drawing.Point(0, 23);
            this.tabProjects.Name = "tabProjects";
            this.tabProjects.SelectedTabPage = this.pageSolutionProject;
            this.tabProjects.Size = new System.Drawing.Size(240, 424);
            this.tabProjects.TabIndex = 2;
            this.tabProjects.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageSolutionProject,
            this.pageDetailsProject});
            this.tabProjects.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.OnTabPageChanged);
            // 
            // pageSolutionProject
            // 
            this.pageSolutionProject.Controls.Add(this.treeProject);
            this.pageSolutionProject.Name = "pageSolutionProject";
            this.pageSolutionProject.Size = new System.Drawing.Size(232, 396);
            this.pageSolutionProject.Text = "Project files";
            // 
            // treeProject
            // 
            this.treeProject.AllowDrop = true;
            this.treeProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeProject.FocusedObject = null;
            this.treeProject.GroupImageIndex = -1;
            this.treeProject.Location = new System.Drawing.Point(0, 0);
            this.treeProject.Name = "treeProject";
            this.treeProject.ObjectImageIndex = -1;
            this.treeProject.OptionsBehavior.AllowIncrementalSearch = true;
            this.treeProject.OptionsBehavior.Editable = false;
            this.treeProject.OptionsMenu.EnableColumnMenu = false;
            this.treeProject.OptionsMenu.EnableFooterMenu = false;
            this.treeProject.OptionsSelection.InvertSelection = true;
            this.treeProject.OptionsView.ShowColumns = false;
            this.treeProject.OptionsView.ShowHorzLines = false;
            this.treeProject.OptionsView.ShowIndicator = false;
            this.treeProject.OptionsView.ShowVertLines = false;
            this.treeProject.SelectImageList = this.imageList;
            this.treeProject.Size = new System.Drawing.Size(232, 396);
            this.treeProject.TabIndex = 0;
            this.treeProject.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.OnDetailsFocusedNodeChanged);
            this.treeProject.DoubleClick += new System.EventHandler(this.OnFileSelectionChanged);
            this.treeProject.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnProjectTreeMouseUp);
            // 
            // pageDetailsProject
            // 
            this.pageDetailsProject.Controls.Add(this.treeDetails);
            this.pageDetailsProject.Name = "pageDetailsProject";
            this.pageDetailsProject.Size = new System.Drawing.Size(232, 396);
            this.pageDetailsProject.Text = "Detail files";
            // 
            // treeDetails
            // 
            this.treeDetails.AllowDrop = true;
            this.treeDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeDetails.FocusedObject = null;
            this.treeDetails.GroupImageIndex = -1;
            this.treeDetails.Location = new System.Drawing.Point(0, 0);
            this.treeDetails.Name = "treeDetails";
            this.treeDetails.ObjectImageIndex = -1;
            this.treeDetails.OptionsBehavior.AllowIncrementalSearch = true;
            this.treeDetails.OptionsBehavior.Editable = false;
            this.treeDetails.OptionsMenu.EnableColumnMenu = false;
            this.treeDetails.OptionsMenu.EnableFooterMenu = false;
            this.treeDetails.OptionsSelection.InvertSelection = true;
            this.treeDetails.OptionsView.ShowColumns = false;
            this.treeDetails.OptionsView.ShowHorzLines = false;
            this.treeDetails.OptionsView.ShowIndicator = false;
            this.treeDetails.OptionsView.ShowVertLines = false;
            this.treeDetails.SelectImageList = this.imageList;
            this.treeDetails.Size = new System.Drawing.Size(232, 396);
            this.treeDetails.TabIndex = 0;
            this.treeDetails.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.OnFocusedNodeChanged);
            this.treeDetails.DoubleClick += new System.EventHandler(this.OpenSelectedFile);
            this.treeDetails.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnDetailsTreeMouseUp);
            // 
            // popupMenuSolution
            // 
            this.popupMenuSolution.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.popupProjectAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.popupProjectDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.popupProjectEdit, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popupProjectRename),
            new DevExpress.XtraBars.LinkPersistInfo(this.popupProjectOpenInExplorer, true)});
            this.popupMenuSolution.Manager = this.barManager;
            this.popupMenuSolution.Name = "popupMenuSolution";
            this.popupMenuSolution.BeforePopup += new System.ComponentModel.CancelEventHandler(this.UpdateItemStates);
            // 
            // popupProjectAdd
            // 
            this.popupProjectAdd.Caption = "&Add project";
            this.popupProjectAdd.Id = 0;
            this.popupProjectAdd.Name = "popupProjectAdd";
            this.popupProjectAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAddProjectClick);
            // 
            // popupProjectRename
            // 
            this.popupProjectRename.Caption = "Rename project";
            this.popupProjectRename.Id = 26;
            this.popupProjectRename.Name = "popupProjectRename";
            this.popupProjectRename.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnRenameItemClick);
            // 
            // popupProjectEdit
            // 
            this.popupProjectEdit.Caption = "&Edit project";
            this.popupProjectEdit.Id = 1;
            this.popupProjectEdit.Name = "popupProjectEdit";
            this.popupProjectEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnEditProjectClick);
            // 
            // popupProjectDelete
            // 
            this.popupProjectDelete.Caption = "&Delete project";
            this.popupProjectDelete.Id = 2;
            this.popupProjectDelete.Name = "popupProjectDelete";
            this.popupProjectDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnDeleteProjectClick);
            // 
            // popupProjectOpenInExplorer
            // 
            this.popupProjectOpenInExplorer.Caption = "Open in Explorer";
            this.popupProjectOpenInExplorer.Id = 27;
            this.popupProjectOpenInExplorer.Name = "popupProjectOpenInExplorer";
            this.popupProjectOpenInExplorer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnOpenDirectoryClick);
            // 
            // popupItemAdd
            // 
            this.popupItemAdd.Caption = "Add &new item ...";
            this.popupItemAdd.Id = 4;
            this.popupItemAdd.Name = "popupItemAdd";
            this.popupItemAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HandleAddClick);
            // 
            // popupItemDelete
            // 
            this.popupItemDelete.Caption = "&Delete item";
            this.popupItemDelete.Id = 5;
            this.popupItemDelete.Name = "popupItemDelete";
            this.popupItemDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HandleDeleteClick);
            // 
            // popupItemRename
            // 
            this.popupItemRename.Caption = "Rename item ...";
            this.popupItemRename.Id = 19;
            this.popupItemRename.Name = "popupItemRename";
            this.popupItemRename.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HandleRenameClick);
            // 
            // popupItemEdit
            // 
            this.popupItemEdit.Caption = "&Edit item ...";
            this.popupItemEdit.Id = 14;
            this.popupItemEdit.Name = "popupItemEdit";
            this.popupItemEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HandleEditClick);
            // 
            // popupItemExclude
            // 
            this.popupItemExclude.Caption = "E&xclude item";
            this.popupItemExclude.Id = 15;
            this.popupItemExclude.Name = "popupItemExclude";
            this.popupItemExclude.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HandleRemoveClick);
            // 
            // btnProjectTasks
            // 
            this.btnProjectTasks.Caption = "Tasks ...";
            this.btnProjectTasks.Id = 18;
            this.btnProjectTasks.Name = "btnProjectTasks";
            this.btnProjectTasks.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnTasksItemClick);
            // 
            // popupMenuProject
            // 
            this.popupMenuProject.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.popupItemAdd, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popupItemEdit, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popupItemRename, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnProjectTasks),
            new DevExpress.XtraBars.LinkPersistInfo(this.popupItemDelete, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popupItemExclude)});
            this.popupMenuProject.Manager = this.barManager;
            this.popupMenuProject.Name = "popupMenuProject";
            this.popupMenuProject.BeforePopup += new System.ComponentModel.CancelEventHandler(this.OnPopupOpening);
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
            // btnSolutionFolderAdd
            // 
            this.btnSolutionFolderAdd.Caption = "Add folder";
            this.btnSolutionFolderAdd.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSolutionFolderAdd.Glyph")));
            this.btnSolutionFolderAdd.Id = 24;
            this.btnSolutionFolderAdd.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSolutionFolderAdd.LargeGlyph")));
            this.btnSolutionFolderAdd.Name = "btnSolutionFolderAdd";
            toolTipTitleItem10.Text = "Add folder";
            toolTipItem10.LeftIndent = 6;
            toolTipItem10.Text = "Add new folder.";
            superToolTip10.Items.Add(toolTipTitleItem10);
            superToolTip10.Items.Add(toolTipItem10);
            this.btnSolutionFolderAdd.SuperTip = superToolTip10;
            this.btnSolutionFolderAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AddSolutionFolder);
            // 
            // btnSolutionFolderRemove
            // 
            this.btnSolutionFolderRemove.Caption = "Remove folder";
            this.btnSolutionFolderRemove.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSolutionFolderRemove.Glyph")));
            this.btnSolutionFolderRemove.Id = 25;
            this.btnSolutionFolderRemove.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSolutionFolderRemove.LargeGlyph")));
            this.btnSolutionFolderRemove.Name = "btnSolutionFolderRemove";
            toolTipTitleItem11.Text = "Remove folder";
            toolTipItem11.LeftIndent = 6;
            toolTipItem11.Text = "Remove existing folder.";
            superToolTip11.Items.Add(toolTipTitleItem11);
            superToolTip11.Items.Add(toolTipItem11);
            this.btnSolutionFolderRemove.SuperTip = superToolTip11;
            this.btnSolutionFolderRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RemoveSolutionFolder);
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
            this.splitContainer.Panel1.Controls.Add(this.treeSolution);
            this.splitContainer.Panel1.Text = "Panel1";
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.tabProjects);
            this.splitContainer.Panel2.Controls.Add(this.barDockProject);
            this.splitContainer.Panel2.Text = "Panel2";
            this.splitContainer.Size = new System.Drawing.Size(240, 610);
            this.splitContainer.SplitterPosition = 155;
            this.splitContainer.TabIndex = 4;
            this.splitContainer.Text = "splitContainerControl1";
            // 
            // treeSolution
            // 
            this.treeSolution.AllowDrop = true;
            this.treeSolution.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeSolution.FocusedObject = null;
            this.treeSolution.GroupImageIndex = 1;
            this.treeSolution.Location = new System.Drawing.Point(0, 0);
            this.treeSolution.Name = "treeSolution";
            this.treeSolution.ObjectImageIndex = 0;
            this.treeSolution.OptionsBehavior.Editable = false;
            this.treeSolution.OptionsSelection.InvertSelection = true;
            this.treeSolution.OptionsView.ShowColumns = false;
            this.treeSolution.OptionsView.ShowHorzLines = false;
            this.treeSolution.OptionsView.ShowIndicator = false;
            this.treeSolution.OptionsView.ShowVertLines = false;
            this.treeSolution.SelectImageList = this.imageList;
            this.treeSolution.Size = new System.Drawing.Size(240, 155);
            this.treeSolution.TabIndex = 0;
            this.treeSolution.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.OnProjectFocusedNodeChanged);
            this.treeSolution.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnTreeMouseUp3);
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
            ((System.ComponentModel.ISupportInitialize)(this.treeSolution)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabProjects)).EndInit();
            this.tabProjects.ResumeLayout(false);
            this.pageSolutionProject.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeProject)).EndInit();
            this.pageDetailsProject.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSolution)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuProject)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

#pragma warning restore 1591
