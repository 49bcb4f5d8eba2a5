#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Columns;

using DordaTro.DataStorage;

#endregion

namespace DordaTro.Dialogs {
	public partial class TemplatesForm : BaseForm {
		/// <summary>
		/// Builds every control of the dialog and wires its events, so it must run before the form
		/// is shown. All components are created first, then put into init mode, then configured,
		/// and only then ended and resumed. Keep new controls inside that same frame.
		/// </summary>
		private void InitializeLayout() {
			DevExpress.Utils.SuperToolTip folderAddToolTip = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem folderAddTitle = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem folderAddText = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip folderRemoveToolTip = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem folderRemoveTitle = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem folderRemoveText = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip templateAddToolTip = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem templateAddTitle = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem templateAddText = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip templateRemoveToolTip = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem templateRemoveTitle = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem templateRemoveText = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip templateEditToolTip = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem templateEditTitle = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem templateEditText = new DevExpress.Utils.ToolTipItem();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(TemplatesForm));
			this.layoutRoot = new DevExpress.XtraLayout.LayoutControl();
			this.folderTree = new DevExpress.XtraTreeList.TreeList();
			this.folderNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.standaloneBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
			this.browseButton = new DevExpress.XtraEditors.SimpleButton();
			this.closeButton = new DevExpress.XtraEditors.SimpleButton();
			this.propertyGrid = new PropertyGridEx();
			this.templateGrid = new DevExpress.XtraGrid.GridControl();
			this.templatesBindingSource = new BindingSource();
			this.layoutView = new DevExpress.XtraGrid.Views.Layout.LayoutView();
			this.nameColumn = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
			this.nameField = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
			this.imageColumn = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
			this.descriptionEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this.imageField = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
			this.layoutCard = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
			this.previewEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
			this.templateGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.layoutControlGroupRoot = new DevExpress.XtraLayout.LayoutControlGroup();
			this.propertyGridItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.propertyGridLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
			this.topSplitterItem = new DevExpress.XtraLayout.SplitterItem();
			this.propertiesSplitterItem = new DevExpress.XtraLayout.SplitterItem();
			this.buttonsLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.gridLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.barLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.treeLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.barManager = new DevExpress.XtraBars.BarManager();
			this.toolbar = new DevExpress.XtraBars.Bar();
			this.newDirectoryItem = new DevExpress.XtraBars.BarButtonItem();
			this.renameItem = new DevExpress.XtraBars.BarButtonItem();
			this.deleteItem = new DevExpress.XtraBars.BarButtonItem();
			this.moveUpItem = new DevExpress.XtraBars.BarButtonItem();
			this.moveDownItem = new DevExpress.XtraBars.BarButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.imageCollection = new DevExpress.Utils.ImageCollection();
			((ISupportInitialize)this.layoutRoot).BeginInit();
			// Paired with the ResumeLayout after the EndInit calls. Property changes in between do
			// not each trigger a relayout.
			this.layoutRoot.SuspendLayout();
			((ISupportInitialize)this.folderTree).BeginInit();
			((ISupportInitialize)this.templateGrid).BeginInit();
			((ISupportInitialize)this.templatesBindingSource).BeginInit();
			((ISupportInitialize)this.layoutView).BeginInit();
			((ISupportInitialize)this.nameField).BeginInit();
			((ISupportInitialize)this.descriptionEdit).BeginInit();
			((ISupportInitialize)this.imageField).BeginInit();
			((ISupportInitialize)this.layoutCard).BeginInit();
			((ISupportInitialize)this.previewEdit).BeginInit();
			((ISupportInitialize)this.templateGridView).BeginInit();
			((ISupportInitialize)this.layoutControlGroupRoot).BeginInit();
			((ISupportInitialize)this.propertyGridItem).BeginInit();
			((ISupportInitialize)this.propertyGridLayoutItem).BeginInit();
			((ISupportInitialize)this.emptySpaceItem).BeginInit();
			((ISupportInitialize)this.topSplitterItem).BeginInit();
			((ISupportInitialize)this.propertiesSplitterItem).BeginInit();
			((ISupportInitialize)this.buttonsLayoutItem).BeginInit();
			((ISupportInitialize)this.gridLayoutItem).BeginInit();
			((ISupportInitialize)this.barLayoutItem).BeginInit();
			((ISupportInitialize)this.treeLayoutItem).BeginInit();
			((ISupportInitialize)this.barManager).BeginInit();
			((ISupportInitialize)this.imageCollection).BeginInit();
			this.SuspendLayout();
			// 
			// layoutRoot
			// 
			this.layoutRoot.Controls.Add(this.folderTree);
			this.layoutRoot.Controls.Add(this.standaloneBarDockControl);
			this.layoutRoot.Controls.Add(this.browseButton);
			this.layoutRoot.Controls.Add(this.closeButton);
			this.layoutRoot.Controls.Add(this.propertyGrid);
			this.layoutRoot.Controls.Add(this.templateGrid);
			this.layoutRoot.Dock = DockStyle.Fill;
			this.layoutRoot.Location = new Point(0, 0);
			this.layoutRoot.Name = "LayoutRoot";
			// Every layout item's position below is measured in this root group's coordinates,
			// inside the control's margin.
			this.layoutRoot.Root = this.layoutControlGroupRoot;
			// Matches the client size and the root group size of 733 x 429. Change all three
			// together.
			this.layoutRoot.Size = new Size(733, 429);
			this.layoutRoot.TabIndex = 0;
			this.layoutRoot.Text = "Root";
			// 
			// folderTree
			// 
			this.folderTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
				this.folderNameColumn});
			// Location and size are recomputed by the hosting layout item. The tree item sits at
			// (0, 46) and the root adds a 12 pixel margin, giving (12, 58). The item is 170 x 335,
			// and 2 pixels of padding on each side leaves 166 x 331.
			this.folderTree.Location = new Point(12, 58);
			this.folderTree.Name = "treeFolders";
			this.folderTree.OptionsBehavior.AllowIncrementalSearch = true;
			// Allows folder nodes themselves to be dragged within the tree.
			this.folderTree.OptionsBehavior.DragNodes = true;
			this.folderTree.OptionsBehavior.ImmediateEditor = false;
			this.folderTree.OptionsView.ShowColumns = false;
			this.folderTree.OptionsView.ShowHorzLines = false;
			this.folderTree.OptionsView.ShowIndicator = false;
			this.folderTree.OptionsView.ShowVertLines = false;
			this.folderTree.Size = new Size(166, 331);
			this.folderTree.TabIndex = 11;
			// Lets the dialog supply its own node type, so folder data can travel with each tree
			// node.
			this.folderTree.CreateCustomNode += new DevExpress.XtraTreeList.CreateCustomNodeEventHandler(this.OnCreateCustomNode);
			this.folderTree.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.OnGetNodeCellStyle);
			this.folderTree.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.OnFocusedNodeChanged);
			// Folder ordering is decided by this handler rather than by plain string order of the
			// node values.
			this.folderTree.CompareNodeValues += new DevExpress.XtraTreeList.CompareNodeValuesEventHandler(this.treeList_CompareNodeValues);
			// The new folder name arrives here after an in-place edit in the unbound Name column.
			this.folderTree.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeList_CellValueChanged);
			// This ShowingEditor handler can cancel through its event arguments, and that is what
			// decides whether a folder name may be edited in place.
			this.folderTree.ShowingEditor += new CancelEventHandler(this.OnContextMenuOpening);
			// Templates dropped on a folder are handled here. The drag-over handler below decides
			// which drops are allowed.
			this.folderTree.DragDrop += new DragEventHandler(this.HandleFolderDrop);
			this.folderTree.DragOver += new DragEventHandler(this.OnTemplateDragOver);
			// 
			// folderNameColumn
			// 
			this.folderNameColumn.Caption = "Name";
			this.folderNameColumn.FieldName = "Name";
			this.folderNameColumn.Name = "treeColumnName";
			// The column is unbound, so node text is set and read through the tree rather than a
			// data source.
			this.folderNameColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
			this.folderNameColumn.Visible = true;
			this.folderNameColumn.VisibleIndex = 0;
			// 
			// standaloneBarDockControl
			// 
			this.standaloneBarDockControl.Location = new Point(12, 12);
			this.standaloneBarDockControl.Name = "dockToolbar";
			this.standaloneBarDockControl.Size = new Size(499, 42);
			this.standaloneBarDockControl.Text = "standaloneBarDockControl1";
			// 
			// browseButton
			// 
			this.browseButton.DialogResult = DialogResult.Cancel;
			this.browseButton.Location = new Point(151, 393);
			this.browseButton.Name = "btnCancel";
			this.browseButton.Size = new Size(135, 24);
			this.browseButton.StyleController = this.layoutRoot;
			this.browseButton.TabIndex = 9;
			this.browseButton.Text = "&Cancel";
			// 
			// closeButton
			// 
			this.closeButton.DialogResult = DialogResult.OK;
			this.closeButton.Location = new Point(12, 393);
			this.closeButton.Name = "btnOK";
			this.closeButton.Size = new Size(135, 24);
			this.closeButton.StyleController = this.layoutRoot;
			this.closeButton.TabIndex = 8;
			this.closeButton.Text = "&OK";
			// 
			// propertyGrid
			// 
			this.propertyGrid.Location = new Point(523, 12);
			this.propertyGrid.Name = "propTemplate";
			this.propertyGrid.Size = new Size(198, 405);
			this.propertyGrid.TabIndex = 6;
			// 
			// templateGrid
			// 
			this.templateGrid.DataSource = this.templatesBindingSource;
			// Same rule as the folder tree. The grid's item is at (178, 46), giving (190, 58). Its
			// size of 325 x 335 less 4 pixels gives 321 x 331. To move the grid, change the layout
			// item rather than this value.
			this.templateGrid.Location = new Point(190, 58);
			this.templateGrid.MainView = this.layoutView;
			this.templateGrid.Name = "gridTemplates";
			this.templateGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.previewEdit,
				this.descriptionEdit});
			this.templateGrid.Size = new Size(321, 331);
			this.templateGrid.TabIndex = 5;
			// The card view is the main view. The plain grid view is registered too but is not
			// shown unless it is made the main view.
			this.templateGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.layoutView,
				this.templateGridView});
			// 
			// templatesBindingSource
			// 
			this.templatesBindingSource.AddingNew += new AddingNewEventHandler(this.OnFolderAddingNew);
			this.templatesBindingSource.CurrentChanged += new EventHandler(this.OnFormRefresh);
			// 
			// layoutView
			// 
			this.layoutView.CardCaptionFormat = "Template {0} of {1}";
			this.layoutView.CardMinSize = new Size(247, 161);
			this.layoutView.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] {
				this.nameColumn,
				this.imageColumn});
			this.layoutView.GridControl = this.templateGrid;
			this.layoutView.Name = "viewTemplates";
			this.layoutView.OptionsBehavior.AllowRuntimeCustomization = false;
			// Several cards can be selected at once, so a drag or remove may involve more than one
			// template.
			this.layoutView.OptionsSelection.MultiSelect = true;
			this.layoutView.OptionsView.AllowHotTrackFields = false;
			this.layoutView.OptionsView.ShowCardFieldBorders = true;
			this.layoutView.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.MultiColumn;
			this.layoutView.TemplateCard = this.layoutCard;
			this.layoutView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.OnFocusedRowChanged);
			// These three handlers implement template dragging. Mouse down stores the start point,
			// mouse move starts the drag from it, and mouse up clears it, so a plain click never
			// starts a drag.
			this.layoutView.MouseDown += new MouseEventHandler(this.RememberMouseDownPoint);
			this.layoutView.MouseUp += new MouseEventHandler(this.ResetMouseDownPoint);
			this.layoutView.MouseMove += new MouseEventHandler(this.StartTemplateDrag);
			// 
			// nameColumn
			// 
			this.nameColumn.Caption = "Name";
			this.nameColumn.FieldName = "Name";
			this.nameColumn.LayoutViewField = this.nameField;
			this.nameColumn.Name = "colName";
			// 
			// nameField
			// 
			this.nameField.EditorPreferredWidth = 223;
			this.nameField.Location = new Point(0, 0);
			this.nameField.Name = "Item2";
			this.nameField.Size = new Size(227, 20);
			this.nameField.TextSize = new Size(0, 0);
			this.nameField.TextToControlDistance = 0;
			// With zero text size and hidden text, the name field shows its editor only, using the
			// card's full width.
			this.nameField.TextVisible = false;
			// 
			// imageColumn
			// 
			this.imageColumn.Caption = "Description";
			this.imageColumn.ColumnEdit = this.descriptionEdit;
			this.imageColumn.FieldName = "Description";
			this.imageColumn.LayoutViewField = this.imageField;
			this.imageColumn.Name = "colDescription";
			// 
			// descriptionEdit
			// 
			this.descriptionEdit.Name = "repositoryItemMemoEdit";
			// 
			// imageField
			// 
			this.imageField.EditorPreferredWidth = 223;
			this.imageField.ImageAlignment = ContentAlignment.MiddleCenter;
			// Starts at y 20, directly under the 20 pixel name field. The card body is 20 + 84 =
			// 104 pixels tall.
			this.imageField.Location = new Point(0, 20);
			this.imageField.Name = "Item1";
			this.imageField.Size = new Size(227, 84);
			this.imageField.TextLocation = DevExpress.Utils.Locations.Right;
			this.imageField.TextSize = new Size(57, 13);
			this.imageField.TextToControlDistance = 5;
			// 
			// layoutCard
			// 
			this.layoutCard.CustomizationFormText = "Template card";
			this.layoutCard.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
			this.layoutCard.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.imageField,
				this.nameField});
			this.layoutCard.Name = "layoutViewCard1";
			this.layoutCard.OptionsItemText.TextToControlDistance = 5;
			this.layoutCard.Text = "TemplateCard";
			// 
			// previewEdit
			// 
			this.previewEdit.Name = "repositoryItemImageEdit";
			// 
			// templateGridView
			// 
			this.templateGridView.GridControl = this.templateGrid;
			this.templateGridView.Name = "gridView2";
			// 
			// layoutControlGroupRoot
			// 
			this.layoutControlGroupRoot.CustomizationFormText = "Root";
			this.layoutControlGroupRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.propertyGridItem,
				this.propertyGridLayoutItem,
				this.emptySpaceItem,
				this.topSplitterItem,
				this.propertiesSplitterItem,
				this.buttonsLayoutItem,
				this.gridLayoutItem,
				this.barLayoutItem,
				this.treeLayoutItem});
			this.layoutControlGroupRoot.Location = new Point(0, 0);
			this.layoutControlGroupRoot.Name = "Root";
			this.layoutControlGroupRoot.Size = new Size(733, 429);
			this.layoutControlGroupRoot.Text = "Root";
			this.layoutControlGroupRoot.TextVisible = false;
			// 
			// propertyGridItem
			// 
			this.propertyGridItem.Control = this.templateGrid;
			this.propertyGridItem.CustomizationFormText = "layoutTemplates";
			this.propertyGridItem.Location = new Point(178, 46);
			this.propertyGridItem.MinSize = new Size(111, 31);
			this.propertyGridItem.Name = "layoutTemplates";
			this.propertyGridItem.Size = new Size(325, 335);
			this.propertyGridItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.propertyGridItem.Text = "layoutTemplates";
			this.propertyGridItem.TextSize = new Size(0, 0);
			this.propertyGridItem.TextToControlDistance = 0;
			this.propertyGridItem.TextVisible = false;
			// 
			// propertyGridLayoutItem
			// 
			this.propertyGridLayoutItem.Control = this.propertyGrid;
			this.propertyGridLayoutItem.CustomizationFormText = "layoutTemplateProperties";
			this.propertyGridLayoutItem.Location = new Point(511, 0);
			this.propertyGridLayoutItem.Name = "layoutTemplateProperties";
			this.propertyGridLayoutItem.Size = new Size(202, 409);
			this.propertyGridLayoutItem.Text = "layoutTemplateProperties";
			this.propertyGridLayoutItem.TextSize = new Size(0, 0);
			this.propertyGridLayoutItem.TextToControlDistance = 0;
			this.propertyGridLayoutItem.TextVisible = false;
			// The property grid stays created and added to the layout, but with visibility Never
			// it is not shown. Its splitter still takes the 8 pixel column at x 503.
			this.propertyGridLayoutItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			// 
			// emptySpaceItem
			// 
			this.emptySpaceItem.CustomizationFormText = "emptySpaceItem1";
			// Fills the bottom row to the right of the two buttons. 139 + 139 = 278 is where it
			// starts, and 278 + 225 = 503 meets the property splitter, so the row spans the full
			// left area.
			this.emptySpaceItem.Location = new Point(278, 381);
			this.emptySpaceItem.Name = "emptySpaceItem1";
			this.emptySpaceItem.Size = new Size(225, 28);
			this.emptySpaceItem.Text = "emptySpaceItem1";
			this.emptySpaceItem.TextSize = new Size(0, 0);
			// 
			// topSplitterItem
			// 
			this.topSplitterItem.AllowHotTrack = true;
			this.topSplitterItem.CustomizationFormText = "splitterFolders";
			this.topSplitterItem.Location = new Point(170, 46);
			this.topSplitterItem.Name = "splitterFolders";
			this.topSplitterItem.Size = new Size(8, 335);
			// 
			// propertiesSplitterItem
			// 
			this.propertiesSplitterItem.AllowHotTrack = true;
			this.propertiesSplitterItem.CustomizationFormText = "splitterTemplateProperties";
			this.propertiesSplitterItem.Location = new Point(503, 0);
			this.propertiesSplitterItem.Name = "splitterTemplateProperties";
			this.propertiesSplitterItem.Size = new Size(8, 409);
			// 
			// buttonsLayoutItem
			// 
			this.buttonsLayoutItem.Control = this.closeButton;
			this.buttonsLayoutItem.CustomizationFormText = "layoutOK";
			// Min and max sizes are equal, so with custom constraints the OK button item stays
			// fixed at 139 x 28 when the form resizes. The Cancel item next to it starts at x 139
			// for the same reason.
			this.buttonsLayoutItem.Location = new Point(0, 381);
			this.buttonsLayoutItem.MaxSize = new Size(139, 28);
			this.buttonsLayoutItem.MinSize = new Size(139, 28);
			this.buttonsLayoutItem.Name = "layoutOK";
			this.buttonsLayoutItem.Size = new Size(139, 28);
			this.buttonsLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.buttonsLayoutItem.Text = "layoutOK";
			this.buttonsLayoutItem.TextSize = new Size(0, 0);
			this.buttonsLayoutItem.TextToControlDistance = 0;
			this.buttonsLayoutItem.TextVisible = false;
			// 
			// gridLayoutItem
			// 
			this.gridLayoutItem.Control = this.browseButton;
			this.gridLayoutItem.CustomizationFormText = "layoutCancel";
			this.gridLayoutItem.Location = new Point(139, 381);
			this.gridLayoutItem.MaxSize = new Size(139, 28);
			this.gridLayoutItem.MinSize = new Size(139, 28);
			this.gridLayoutItem.Name = "layoutCancel";
			this.gridLayoutItem.Size = new Size(139, 28);
			this.gridLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.gridLayoutItem.Text = "layoutCancel";
			this.gridLayoutItem.TextSize = new Size(0, 0);
			this.gridLayoutItem.TextToControlDistance = 0;
			this.gridLayoutItem.TextVisible = false;
			// 
			// barLayoutItem
			// 
			this.barLayoutItem.Control = this.standaloneBarDockControl;
			this.barLayoutItem.CustomizationFormText = "layoutToolbar";
			this.barLayoutItem.Location = new Point(0, 0);
			// A width of 0 in MaxSize leaves the width unlimited, while a min and max height of 46
			// pin the toolbar row's height.
			this.barLayoutItem.MaxSize = new Size(0, 46);
			this.barLayoutItem.MinSize = new Size(111, 46);
			this.barLayoutItem.Name = "layoutToolbar";
			this.barLayoutItem.Size = new Size(503, 46);
			this.barLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.barLayoutItem.Text = "layoutToolbar";
			this.barLayoutItem.TextSize = new Size(0, 0);
			this.barLayoutItem.TextToControlDistance = 0;
			this.barLayoutItem.TextVisible = false;
			// 
			// treeLayoutItem
			// 
			this.treeLayoutItem.Control = this.folderTree;
			this.treeLayoutItem.CustomizationFormText = "layoutFolders";
			this.treeLayoutItem.Location = new Point(0, 46);
			this.treeLayoutItem.MinSize = new Size(111, 31);
			this.treeLayoutItem.Name = "layoutFolders";
			this.treeLayoutItem.Size = new Size(170, 335);
			this.treeLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.treeLayoutItem.Text = "layoutFolders";
			this.treeLayoutItem.TextSize = new Size(0, 0);
			this.treeLayoutItem.TextToControlDistance = 0;
			this.treeLayoutItem.TextVisible = false;
			// 
			// barManager
			// 
			this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
				this.toolbar});
			this.barManager.DockControls.Add(this.barDockControlTop);
			this.barManager.DockControls.Add(this.barDockControlBottom);
			this.barManager.DockControls.Add(this.barDockControlLeft);
			this.barManager.DockControls.Add(this.barDockControlRight);
			// The standalone dock control must be registered with the bar manager, as well as
			// assigned to the bar. Only then is the toolbar drawn inside the layout control
			// instead of along a form edge.
			this.barManager.DockControls.Add(this.standaloneBarDockControl);
			this.barManager.Form = this;
			this.barManager.Images = this.imageCollection;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
				this.newDirectoryItem,
				this.renameItem,
				this.deleteItem,
				this.moveUpItem,
				this.moveDownItem});
			// Ids 0 to 4 are used by the five toolbar items. This must stay above the highest id,
			// so a new item needs id 5 and this value raised to 6.
			this.barManager.MaxItemId = 5;
			// 
			// toolbar
			// 
			this.toolbar.BarName = "Main";
			this.toolbar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
			this.toolbar.DockCol = 0;
			this.toolbar.DockRow = 0;
			this.toolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			// A true second argument starts a new link group, so separators are drawn before the
			// Add template and Edit template buttons. The buttons appear in exactly this order.
			this.toolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.newDirectoryItem),
				new DevExpress.XtraBars.LinkPersistInfo(this.renameItem),
				new DevExpress.XtraBars.LinkPersistInfo(this.deleteItem, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.moveUpItem),
				new DevExpress.XtraBars.LinkPersistInfo(this.moveDownItem, true)});
			this.toolbar.OptionsBar.AllowQuickCustomization = false;
			this.toolbar.OptionsBar.DisableClose = true;
			this.toolbar.OptionsBar.DisableCustomization = true;
			this.toolbar.OptionsBar.DrawDragBorder = false;
			this.toolbar.OptionsBar.UseWholeRow = true;
			this.toolbar.StandaloneBarDockControl = this.standaloneBarDockControl;
			this.toolbar.Text = "Main";
			// 
			// newDirectoryItem
			// 
			this.newDirectoryItem.Caption = "Add folder";
			this.newDirectoryItem.Id = 0;
			this.newDirectoryItem.ImageIndex = 0;
			this.newDirectoryItem.Name = "btnFolderAdd";
			folderAddTitle.Text = "Add folder";
			folderAddText.LeftIndent = 6;
			folderAddText.Text = "Add new folder.";
			folderAddToolTip.Items.Add(folderAddTitle);
			folderAddToolTip.Items.Add(folderAddText);
			this.newDirectoryItem.SuperTip = folderAddToolTip;
			this.newDirectoryItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnNewDirectoryClick);
			// 
			// renameItem
			// 
			this.renameItem.Caption = "Remove folder";
			this.renameItem.Id = 1;
			this.renameItem.ImageIndex = 1;
			this.renameItem.Name = "btnFolderRemove";
			folderRemoveTitle.Text = "Remove folder";
			folderRemoveText.LeftIndent = 6;
			folderRemoveText.Text = "Remove existing folder.";
			folderRemoveToolTip.Items.Add(folderRemoveTitle);
			folderRemoveToolTip.Items.Add(folderRemoveText);
			this.renameItem.SuperTip = folderRemoveToolTip;
			this.renameItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnDeleteDirectoryClick);
			// 
			// deleteItem
			// 
			this.deleteItem.Caption = "Add template";
			this.deleteItem.Id = 2;
			this.deleteItem.ImageIndex = 2;
			this.deleteItem.Name = "btnTemplateAdd";
			templateAddTitle.Text = "Add template";
			templateAddText.LeftIndent = 6;
			templateAddText.Text = "Add new template.";
			templateAddToolTip.Items.Add(templateAddTitle);
			templateAddToolTip.Items.Add(templateAddText);
			this.deleteItem.SuperTip = templateAddToolTip;
			this.deleteItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAddTemplateClick);
			// 
			// moveUpItem
			// 
			this.moveUpItem.Caption = "Remove template";
			this.moveUpItem.Id = 3;
			this.moveUpItem.ImageIndex = 3;
			this.moveUpItem.Name = "btnTemplateRemove";
			templateRemoveTitle.Text = "Remove template";
			templateRemoveText.LeftIndent = 6;
			templateRemoveText.Text = "Remove existing template.";
			templateRemoveToolTip.Items.Add(templateRemoveTitle);
			templateRemoveToolTip.Items.Add(templateRemoveText);
			this.moveUpItem.SuperTip = templateRemoveToolTip;
			this.moveUpItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnRemoveTemplateClick);
			// 
			// moveDownItem
			// 
			this.moveDownItem.Caption = "Edit template";
			this.moveDownItem.Id = 4;
			// Indexes into the image collection, which the bar manager uses as its image source.
			// An index with no image in the stream shows no icon.
			this.moveDownItem.ImageIndex = 5;
			this.moveDownItem.Name = "btnTemplateEdit";
			templateEditTitle.Text = "Edit template";
			templateEditText.LeftIndent = 6;
			templateEditText.Text = "Modify template.";
			templateEditToolTip.Items.Add(templateEditTitle);
			templateEditToolTip.Items.Add(templateEditText);
			this.moveDownItem.SuperTip = templateEditToolTip;
			this.moveDownItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnEditTemplateClick);
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.Dock = DockStyle.Top;
			this.barDockControlTop.Location = new Point(0, 0);
			this.barDockControlTop.Size = new Size(733, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.Dock = DockStyle.Bottom;
			this.barDockControlBottom.Location = new Point(0, 429);
			this.barDockControlBottom.Size = new Size(733, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.Dock = DockStyle.Left;
			this.barDockControlLeft.Location = new Point(0, 0);
			this.barDockControlLeft.Size = new Size(0, 429);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.Dock = DockStyle.Right;
			this.barDockControlRight.Location = new Point(733, 0);
			this.barDockControlRight.Size = new Size(0, 429);
			// 
			// imageCollection
			// 
			this.imageCollection.ImageSize = new Size(24, 24);
			// Images come from the form's resource file under this key. Changing the key or the
			// collection breaks every toolbar ImageIndex.
			this.imageCollection.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("imageToolbar.ImageStream");
			this.imageCollection.Images.SetKeyName(0, "files_add_24.png");
			this.imageCollection.Images.SetKeyName(1, "files_delete_24.png");
			// 
			// TemplatesForm
			// 
			this.AcceptButton = this.closeButton;
			// Scales the dialog from a 6 x 13 font base when the system font differs.
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.browseButton;
			this.ClientSize = new Size(733, 429);
			this.Controls.Add(this.layoutRoot);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.MinimizeBox = false;
			this.Name = "TemplatesForm";
			// The dialog is drawn slightly see-through over its owner.
			this.Opacity = 0.9;
			this.ShowInTaskbar = false;
			// Centred on the owner form, so it should be opened with an owner.
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Report templates";
			((ISupportInitialize)this.layoutRoot).EndInit();
			// Layout is resumed without forcing an immediate pass. The final form-level resume
			// performs the layout once, after all components have ended init.
			this.layoutRoot.ResumeLayout(false);
			((ISupportInitialize)this.folderTree).EndInit();
			((ISupportInitialize)this.templateGrid).EndInit();
			((ISupportInitialize)this.templatesBindingSource).EndInit();
			((ISupportInitialize)this.layoutView).EndInit();
			((ISupportInitialize)this.nameField).EndInit();
			((ISupportInitialize)this.descriptionEdit).EndInit();
			((ISupportInitialize)this.imageField).EndInit();
			((ISupportInitialize)this.layoutCard).EndInit();
			((ISupportInitialize)this.previewEdit).EndInit();
			((ISupportInitialize)this.templateGridView).EndInit();
			((ISupportInitialize)this.layoutControlGroupRoot).EndInit();
			((ISupportInitialize)this.propertyGridItem).EndInit();
			((ISupportInitialize)this.propertyGridLayoutItem).EndInit();
			((ISupportInitialize)this.emptySpaceItem).EndInit();
			((ISupportInitialize)this.topSplitterItem).EndInit();
			((ISupportInitialize)this.propertiesSplitterItem).EndInit();
			((ISupportInitialize)this.buttonsLayoutItem).EndInit();
			((ISupportInitialize)this.gridLayoutItem).EndInit();
			((ISupportInitialize)this.barLayoutItem).EndInit();
			((ISupportInitialize)this.treeLayoutItem).EndInit();
			((ISupportInitialize)this.barManager).EndInit();
			((ISupportInitialize)this.imageCollection).EndInit();
			this.ResumeLayout(false);
		}
	}
}
