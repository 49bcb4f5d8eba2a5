namespace DordaTro.SqlPythia.Editors.Shared.Forms {
    partial class ScriptParametersEditor {
        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScriptParametersEditor));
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
            this.layoutRoot = new DevExpress.XtraLayout.LayoutControl();
            this.dockRunner = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.gridRunner = new DevExpress.XtraGrid.GridControl();
            this.viewRunner = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.propDefines = new DordaTro.Dialogs.PropertyGridEx();
            this.layoutRootGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutDefines = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutRunner = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutDockRunner = new DevExpress.XtraLayout.LayoutControlItem();
            this.splRunner = new DevExpress.XtraLayout.SplitterItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barRunner = new DevExpress.XtraBars.Bar();
            this.btnRunnerSelectAll = new DevExpress.XtraBars.BarButtonItem();
            this.btnRunnerSelectNone = new DevExpress.XtraBars.BarButtonItem();
            this.btnRunnerToggleSelection = new DevExpress.XtraBars.BarButtonItem();
            this.btnRunnerEditCommand = new DevExpress.XtraBars.BarButtonItem();
            this.btnRunnerPreview = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
            this.layoutRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRunner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewRunner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRootGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutDefines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRunner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutDockRunner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splRunner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutRoot
            // 
            this.layoutRoot.Controls.Add(this.dockRunner);
            this.layoutRoot.Controls.Add(this.btnCancel);
            this.layoutRoot.Controls.Add(this.btnOK);
            this.layoutRoot.Controls.Add(this.gridRunner);
            this.layoutRoot.Controls.Add(this.propDefines);
            this.layoutRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutRoot.Name = "LayoutRoot";
            this.layoutRoot.OptionsView.AllowHotTrack = true;
            this.layoutRoot.OptionsView.HighlightFocusedItem = true;
            this.layoutRoot.Root = this.layoutRootGroup;
            this.layoutRoot.Size = new System.Drawing.Size(793, 395);
            this.layoutRoot.TabIndex = 0;
            this.layoutRoot.Text = "layoutControl1";
            // 
            // dockRunner
            // 
            this.dockRunner.CausesValidation = false;
            this.dockRunner.Location = new System.Drawing.Point(371, 12);
            this.dockRunner.Name = "dockRunner";
            this.dockRunner.Size = new System.Drawing.Size(410, 32);
            this.dockRunner.Text = "standaloneBarDockControl1";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(143, 359);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(127, 24);
            this.btnCancel.StyleController = this.layoutRoot;
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "&Cancel";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(12, 359);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(127, 24);
            this.btnOK.StyleController = this.layoutRoot;
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "&OK";
            // 
            // gridRunner
            // 
            this.gridRunner.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridRunner.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridRunner.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridRunner.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridRunner.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridRunner.Location = new System.Drawing.Point(371, 48);
            this.gridRunner.MainView = this.viewRunner;
            this.gridRunner.Name = "gridRunner";
            this.gridRunner.Size = new System.Drawing.Size(410, 335);
            this.gridRunner.TabIndex = 5;
            this.gridRunner.UseEmbeddedNavigator = true;
            this.gridRunner.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewRunner});
            // 
            // viewRunner
            // 
            this.viewRunner.GridControl = this.gridRunner;
            this.viewRunner.Name = "viewRunner";
            this.viewRunner.OptionsBehavior.AllowIncrementalSearch = true;
            this.viewRunner.OptionsBehavior.Editable = false;
            this.viewRunner.OptionsView.ShowGroupPanel = false;
            this.viewRunner.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.viewRunner_CustomColumnSort);
            // 
            // propDefines
            // 
            this.propDefines.Location = new System.Drawing.Point(12, 12);
            this.propDefines.Name = "propDefines";
            this.propDefines.SelectedObject = null;
            this.propDefines.SelectedObjects = new object[0];
            this.propDefines.Size = new System.Drawing.Size(350, 343);
            this.propDefines.TabIndex = 4;
            // 
            // layoutRootGroup
            // 
            this.layoutRootGroup.CustomizationFormText = "Root";
            this.layoutRootGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutDefines,
            this.layoutRunner,
            this.emptySpaceItem1,
            this.layoutOK,
            this.layoutCancel,
            this.layoutDockRunner,
            this.splRunner});
            this.layoutRootGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutRootGroup.Name = "Root";
            this.layoutRootGroup.Size = new System.Drawing.Size(793, 395);
            this.layoutRootGroup.Text = "Root";
            this.layoutRootGroup.TextVisible = false;
            // 
            // layoutDefines
            // 
            this.layoutDefines.Control = this.propDefines;
            this.layoutDefines.CustomizationFormText = "layoutDefines";
            this.layoutDefines.Location = new System.Drawing.Point(0, 0);
            this.layoutDefines.Name = "layoutDefines";
            this.layoutDefines.Size = new System.Drawing.Size(354, 347);
            this.layoutDefines.Text = "layoutDefines";
            this.layoutDefines.TextSize = new System.Drawing.Size(0, 0);
            this.layoutDefines.TextToControlDistance = 0;
            this.layoutDefines.TextVisible = false;
            // 
            // layoutRunner
            // 
            this.layoutRunner.Control = this.gridRunner;
            this.layoutRunner.CustomizationFormText = "layoutRunner";
            this.layoutRunner.Location = new System.Drawing.Point(359, 36);
            this.layoutRunner.Name = "layoutRunner";
            this.layoutRunner.Size = new System.Drawing.Size(414, 339);
            this.layoutRunner.Text = "layoutRunner";
            this.layoutRunner.TextSize = new System.Drawing.Size(0, 0);
            this.layoutRunner.TextToControlDistance = 0;
            this.layoutRunner.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(262, 347);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(92, 28);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutOK
            // 
            this.layoutOK.Control = this.btnOK;
            this.layoutOK.CustomizationFormText = "layoutOK";
            this.layoutOK.Location = new System.Drawing.Point(0, 347);
            this.layoutOK.MaxSize = new System.Drawing.Size(131, 28);
            this.layoutOK.MinSize = new System.Drawing.Size(131, 28);
            this.layoutOK.Name = "layoutOK";
            this.layoutOK.Size = new System.Drawing.Size(131, 28);
            this.layoutOK.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutOK.Text = "layoutOK";
            this.layoutOK.TextSize = new System.Drawing.Size(0, 0);
            this.layoutOK.TextToControlDistance = 0;
            this.layoutOK.TextVisible = false;
            // 
            // layoutCancel
            // 
            this.layoutCancel.Control = this.btnCancel;
            this.layoutCancel.CustomizationFormText = "layoutCancel";
            this.layoutCancel.Location = new System.Drawing.Point(131, 347);
            this.layoutCancel.MaxSize = new System.Drawing.Size(131, 28);
            this.layoutCancel.MinSize = new System.Drawing.Size(131, 28);
            this.layoutCancel.Name = "layoutCancel";
            this.layoutCancel.Size = new System.Drawing.Size(131, 28);
            this.layoutCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutCancel.Text = "layoutCancel";
            this.layoutCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutCancel.TextToControlDistance = 0;
            this.layoutCancel.TextVisible = false;
            // 
            // layoutDockRunner
            // 
            this.layoutDockRunner.Control = this.dockRunner;
            this.layoutDockRunner.CustomizationFormText = "layoutDockRunner";
            this.layoutDockRunner.Location = new System.Drawing.Point(359, 0);
            this.layoutDockRunner.MinSize = new System.Drawing.Size(58, 36);
            this.layoutDockRunner.Name = "layoutDockRunner";
            this.layoutDockRunner.Size = new System.Drawing.Size(414, 36);
            this.layoutDockRunner.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutDockRunner.Text = "layoutDockRunner";
            this.layoutDockRunner.TextSize = new System.Drawing.Size(0, 0);
            this.layoutDockRunner.TextToControlDistance = 0;
            this.layoutDockRunner.TextVisible = false;
            // 
            // splRunner
            // 
            this.splRunner.AllowHotTrack = true;
            this.splRunner.CustomizationFormText = "splRunner";
            this.splRunner.Location = new System.Drawing.Point(354, 0);
            this.splRunner.Name = "splRunner";
            this.splRunner.Size = new System.Drawing.Size(5, 375);
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barRunner});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockControls.Add(this.dockRunner);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnRunnerSelectAll,
            this.btnRunnerSelectNone,
            this.btnRunnerToggleSelection,
            this.btnRunnerEditCommand,
            this.btnRunnerPreview});
            this.barManager.MaxItemId = 5;
            // 
            // barRunner
            // 
            this.barRunner.BarName = "Runner";
            this.barRunner.DockCol = 0;
            this.barRunner.DockRow = 0;
            this.barRunner.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barRunner.FloatLocation = new System.Drawing.Point(874, 220);
            this.barRunner.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRunnerSelectAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRunnerSelectNone),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRunnerToggleSelection),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRunnerEditCommand, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRunnerPreview)});
            this.barRunner.OptionsBar.AllowQuickCustomization = false;
            this.barRunner.OptionsBar.DisableClose = true;
            this.barRunner.OptionsBar.DisableCustomization = true;
            this.barRunner.OptionsBar.DrawDragBorder = false;
            this.barRunner.OptionsBar.UseWholeRow = true;
            this.barRunner.StandaloneBarDockControl = this.dockRunner;
            this.barRunner.Text = "Runner";
            // 
            // btnRunnerSelectAll
            // 
            this.btnRunnerSelectAll.Caption = "Select &All";
            this.btnRunnerSelectAll.Glyph = ((System.Drawing.Image)(resources.GetObject("btnRunnerSelectAll.Glyph")));
            this.btnRunnerSelectAll.Id = 0;
            this.btnRunnerSelectAll.Name = "btnRunnerSelectAll";
            toolTipTitleItem1.Text = "Select all";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Select all parameters.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.btnRunnerSelectAll.SuperTip = superToolTip1;
            this.btnRunnerSelectAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRunnerSelectAll_ItemClick);
            // 
            // btnRunnerSelectNone
            // 
            this.btnRunnerSelectNone.Caption = "Select &None";
            this.btnRunnerSelectNone.Glyph = ((System.Drawing.Image)(resources.GetObject("btnRunnerSelectNone.Glyph")));
            this.btnRunnerSelectNone.Id = 1;
            this.btnRunnerSelectNone.Name = "btnRunnerSelectNone";
            toolTipTitleItem2.Text = "Select none";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Unselect all parameters.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.btnRunnerSelectNone.SuperTip = superToolTip2;
            this.btnRunnerSelectNone.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRunnerSelectNone_ItemClick);
            // 
            // btnRunnerToggleSelection
            // 
            this.btnRunnerToggleSelection.Caption = "&Toggle selection";
            this.btnRunnerToggleSelection.Glyph = ((System.Drawing.Image)(resources.GetObject("btnRunnerToggleSelection.Glyph")));
            this.btnRunnerToggleSelection.Id = 2;
            this.btnRunnerToggleSelection.Name = "btnRunnerToggleSelection";
            toolTipTitleItem3.Text = "Toggle selection";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Toggle selection of paramters.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.btnRunnerToggleSelection.SuperTip = superToolTip3;
            this.btnRunnerToggleSelection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRunnerToggleSelection_ItemClick);
            // 
            // btnRunnerEditCommand
            // 
            this.btnRunnerEditCommand.Caption = "Edit command";
            this.btnRunnerEditCommand.Glyph = ((System.Drawing.Image)(resources.GetObject("btnRunnerEditCommand.Glyph")));
            this.btnRunnerEditCommand.Id = 3;
            this.btnRunnerEditCommand.Name = "btnRunnerEditCommand";
            toolTipTitleItem4.Text = "Edit";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Edit parameters.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.btnRunnerEditCommand.SuperTip = superToolTip4;
            this.btnRunnerEditCommand.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRunnerEditCommand_ItemClick);
            // 
            // btnRunnerPreview
            // 
            this.btnRunnerPreview.Caption = "Preview";
            this.btnRunnerPreview.Glyph = ((System.Drawing.Image)(resources.GetObject("btnRunnerPreview.Glyph")));
            this.btnRunnerPreview.Id = 4;
            this.btnRunnerPreview.Name = "btnRunnerPreview";
            toolTipTitleItem5.Text = "Preview";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "Print preview or print parameters grid.";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.btnRunnerPreview.SuperTip = superToolTip5;
            this.btnRunnerPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRunnerPreview_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(793, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 395);
            this.barDockControlBottom.Size = new System.Drawing.Size(793, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 395);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(793, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 395);
            // 
            // ScriptParametersEditor
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(793, 395);
            this.Controls.Add(this.layoutRoot);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MinimizeBox = false;
            this.Name = "ScriptParametersEditor";
            this.Opacity = 0.9;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Parameters";
            this.Load += new System.EventHandler(this.ScriptParametersEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
            this.layoutRoot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridRunner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewRunner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRootGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutDefines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRunner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutDockRunner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splRunner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutRoot;
        private DevExpress.XtraLayout.LayoutControlGroup layoutRootGroup;
        private DordaTro.Dialogs.PropertyGridEx propDefines;
        private DevExpress.XtraLayout.LayoutControlItem layoutDefines;
        private DevExpress.XtraGrid.GridControl gridRunner;
        private DevExpress.XtraGrid.Views.Grid.GridView viewRunner;
        private DevExpress.XtraLayout.LayoutControlItem layoutRunner;
        private DevExpress.XtraLayout.SplitterItem splRunner;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutOK;
        private DevExpress.XtraLayout.LayoutControlItem layoutCancel;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.StandaloneBarDockControl dockRunner;
        private DevExpress.XtraLayout.LayoutControlItem layoutDockRunner;
        private DevExpress.XtraBars.Bar barRunner;
        private DevExpress.XtraBars.BarButtonItem btnRunnerSelectAll;
        private DevExpress.XtraBars.BarButtonItem btnRunnerSelectNone;
        private DevExpress.XtraBars.BarButtonItem btnRunnerToggleSelection;
        private DevExpress.XtraBars.BarButtonItem btnRunnerEditCommand;
        private DevExpress.XtraBars.BarButtonItem btnRunnerPreview;
    }
}
