using System;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Task = DordaTro.Plugins.Base.Task;

namespace DordaTro.Plugins.Base.Forms
    {
    partial class TasksEditor
        {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        #region Windows Form Designer generated code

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TasksEditor));
            this.layoutRoot = new DevExpress.XtraLayout.LayoutControl();
            this.propertyGridTask = new DordaTro.Dialogs.PropertyGridEx();
            this.gridTasks = new DevExpress.XtraVerticalGrid.VGridControl();
            this._bndTasks = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemDescription = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.catTask = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowTaskName = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowTaskDescription = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutButtonCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutTasks = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlPropertyGridTask = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutToolbarTools = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterTask = new DevExpress.XtraLayout.SplitterItem();
            this._BarManager = new DevExpress.XtraBars.BarManager(this.components);
            this._barBar1 = new DevExpress.XtraBars.Bar();
            this.btnTaskAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btnTaskRemove = new DevExpress.XtraBars.BarButtonItem();
            this.btnTaskMoveLeft = new DevExpress.XtraBars.BarButtonItem();
            this.btnTaskMoveRight = new DevExpress.XtraBars.BarButtonItem();
            this.popupTasks = new DevExpress.XtraBars.PopupMenu(this.components);
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.dockTools = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
            this.layoutRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTasks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bndTasks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutButtonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutButtonCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutTasks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlPropertyGridTask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutToolbarTools)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterTask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._BarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupTasks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutRoot
            // 
            this.layoutRoot.Controls.Add(this.dockTools);
            this.layoutRoot.Controls.Add(this.gridTasks);
            this.layoutRoot.Controls.Add(this.btnCancel);
            this.layoutRoot.Controls.Add(this.btnOK);
            this.layoutRoot.Controls.Add(this.propertyGridTask);
            this.layoutRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutRoot.Name = "layoutRoot";
            this.layoutRoot.Root = this.Root;
            this.layoutRoot.Size = new System.Drawing.Size(639, 325);
            this.layoutRoot.TabIndex = 0;
            // 
            // propertyGridTask
            // 
            this.propertyGridTask.Location = new System.Drawing.Point(379, 12);
            this.propertyGridTask.Name = "propertyGridTask";
            this.propertyGridTask.SelectedObject = null;
            this.propertyGridTask.SelectedObjects = new object[0];
            this.propertyGridTask.Size = new System.Drawing.Size(248, 301);
            this.propertyGridTask.TabIndex = 5;
            // 
            // gridTasks
            // 
            this.gridTasks.DataSource = this._bndTasks;
            this.gridTasks.Location = new System.Drawing.Point(12, 58);
            this.gridTasks.Name = "gridTasks";
            this.gridTasks.OptionsBehavior.Editable = false;
            this.gridTasks.RecordsInterval = 2;
            this.gridTasks.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDescription});
            this.gridTasks.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.catTask});
            this.gridTasks.Size = new System.Drawing.Size(355, 227);
            this.gridTasks.TabIndex = 8;
            this._bndTasks.CurrentChanged += new System.EventHandler(this.bindingSourceTasks_CurrentChanged);
            // 
            // repositoryItemDescription
            // 
            this.repositoryItemDescription.Name = "repositoryItemDescription";
            // 
            // catTask
            // 
            this.catTask.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowTaskName,
            this.rowTaskDescription});
            this.catTask.Name = "catTask";
            this.catTask.Properties.Caption = "Task";
            // 
            // rowTaskName
            // 
            this.rowTaskName.Name = "rowTaskName";
            this.rowTaskName.Properties.Caption = "Name:";
            this.rowTaskName.Properties.FieldName = "Name";
            // 
            // rowTaskDescription
            // 
            this.rowTaskDescription.Height = 60;
            this.rowTaskDescription.Name = "rowTaskDescription";
            this.rowTaskDescription.Properties.Caption = "Description:";
            this.rowTaskDescription.Properties.FieldName = "Description";
            this.rowTaskDescription.Properties.RowEdit = this.repositoryItemDescription;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(151, 289);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(135, 24);
            this.btnCancel.StyleController = this.layoutRoot;
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "&Cancel";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(12, 289);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(135, 24);
            this.btnOK.StyleController = this.layoutRoot;
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "&OK";
            // 
            // Root
            // 
            this.Root.CustomizationFormText = "Root";
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutButtonOK,
            this.layoutButtonCancel,
            this.layoutTasks,
            this.layoutControlPropertyGridTask,
            this.layoutToolbarTools,
            this.splitterTask});
            this.Root.Location = new System.Drawing.Point(0, 0);
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(639, 325);
            this.Root.Text = "Root";
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(278, 277);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(81, 28);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutButtonOK
            // 
            this.layoutButtonOK.Control = this.btnOK;
            this.layoutButtonOK.CustomizationFormText = "layoutControlItem1";
            this.layoutButtonOK.Location = new System.Drawing.Point(0, 277);
            this.layoutButtonOK.MaxSize = new System.Drawing.Size(139, 28);
            this.layoutButtonOK.MinSize = new System.Drawing.Size(139, 28);
            this.layoutButtonOK.Name = "layoutButtonOK";
            this.layoutButtonOK.Size = new System.Drawing.Size(139, 28);
            this.layoutButtonOK.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutButtonOK.Text = "layoutButtonOK";
            this.layoutButtonOK.TextSize = new System.Drawing.Size(0, 0);
            this.layoutButtonOK.TextToControlDistance = 0;
            this.layoutButtonOK.TextVisible = false;
            // 
            // layoutButtonCancel
            // 
            this.layoutButtonCancel.Control = this.btnCancel;
            this.layoutButtonCancel.CustomizationFormText = "layoutControlItem2";
            this.layoutButtonCancel.Location = new System.Drawing.Point(139, 277);
            this.layoutButtonCancel.MaxSize = new System.Drawing.Size(139, 28);
            this.layoutButtonCancel.MinSize = new System.Drawing.Size(139, 28);
            this.layoutButtonCancel.Name = "layoutButtonCancel";
            this.layoutButtonCancel.Size = new System.Drawing.Size(139, 28);
            this.layoutButtonCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutButtonCancel.Text = "layoutButtonCancel";
            this.layoutButtonCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutButtonCancel.TextToControlDistance = 0;
            this.layoutButtonCancel.TextVisible = false;
            // 
            // layoutTasks
            // 
            this.layoutTasks.Control = this.gridTasks;
            this.layoutTasks.CustomizationFormText = "layoutTasks";
            this.layoutTasks.Location = new System.Drawing.Point(0, 46);
            this.layoutTasks.MinSize = new System.Drawing.Size(111, 31);
            this.layoutTasks.Name = "layoutTasks";
            this.layoutTasks.Size = new System.Drawing.Size(359, 231);
            this.layoutTasks.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutTasks.Text = "layoutTasks";
            this.layoutTasks.TextSize = new System.Drawing.Size(0, 0);
            this.layoutTasks.TextToControlDistance = 0;
            this.layoutTasks.TextVisible = false;
            // 
            // layoutControlPropertyGridTask
            // 
            this.layoutControlPropertyGridTask.Control = this.propertyGridTask;
            this.layoutControlPropertyGridTask.CustomizationFormText = "layoutControlPropertyGridTask";
            this.layoutControlPropertyGridTask.Location = new System.Drawing.Point(367, 0);
            this.layoutControlPropertyGridTask.Name = "layoutControlPropertyGridTask";
            this.layoutControlPropertyGridTask.Size = new System.Drawing.Size(252, 305);
            this.layoutControlPropertyGridTask.Text = "layoutControlPropertyGridTask";
            this.layoutControlPropertyGridTask.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlPropertyGridTask.TextToControlDistance = 0;
            this.layoutControlPropertyGridTask.TextVisible = false;
            // 
            // layoutToolbarTools
            // 
            this.layoutToolbarTools.Control = this.dockTools;
            this.layoutToolbarTools.CustomizationFormText = "layoutToolbarTools";
            this.layoutToolbarTools.Location = new System.Drawing.Point(0, 0);
            this.layoutToolbarTools.MaxSize = new System.Drawing.Size(0, 46);
            this.layoutToolbarTools.MinSize = new System.Drawing.Size(250, 46);
            this.layoutToolbarTools.Name = "layoutToolbarTools";
            this.layoutToolbarTools.Size = new System.Drawing.Size(359, 46);
            this.layoutToolbarTools.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutToolbarTools.Text = "layoutToolbarTools";
            this.layoutToolbarTools.TextSize = new System.Drawing.Size(0, 0);
            this.layoutToolbarTools.TextToControlDistance = 0;
            this.layoutToolbarTools.TextVisible = false;
            // 
            // splitterTask
            // 
            this.splitterTask.AllowHotTrack = true;
            this.splitterTask.CustomizationFormText = "splitterTask";
            this.splitterTask.Location = new System.Drawing.Point(359, 0);
            this.splitterTask.Name = "splitterTask";
            this.splitterTask.Size = new System.Drawing.Size(8, 305);
            // 
            // _BarManager
            // 
            this._BarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this._barBar1});
            this._BarManager.DockControls.Add(this.barDockControlTop);
            this._BarManager.DockControls.Add(this.barDockControlBottom);
            this._BarManager.DockControls.Add(this.barDockControlLeft);
            this._BarManager.DockControls.Add(this.barDockControlRight);
            this._BarManager.DockControls.Add(this.dockTools);
            this._BarManager.Form = this;
            this._BarManager.Images = this.imageCollection;
            this._BarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnTaskAdd,
            this.btnTaskRemove,
            this.btnTaskMoveLeft,
            this.btnTaskMoveRight});
            this._BarManager.MaxItemId = 6;
            // 
            // _barBar1
            // 
            this._barBar1.BarName = "Tools";
            this._barBar1.DockCol = 0;
            this._barBar1.DockRow = 0;
            this._barBar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this._barBar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTaskAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTaskRemove),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTaskMoveLeft, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTaskMoveRight)});
            this._barBar1.OptionsBar.AllowQuickCustomization = false;
            this._barBar1.OptionsBar.DisableClose = true;
            this._barBar1.OptionsBar.DisableCustomization = true;
            this._barBar1.OptionsBar.DrawDragBorder = false;
            this._barBar1.StandaloneBarDockControl = this.dockTools;
            this._barBar1.Text = "Tools";
            // 
            // btnTaskAdd
            // 
            this.btnTaskAdd.ActAsDropDown = true;
            this.btnTaskAdd.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnTaskAdd.Caption = "Add";
            this.btnTaskAdd.DropDownControl = this.popupTasks;
            this.btnTaskAdd.Id = 0;
            this.btnTaskAdd.ImageIndex = 1;
            this.btnTaskAdd.Name = "btnTaskAdd";
            toolTipTitleItem1.Text = "Add task";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Add new task.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.btnTaskAdd.SuperTip = superToolTip1;
            // 
            // btnTaskRemove
            // 
            this.btnTaskRemove.Caption = "Remove";
            this.btnTaskRemove.Id = 3;
            this.btnTaskRemove.ImageIndex = 2;
            this.btnTaskRemove.Name = "btnTaskRemove";
            toolTipTitleItem2.Text = "Remove task";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Remove existing task.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.btnTaskRemove.SuperTip = superToolTip2;
            this.btnTaskRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTaskRemove_ItemClick);
            // 
            // btnTaskMoveLeft
            // 
            this.btnTaskMoveLeft.Caption = "Move left";
            this.btnTaskMoveLeft.Id = 4;
            this.btnTaskMoveLeft.ImageIndex = 3;
            this.btnTaskMoveLeft.Name = "btnTaskMoveLeft";
            toolTipTitleItem3.Text = "Move left";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Move task to the left to execute it earlier.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.btnTaskMoveLeft.SuperTip = superToolTip3;
            this.btnTaskMoveLeft.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTaskMoveLeft_ItemClick);
            // 
            // btnTaskMoveRight
            // 
            this.btnTaskMoveRight.Caption = "Move right";
            this.btnTaskMoveRight.Id = 5;
            this.btnTaskMoveRight.ImageIndex = 4;
            this.btnTaskMoveRight.Name = "btnTaskMoveRight";
            toolTipTitleItem4.Text = "Move right";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Move task to the right to execute it later.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.btnTaskMoveRight.SuperTip = superToolTip4;
            this.btnTaskMoveRight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTaskMoveRight_ItemClick);
            // 
            // popupTasks
            // 
            this.popupTasks.Manager = this._BarManager;
            this.popupTasks.Name = "popupTasks";
            // 
            // imageCollection
            // 
            this.imageCollection.ImageSize = new System.Drawing.Size(24, 24);
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            // 
            // dockTools
            // 
            this.dockTools.Location = new System.Drawing.Point(12, 12);
            this.dockTools.Name = "dockTools";
            this.dockTools.Size = new System.Drawing.Size(355, 42);
            this.dockTools.Text = "standaloneBarDockControl1";
            // 
            // TasksEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 325);
            this.Controls.Add(this.layoutRoot);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MinimizeBox = false;
            this.Name = "TasksEditor";
            this.Opacity = 0.9D;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tasks";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TasksEditor_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
            this.layoutRoot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridTasks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bndTasks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutButtonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutButtonCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutTasks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlPropertyGridTask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutToolbarTools)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterTask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._BarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupTasks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            this.ResumeLayout(false);

            }

        #endregion

        private System.ComponentModel.IContainer components;
        private LayoutControl layoutRoot;
        private LayoutControlGroup Root;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private Dialogs.PropertyGridEx propertyGridTask;
        private LayoutControlItem layoutControlPropertyGridTask;
        private SplitterItem splitterTask;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutButtonOK;
        private LayoutControlItem layoutButtonCancel;
        private DevExpress.XtraBars.BarManager _BarManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.Utils.ImageCollection imageCollection;
        private System.Windows.Forms.BindingSource _bndTasks;
        private DevExpress.XtraVerticalGrid.VGridControl gridTasks;
        private LayoutControlItem layoutTasks;
        private DevExpress.XtraBars.StandaloneBarDockControl dockTools;
        private LayoutControlItem layoutToolbarTools;
        private DevExpress.XtraBars.Bar _barBar1;
        private DevExpress.XtraBars.BarButtonItem btnTaskAdd;
        private DevExpress.XtraBars.BarButtonItem btnTaskRemove;
        private DevExpress.XtraBars.BarButtonItem btnTaskMoveLeft;
        private DevExpress.XtraBars.BarButtonItem btnTaskMoveRight;
        private DevExpress.XtraBars.PopupMenu popupTasks;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow catTask;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowTaskName;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowTaskDescription;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemDescription;
        }
    }
