/*
 * Builds the whole control tree of the report templates dialog in one pass: a layout control hosts
 * a folder tree, a standalone toolbar, a card-style template grid, a property grid and the OK and
 * Cancel buttons, and a bar manager feeds its single toolbar into the dock control that sits
 * inside that layout. The tree, the binding source, the card view and the five toolbar buttons are
 * wired to handlers on the form, so user actions on folders and templates all come back to this
 * class. Every component is put into initialization mode first, configured, then released in a
 * closing block, so no layout pass runs on half-set properties.
 */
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
		/// Creates and configures every control field of the dialog and hooks up its event
		/// handlers. It must run before the form is shown, because until then the fields it assigns
		/// are null.
		/// </summary>
		private void InitializeLayout() {
			// Each toolbar button gets a rich tooltip made of a title item and an indented text
			// item. These objects are locals because only the button that receives them keeps a
			// reference.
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
			// Reads the form's embedded resources. Only the toolbar image stream is taken from it.
			ComponentResourceManager resources = new ComponentResourceManager(typeof(TemplatesForm));
			this.layoutRoot = new DevExpress.XtraLayout.LayoutControl();
			this.treeFolders = new DevExpress.XtraTreeList.TreeList();
			this.treeColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			// The toolbar docks into this control rather than onto a form edge, so the toolbar
			// takes part in the layout like any other child.
			this.dockToolbar = new DevExpress.XtraBars.StandaloneBarDockControl();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.propTemplate = new PropertyGridEx();
			this.gridTemplates = new DevExpress.XtraGrid.GridControl();
			// The template grid binds to this source rather than to a list directly. Its AddingNew
			// and CurrentChanged events are how new templates are created and how selection
			// changes are reported.
			this.templatesBindingSource = new BindingSource();
			// The card view is the grid's main view. The plain grid view created below is only
			// registered alongside it.
			this.viewTemplates = new DevExpress.XtraGrid.Views.Layout.LayoutView();
			this.colName = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
			this.nameField = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
			this.colDescription = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
			this.repositoryItemMemoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this.imageField = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
			this.layoutCard = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
			this.repositoryItemImageEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
			this.templateGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.layoutControlGroupRoot = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutTemplates = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutTemplateProperties = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
			this.splitterFolders = new DevExpress.XtraLayout.SplitterItem();
			this.splitterTemplateProperties = new DevExpress.XtraLayout.SplitterItem();
			this.layoutOK = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutCancel = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutToolbar = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutFolders = new DevExpress.XtraLayout.LayoutControlItem();
			this.barManager = new DevExpress.XtraBars.BarManager();
			this.toolbar = new DevExpress.XtraBars.Bar();
			this.btnFolderAdd = new DevExpress.XtraBars.BarButtonItem();
			this.btnFolderRemove = new DevExpress.XtraBars.BarButtonItem();
			this.btnTemplateAdd = new DevExpress.XtraBars.BarButtonItem();
			this.btnTemplateRemove = new DevExpress.XtraBars.BarButtonItem();
			this.btnTemplateEdit = new DevExpress.XtraBars.BarButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.imageCollection = new DevExpress.Utils.ImageCollection();
			((ISupportInitialize)this.layoutRoot).BeginInit();
			// BeginInit on every ISupportInitialize component, plus suspended layout, defers
			// validation and repainting until every property below is set. The matching EndInit
			// calls at the end release them.
			this.layoutRoot.SuspendLayout();
			((ISupportInitialize)this.treeFolders).BeginInit();
			((ISupportInitialize)this.gridTemplates).BeginInit();
			((ISupportInitialize)this.templatesBindingSource).BeginInit();
			((ISupportInitialize)this.viewTemplates).BeginInit();
			((ISupportInitialize)this.nameField).BeginInit();
			((ISupportInitialize)this.repositoryItemMemoEdit).BeginInit();
			((ISupportInitialize)this.imageField).BeginInit();
			((ISupportInitialize)this.layoutCard).BeginInit();
			((ISupportInitialize)this.repositoryItemImageEdit).BeginInit();
			((ISupportInitialize)this.templateGridView).BeginInit();
			((ISupportInitialize)this.layoutControlGroupRoot).BeginInit();
			((ISupportInitialize)this.layoutTemplates).BeginInit();
			((ISupportInitialize)this.layoutTemplateProperties).BeginInit();
			((ISupportInitialize)this.emptySpaceItem).BeginInit();
			((ISupportInitialize)this.splitterFolders).BeginInit();
			((ISupportInitialize)this.splitterTemplateProperties).BeginInit();
			((ISupportInitialize)this.layoutOK).BeginInit();
			((ISupportInitialize)this.layoutCancel).BeginInit();
			((ISupportInitialize)this.layoutToolbar).BeginInit();
			((ISupportInitialize)this.layoutFolders).BeginInit();
			((ISupportInitialize)this.barManager).BeginInit();
			((ISupportInitialize)this.imageCollection).BeginInit();
			// The form's own layout is suspended too, so adding the docked children does not
			// trigger a layout for each one.
			this.SuspendLayout();
			// 
			// layoutRoot
			// 
			this.layoutRoot.Controls.Add(this.treeFolders);
			// Adding a control here only makes it a child. Its position comes from the layout item
			// that references it in the root group.
			this.layoutRoot.Controls.Add(this.dockToolbar);
			this.layoutRoot.Controls.Add(this.btnCancel);
			this.layoutRoot.Controls.Add(this.btnOK);
			this.layoutRoot.Controls.Add(this.propTemplate);
			this.layoutRoot.Controls.Add(this.gridTemplates);
			// Fill docking lets the layout control take whatever client area the four edge bar
			// docks leave free.
			this.layoutRoot.Dock = DockStyle.Fill;
			this.layoutRoot.Location = new Point(0, 0);
			this.layoutRoot.Name = "LayoutRoot";
			// The root group holds every layout item. The splitters and empty space in it decide
			// where each hosted control ends up.
			this.layoutRoot.Root = this.layoutControlGroupRoot;
			// Matches ClientSize, 733 by 429, so the designed layout fits the form exactly at
			// startup.
			this.layoutRoot.Size = new Size(733, 429);
			this.layoutRoot.TabIndex = 0;
			this.layoutRoot.Text = "Root";
			// 
			// treeFolders
			// 
			this.treeFolders.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
				this.treeColumnName});
			// The tree's layout item starts at (0, 46). The control sits 12 pixels further in each
			// direction, 10 for the group's padding plus 2 for the item's own padding, which gives
			// (12, 58).
			this.treeFolders.Location = new Point(12, 58);
			this.treeFolders.Name = "treeFolders";
			// Typing while the tree has focus jumps to a matching folder name, and folder nodes
			// can be dragged within the tree.
			this.treeFolders.OptionsBehavior.AllowIncrementalSearch = true;
			this.treeFolders.OptionsBehavior.DragNodes = true;
			// With ImmediateEditor off, a click first focuses a node and a later click opens the
			// name editor. The ShowingEditor handler below can still cancel the edit.
			this.treeFolders.OptionsBehavior.ImmediateEditor = false;
			// Column headers, grid lines and the row indicator are hidden, so the tree looks like
			// a plain folder list with one name column.
			this.treeFolders.OptionsView.ShowColumns = false;
			this.treeFolders.OptionsView.ShowHorzLines = false;
			this.treeFolders.OptionsView.ShowIndicator = false;
			this.treeFolders.OptionsView.ShowVertLines = false;
			// The item is 170 by 335, and 4 pixels of item padding in each dimension leave 166 by
			// 331 for the tree.
			this.treeFolders.Size = new Size(166, 331);
			this.treeFolders.TabIndex = 11;
			// CreateCustomNode lets the form supply its own node objects. The other tree events
			// cover styling, focus changes, sorting, renaming, permission to edit, and drag-over
			// and drop onto folders.
			this.treeFolders.CreateCustomNode += new DevExpress.XtraTreeList.CreateCustomNodeEventHandler(this.OnCreateCustomNode);
			this.treeFolders.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.OnGetNodeCellStyle);
			this.treeFolders.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.OnFocusedNodeChanged);
			this.treeFolders.CompareNodeValues += new DevExpress.XtraTreeList.CompareNodeValuesEventHandler(this.treeList_CompareNodeValues);
			this.treeFolders.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeList_CellValueChanged);
			this.treeFolders.ShowingEditor += new CancelEventHandler(this.OnShowingEditor);
			this.treeFolders.DragDrop += new DragEventHandler(this.HandleFolderDrop);
			// The tree's DragOver uses the template drag handler, so templates dragged out of the
			// card view can be dropped onto a folder.
			this.treeFolders.DragOver += new DragEventHandler(this.OnTemplateDragOver);
			// 
			// treeColumnName
			// 
			this.treeColumnName.Caption = "Name";
			this.treeColumnName.FieldName = "Name";
			this.treeColumnName.Name = "treeColumnName";
			// The column is unbound and typed as string, so names come from the nodes themselves
			// rather than from a bound data source.
			this.treeColumnName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
			this.treeColumnName.Visible = true;
			this.treeColumnName.VisibleIndex = 0;
			// 
			// dockToolbar
			// 
			this.dockToolbar.Location = new Point(12, 12);
			this.dockToolbar.Name = "dockToolbar";
			// 499 wide is the toolbar item's 503 minus its 4 pixels of padding, and 42 high is its
			// fixed height of 46 minus 4.
			this.dockToolbar.Size = new Size(499, 42);
			this.dockToolbar.Text = "standaloneBarDockControl1";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(151, 393);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(135, 24);
			// Taking the layout control as style controller gives the button the same look and
			// feel as the layout.
			this.btnCancel.StyleController = this.layoutRoot;
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "&Cancel";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = DialogResult.OK;
			// OK sits left of Cancel and comes before it in tab order, 8 then 9.
			this.btnOK.Location = new Point(12, 393);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(135, 24);
			this.btnOK.StyleController = this.layoutRoot;
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "&OK";
			// 
			// propTemplate
			// 
			this.propTemplate.Location = new Point(523, 12);
			this.propTemplate.Name = "propTemplate";
			// The property grid fills its 202 by 409 item less 4 pixels of padding.
			this.propTemplate.Size = new Size(198, 405);
			this.propTemplate.TabIndex = 6;
			// 
			// gridTemplates
			// 
			this.gridTemplates.DataSource = this.templatesBindingSource;
			this.gridTemplates.Location = new Point(190, 58);
			this.gridTemplates.MainView = this.viewTemplates;
			this.gridTemplates.Name = "gridTemplates";
			// The picture and memo editors are registered with the grid, so columns can use them
			// as in-place editors.
			this.gridTemplates.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.repositoryItemImageEdit,
				this.repositoryItemMemoEdit});
			this.gridTemplates.Size = new Size(321, 331);
			this.gridTemplates.TabIndex = 5;
			// Both views must belong to the grid's view collection. MainView above decides which
			// one is shown.
			this.gridTemplates.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.viewTemplates,
				this.templateGridView});
			// 
			// templatesBindingSource
			// 
			this.templatesBindingSource.AddingNew += new AddingNewEventHandler(this.OnTemplateAddingNew);
			// CurrentChanged fires whenever the source's current item moves, for example when the
			// focused card changes.
			this.templatesBindingSource.CurrentChanged += new EventHandler(this.OnCurrentTemplateChanged);
			// 
			// viewTemplates
			// 
			this.viewTemplates.CardCaptionFormat = "Template {0} of {1}";
			// Cards will not shrink below 247 by 161, which bounds how many columns fit across the
			// grid.
			this.viewTemplates.CardMinSize = new Size(247, 161);
			this.viewTemplates.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] {
				this.colName,
				this.colDescription});
			this.viewTemplates.GridControl = this.gridTemplates;
			this.viewTemplates.Name = "viewTemplates";
			// Users cannot rearrange the card layout at run time. Several cards can be selected at
			// once.
			this.viewTemplates.OptionsBehavior.AllowRuntimeCustomization = false;
			this.viewTemplates.OptionsSelection.MultiSelect = true;
			this.viewTemplates.OptionsView.AllowHotTrackFields = false;
			this.viewTemplates.OptionsView.ShowCardFieldBorders = true;
			// MultiColumn mode lays cards out in columns across the available width.
			this.viewTemplates.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.MultiColumn;
			// Every card is rendered from this template card, so field positions set on it apply
			// to all records.
			this.viewTemplates.TemplateCard = this.layoutCard;
			// FocusedRowChanged reports which template card is focused.
			this.viewTemplates.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.OnFocusedRowChanged);
			// MouseDown records where a press began, MouseMove can start a template drag from that
			// point, and MouseUp clears it. This is how a drag is told apart from a plain click.
			this.viewTemplates.MouseDown += new MouseEventHandler(this.RememberMouseDownPoint);
			this.viewTemplates.MouseUp += new MouseEventHandler(this.ResetMouseDownPoint);
			this.viewTemplates.MouseMove += new MouseEventHandler(this.StartTemplateDrag);
			// 
			// colName
			// 
			this.colName.Caption = "Name";
			this.colName.FieldName = "Name";
			// Each layout view column is placed on the card through its field. Name uses
			// nameField.
			this.colName.LayoutViewField = this.nameField;
			this.colName.Name = "colName";
			// 
			// nameField
			// 
			this.nameField.EditorPreferredWidth = 223;
			this.nameField.Location = new Point(0, 0);
			this.nameField.Name = "Item2";
			this.nameField.Size = new Size(227, 20);
			this.nameField.TextSize = new Size(0, 0);
			this.nameField.TextToControlDistance = 0;
			this.nameField.TextVisible = false;
			// 
			// colDescription
			// 
			this.colDescription.Caption = "Description";
			// Descriptions are edited with the memo editor, so they can span several lines.
			this.colDescription.ColumnEdit = this.repositoryItemMemoEdit;
			this.colDescription.FieldName = "Description";
			// The description column is placed through imageField, which is the larger 84 pixel
			// high field on the card.
			this.colDescription.LayoutViewField = this.imageField;
			this.colDescription.Name = "colDescription";
			// 
			// repositoryItemMemoEdit
			// 
			this.repositoryItemMemoEdit.Name = "repositoryItemMemoEdit";
			// 
			// imageField
			// 
			this.imageField.EditorPreferredWidth = 223;
			this.imageField.ImageAlignment = ContentAlignment.MiddleCenter;
			this.imageField.Location = new Point(0, 20);
			this.imageField.Name = "Item1";
			this.imageField.Size = new Size(227, 84);
			// The caption sits to the right of the editor, takes a 57 by 13 text area, and is
			// spaced 5 pixels from it.
			this.imageField.TextLocation = DevExpress.Utils.Locations.Right;
			this.imageField.TextSize = new Size(57, 13);
			this.imageField.TextToControlDistance = 5;
			// 
			// layoutCard
			// 
			this.layoutCard.CustomizationFormText = "Template card";
			this.layoutCard.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
			// The card is 227 wide and stacks the name field (0 to 20) above the description field
			// (20 to 104), 104 pixels in all.
			this.layoutCard.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.imageField,
				this.nameField});
			this.layoutCard.Name = "layoutViewCard1";
			this.layoutCard.OptionsItemText.TextToControlDistance = 5;
			this.layoutCard.Text = "TemplateCard";
			// 
			// repositoryItemImageEdit
			// 
			this.repositoryItemImageEdit.Name = "repositoryItemImageEdit";
			// 
			// templateGridView
			// 
			this.templateGridView.GridControl = this.gridTemplates;
			this.templateGridView.Name = "gridView2";
			// 
			// layoutControlGroupRoot
			// 
			this.layoutControlGroupRoot.CustomizationFormText = "Root";
			// The nine root items tile the 713 by 409 area inside the group padding: toolbar on
			// top, then folders, a splitter, templates and a second splitter, with the property
			// panel on the far right and a button row at the bottom.
			this.layoutControlGroupRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.layoutTemplates,
				this.layoutTemplateProperties,
				this.emptySpaceItem,
				this.splitterFolders,
				this.splitterTemplateProperties,
				this.layoutOK,
				this.layoutCancel,
				this.layoutToolbar,
				this.layoutFolders});
			this.layoutControlGroupRoot.Location = new Point(0, 0);
			this.layoutControlGroupRoot.Name = "Root";
			this.layoutControlGroupRoot.Size = new Size(733, 429);
			this.layoutControlGroupRoot.Text = "Root";
			this.layoutControlGroupRoot.TextVisible = false;
			// 
			// layoutTemplates
			// 
			this.layoutTemplates.Control = this.gridTemplates;
			this.layoutTemplates.CustomizationFormText = "layoutTemplates";
			// The templates item begins at x 178, right after the folder item (0 to 170) and its 8
			// pixel splitter, and runs 325 pixels to x 503.
			this.layoutTemplates.Location = new Point(178, 46);
			this.layoutTemplates.MinSize = new Size(111, 31);
			this.layoutTemplates.Name = "layoutTemplates";
			this.layoutTemplates.Size = new Size(325, 335);
			// Custom constraints make the layout respect the MinSize and MaxSize given here
			// instead of deriving them from the control.
			this.layoutTemplates.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutTemplates.Text = "layoutTemplates";
			this.layoutTemplates.TextSize = new Size(0, 0);
			this.layoutTemplates.TextToControlDistance = 0;
			this.layoutTemplates.TextVisible = false;
			// 
			// layoutTemplateProperties
			// 
			this.layoutTemplateProperties.Control = this.propTemplate;
			this.layoutTemplateProperties.CustomizationFormText = "layoutTemplateProperties";
			this.layoutTemplateProperties.Location = new Point(511, 0);
			this.layoutTemplateProperties.Name = "layoutTemplateProperties";
			this.layoutTemplateProperties.Size = new Size(202, 409);
			this.layoutTemplateProperties.Text = "layoutTemplateProperties";
			this.layoutTemplateProperties.TextSize = new Size(0, 0);
			this.layoutTemplateProperties.TextToControlDistance = 0;
			this.layoutTemplateProperties.TextVisible = false;
			// With visibility set to Never, the property grid's item is not shown, so the property
			// panel is hidden at run time while its layout slot still exists.
			this.layoutTemplateProperties.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			// 
			// emptySpaceItem
			// 
			this.emptySpaceItem.CustomizationFormText = "emptySpaceItem1";
			// The empty space fills the button row from x 278, the end of the two 139 wide
			// buttons, to x 503, which keeps the buttons at their fixed width.
			this.emptySpaceItem.Location = new Point(278, 381);
			this.emptySpaceItem.Name = "emptySpaceItem1";
			this.emptySpaceItem.Size = new Size(225, 28);
			this.emptySpaceItem.Text = "emptySpaceItem1";
			this.emptySpaceItem.TextSize = new Size(0, 0);
			// 
			// splitterFolders
			// 
			this.splitterFolders.AllowHotTrack = true;
			this.splitterFolders.CustomizationFormText = "splitterFolders";
			this.splitterFolders.Location = new Point(170, 46);
			this.splitterFolders.Name = "splitterFolders";
			this.splitterFolders.Size = new Size(8, 335);
			// 
			// splitterTemplateProperties
			// 
			this.splitterTemplateProperties.AllowHotTrack = true;
			this.splitterTemplateProperties.CustomizationFormText = "splitterTemplateProperties";
			this.splitterTemplateProperties.Location = new Point(503, 0);
			this.splitterTemplateProperties.Name = "splitterTemplateProperties";
			this.splitterTemplateProperties.Size = new Size(8, 409);
			// 
			// layoutOK
			// 
			this.layoutOK.Control = this.btnOK;
			this.layoutOK.CustomizationFormText = "layoutOK";
			this.layoutOK.Location = new Point(0, 381);
			// Equal min and max sizes pin the OK item at 139 by 28, so the button never stretches
			// when the form resizes.
			this.layoutOK.MaxSize = new Size(139, 28);
			this.layoutOK.MinSize = new Size(139, 28);
			this.layoutOK.Name = "layoutOK";
			this.layoutOK.Size = new Size(139, 28);
			this.layoutOK.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutOK.Text = "layoutOK";
			this.layoutOK.TextSize = new Size(0, 0);
			this.layoutOK.TextToControlDistance = 0;
			this.layoutOK.TextVisible = false;
			// 
			// layoutCancel
			// 
			this.layoutCancel.Control = this.btnCancel;
			this.layoutCancel.CustomizationFormText = "layoutCancel";
			// Cancel starts where OK ends, at x 139, and is pinned to the same size.
			this.layoutCancel.Location = new Point(139, 381);
			this.layoutCancel.MaxSize = new Size(139, 28);
			this.layoutCancel.MinSize = new Size(139, 28);
			this.layoutCancel.Name = "layoutCancel";
			this.layoutCancel.Size = new Size(139, 28);
			this.layoutCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutCancel.Text = "layoutCancel";
			this.layoutCancel.TextSize = new Size(0, 0);
			this.layoutCancel.TextToControlDistance = 0;
			this.layoutCancel.TextVisible = false;
			// 
			// layoutToolbar
			// 
			this.layoutToolbar.Control = this.dockToolbar;
			this.layoutToolbar.CustomizationFormText = "layoutToolbar";
			this.layoutToolbar.Location = new Point(0, 0);
			// A max width of 0 leaves the width free while min and max heights of 46 fix the
			// toolbar row's height.
			this.layoutToolbar.MaxSize = new Size(0, 46);
			this.layoutToolbar.MinSize = new Size(111, 46);
			this.layoutToolbar.Name = "layoutToolbar";
			this.layoutToolbar.Size = new Size(503, 46);
			this.layoutToolbar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutToolbar.Text = "layoutToolbar";
			this.layoutToolbar.TextSize = new Size(0, 0);
			this.layoutToolbar.TextToControlDistance = 0;
			this.layoutToolbar.TextVisible = false;
			// 
			// layoutFolders
			// 
			this.layoutFolders.Control = this.treeFolders;
			this.layoutFolders.CustomizationFormText = "layoutFolders";
			this.layoutFolders.Location = new Point(0, 46);
			this.layoutFolders.MinSize = new Size(111, 31);
			this.layoutFolders.Name = "layoutFolders";
			// The folder column's minimum of 111 by 31 limits how far the splitter can squeeze the
			// tree.
			this.layoutFolders.Size = new Size(170, 335);
			this.layoutFolders.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutFolders.Text = "layoutFolders";
			this.layoutFolders.TextSize = new Size(0, 0);
			this.layoutFolders.TextToControlDistance = 0;
			this.layoutFolders.TextVisible = false;
			// 
			// barManager
			// 
			this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
				this.toolbar});
			// The four edge dock controls are registered along with the standalone one. The
			// toolbar uses only the standalone one, so the edge docks stay empty.
			this.barManager.DockControls.Add(this.barDockControlTop);
			this.barManager.DockControls.Add(this.barDockControlBottom);
			this.barManager.DockControls.Add(this.barDockControlLeft);
			this.barManager.DockControls.Add(this.barDockControlRight);
			this.barManager.DockControls.Add(this.dockToolbar);
			this.barManager.Form = this;
			// Button ImageIndex values refer to entries in this image collection.
			this.barManager.Images = this.imageCollection;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
				this.btnFolderAdd,
				this.btnFolderRemove,
				this.btnTemplateAdd,
				this.btnTemplateRemove,
				this.btnTemplateEdit});
			// Ids 0 to 4 are used by the five buttons, so 5 is the next free id for any item added
			// later.
			this.barManager.MaxItemId = 5;
			// 
			// toolbar
			// 
			this.toolbar.BarName = "Main";
			// Standalone docking is the only one allowed, which keeps the toolbar inside
			// dockToolbar rather than on a form edge.
			this.toolbar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
			this.toolbar.DockCol = 0;
			this.toolbar.DockRow = 0;
			this.toolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			// The true argument begins a new group, so a separator is drawn before Add template
			// and before Edit template, splitting folder, template and edit actions.
			this.toolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.btnFolderAdd),
				new DevExpress.XtraBars.LinkPersistInfo(this.btnFolderRemove),
				new DevExpress.XtraBars.LinkPersistInfo(this.btnTemplateAdd, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.btnTemplateRemove),
				new DevExpress.XtraBars.LinkPersistInfo(this.btnTemplateEdit, true)});
			// Closing, customizing and dragging the bar are all disabled. UseWholeRow stretches it
			// across its dock.
			this.toolbar.OptionsBar.AllowQuickCustomization = false;
			this.toolbar.OptionsBar.DisableClose = true;
			this.toolbar.OptionsBar.DisableCustomization = true;
			this.toolbar.OptionsBar.DrawDragBorder = false;
			this.toolbar.OptionsBar.UseWholeRow = true;
			this.toolbar.StandaloneBarDockControl = this.dockToolbar;
			this.toolbar.Text = "Main";
			// 
			// btnFolderAdd
			// 
			this.btnFolderAdd.Caption = "Add folder";
			this.btnFolderAdd.Id = 0;
			// The button's image is taken by this index from the bar manager's image collection.
			this.btnFolderAdd.ImageIndex = 0;
			this.btnFolderAdd.Name = "btnFolderAdd";
			folderAddTitle.Text = "Add folder";
			// The description line is indented 6 pixels under the title. All five tooltips use the
			// same indent.
			folderAddText.LeftIndent = 6;
			folderAddText.Text = "Add new folder.";
			folderAddToolTip.Items.Add(folderAddTitle);
			folderAddToolTip.Items.Add(folderAddText);
			this.btnFolderAdd.SuperTip = folderAddToolTip;
			// Clicking a bar item raises ItemClick, which here runs the new folder handler. Each
			// of the other four buttons is wired the same way to its own handler.
			this.btnFolderAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnNewDirectoryClick);
			// 
			// btnFolderRemove
			// 
			this.btnFolderRemove.Caption = "Remove folder";
			this.btnFolderRemove.Id = 1;
			this.btnFolderRemove.ImageIndex = 1;
			this.btnFolderRemove.Name = "btnFolderRemove";
			folderRemoveTitle.Text = "Remove folder";
			folderRemoveText.LeftIndent = 6;
			folderRemoveText.Text = "Remove existing folder.";
			folderRemoveToolTip.Items.Add(folderRemoveTitle);
			folderRemoveToolTip.Items.Add(folderRemoveText);
			this.btnFolderRemove.SuperTip = folderRemoveToolTip;
			this.btnFolderRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnDeleteDirectoryClick);
			// 
			// btnTemplateAdd
			// 
			this.btnTemplateAdd.Caption = "Add template";
			this.btnTemplateAdd.Id = 2;
			this.btnTemplateAdd.ImageIndex = 2;
			this.btnTemplateAdd.Name = "btnTemplateAdd";
			templateAddTitle.Text = "Add template";
			templateAddText.LeftIndent = 6;
			templateAddText.Text = "Add new template.";
			templateAddToolTip.Items.Add(templateAddTitle);
			templateAddToolTip.Items.Add(templateAddText);
			this.btnTemplateAdd.SuperTip = templateAddToolTip;
			this.btnTemplateAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAddTemplateClick);
			// 
			// btnTemplateRemove
			// 
			this.btnTemplateRemove.Caption = "Remove template";
			this.btnTemplateRemove.Id = 3;
			this.btnTemplateRemove.ImageIndex = 3;
			this.btnTemplateRemove.Name = "btnTemplateRemove";
			templateRemoveTitle.Text = "Remove template";
			templateRemoveText.LeftIndent = 6;
			templateRemoveText.Text = "Remove existing template.";
			templateRemoveToolTip.Items.Add(templateRemoveTitle);
			templateRemoveToolTip.Items.Add(templateRemoveText);
			this.btnTemplateRemove.SuperTip = templateRemoveToolTip;
			this.btnTemplateRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnRemoveTemplateClick);
			// 
			// btnTemplateEdit
			// 
			this.btnTemplateEdit.Caption = "Edit template";
			this.btnTemplateEdit.Id = 4;
			this.btnTemplateEdit.ImageIndex = 5;
			this.btnTemplateEdit.Name = "btnTemplateEdit";
			templateEditTitle.Text = "Edit template";
			templateEditText.LeftIndent = 6;
			templateEditText.Text = "Modify template.";
			templateEditToolTip.Items.Add(templateEditTitle);
			templateEditToolTip.Items.Add(templateEditText);
			this.btnTemplateEdit.SuperTip = templateEditToolTip;
			this.btnTemplateEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnEditTemplateClick);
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
			this.imageCollection.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("imageToolbar.ImageStream");
			// Key names are given to the first two image slots only.
			this.imageCollection.Images.SetKeyName(0, "files_add_24.png");
			this.imageCollection.Images.SetKeyName(1, "files_delete_24.png");
			// 
			// TemplatesForm
			// 
			this.AcceptButton = this.btnOK;
			// Font scaling measures the current font against the 6 by 13 design size and scales
			// all sizes here by that ratio.
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(733, 429);
			// WinForms docks children from the highest index down, so the edge docks added after
			// layoutRoot take their edges first and the fill docked layout gets the remaining
			// area.
			this.Controls.Add(this.layoutRoot);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			// No minimize box and no taskbar button, so the form behaves as a dialog owned by
			// another window.
			this.MinimizeBox = false;
			this.Name = "TemplatesForm";
			// The form is drawn at 90 percent opacity.
			this.Opacity = 0.9;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Report templates";
			((ISupportInitialize)this.layoutRoot).EndInit();
			this.layoutRoot.ResumeLayout(false);
			((ISupportInitialize)this.treeFolders).EndInit();
			((ISupportInitialize)this.gridTemplates).EndInit();
			((ISupportInitialize)this.templatesBindingSource).EndInit();
			((ISupportInitialize)this.viewTemplates).EndInit();
			((ISupportInitialize)this.nameField).EndInit();
			((ISupportInitialize)this.repositoryItemMemoEdit).EndInit();
			((ISupportInitialize)this.imageField).EndInit();
			((ISupportInitialize)this.layoutCard).EndInit();
			((ISupportInitialize)this.repositoryItemImageEdit).EndInit();
			((ISupportInitialize)this.templateGridView).EndInit();
			((ISupportInitialize)this.layoutControlGroupRoot).EndInit();
			((ISupportInitialize)this.layoutTemplates).EndInit();
			((ISupportInitialize)this.layoutTemplateProperties).EndInit();
			((ISupportInitialize)this.emptySpaceItem).EndInit();
			((ISupportInitialize)this.splitterFolders).EndInit();
			((ISupportInitialize)this.splitterTemplateProperties).EndInit();
			((ISupportInitialize)this.layoutOK).EndInit();
			((ISupportInitialize)this.layoutCancel).EndInit();
			((ISupportInitialize)this.layoutToolbar).EndInit();
			((ISupportInitialize)this.layoutFolders).EndInit();
			((ISupportInitialize)this.barManager).EndInit();
			((ISupportInitialize)this.imageCollection).EndInit();
			// Passing false resumes layout without forcing an immediate pass. The form lays itself
			// out when it is shown.
			this.ResumeLayout(false);
		}
	}
}
