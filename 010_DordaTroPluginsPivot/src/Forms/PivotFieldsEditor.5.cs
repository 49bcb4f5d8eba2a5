using DordaTro.Dialogs;

namespace DordaTro.Plugins.Pivot.Forms
{
    public partial class PivotFieldsEditor : BaseForm
    {
        /// <summary>
        /// Builds the editor's controls; event handlers wire toolbar buttons, drag-drop and
        /// edit-value conversions.
        /// </summary>
        private void InitializeComponent()
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PivotFieldsEditor));
            this.sortRowProperties = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.captionRowProperties = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.barManager = new DevExpress.XtraBars.BarManager();
            this.mainBar = new DevExpress.XtraBars.Bar();
            this.addGroupButton = new DevExpress.XtraBars.BarButtonItem();
            this.deleteGroupButton = new DevExpress.XtraBars.BarButtonItem();
            this.addFieldButton = new DevExpress.XtraBars.BarButtonItem();
            this.deleteRowButton = new DevExpress.XtraBars.BarButtonItem();
            this.moveDownButton = new DevExpress.XtraBars.BarButtonItem();
            this.expandAllButton = new DevExpress.XtraBars.BarButtonItem();
            this.refreshButton = new DevExpress.XtraBars.BarButtonItem();
            this.applyButton = new DevExpress.XtraBars.BarButtonItem();
            this.moveUpButton = new DevExpress.XtraBars.BarButtonItem();
            this.collapseAllButton = new DevExpress.XtraBars.BarButtonItem();
            this.clearButton = new DevExpress.XtraBars.BarButtonItem();
            this.secondaryBar = new DevExpress.XtraBars.Bar();
            this.topDock = new DevExpress.XtraBars.BarDockControl();
            this.bottomDock = new DevExpress.XtraBars.BarDockControl();
            this.leftDock = new DevExpress.XtraBars.BarDockControl();
            this.rightDock = new DevExpress.XtraBars.BarDockControl();
            this.smallImages = new DevExpress.Utils.ImageCollection();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.propertyGrid = new DordaTro.Dialogs.PropertyGridEx();
            this.fieldsGrid = new DevExpress.XtraGrid.GridControl();
            this.fieldBindingSource = new System.Windows.Forms.BindingSource();
            this.columnsView = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.columnBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.nameColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.areaEditor = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.visibleColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.typeEditor = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.orderColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.formatEditor = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.formatColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.widthEditor = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.captionColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.displayTypeCombo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.widthColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sortEditor = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.navBar = new DevExpress.XtraNavBar.NavBarControl();
            this.largeImages = new DevExpress.Utils.ImageCollection();
            this.propertiesGrid = new DevExpress.XtraVerticalGrid.VGridControl();
            this.dataFieldsSource = new System.Windows.Forms.BindingSource();
            this.editorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.multiValueRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.captionRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.valueRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.valueRowProperties = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.areaRowProperties = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.rootGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.gridLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.fieldsLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.groupsLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.propertyLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.firstSplitter = new DevExpress.XtraLayout.SplitterItem();
            this.secondSplitter = new DevExpress.XtraLayout.SplitterItem();
            this.thirdSplitter = new DevExpress.XtraLayout.SplitterItem();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smallImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fieldsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnsView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.areaEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formatEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.displayTypeCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.largeImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertiesGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataFieldsSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rootGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldsLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupsLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstSplitter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondSplitter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thirdSplitter)).BeginInit();
            this.SuspendLayout();
            // 
            // sortRowProperties
            // 
            this.sortRowProperties.Caption = "Type";
            this.sortRowProperties.CellWidth = 40;
            this.sortRowProperties.FieldName = "TypeName";
            this.sortRowProperties.Width = 30;
            // 
            // captionRowProperties
            // 
            this.captionRowProperties.Caption = "(size)";
            this.captionRowProperties.FieldName = "MaxLength";
            this.captionRowProperties.Format.FormatString = "({0})";
            this.captionRowProperties.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.mainBar,
            this.secondaryBar});
            this.barManager.DockControls.Add(this.topDock);
            this.barManager.DockControls.Add(this.bottomDock);
            this.barManager.DockControls.Add(this.leftDock);
            this.barManager.DockControls.Add(this.rightDock);
            this.barManager.Form = this;
            this.barManager.Images = this.smallImages;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.addGroupButton,
            this.deleteGroupButton,
            this.addFieldButton,
            this.deleteRowButton,
            this.refreshButton,
            this.moveUpButton,
            this.moveDownButton,
            this.expandAllButton,
            this.collapseAllButton,
            this.clearButton,
            this.applyButton});
            this.barManager.MaxItemId = 14;
            this.barManager.StatusBar = this.secondaryBar;
            // 
            // mainBar
            // 
            this.mainBar.BarName = "Tools";
            this.mainBar.DockCol = 0;
            this.mainBar.DockRow = 0;
            this.mainBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mainBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.addGroupButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteGroupButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.addFieldButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteRowButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.moveDownButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.expandAllButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.refreshButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.applyButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.moveUpButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.collapseAllButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.clearButton)});
            this.mainBar.OptionsBar.AllowQuickCustomization = false;
            this.mainBar.OptionsBar.UseWholeRow = true;
            this.mainBar.Text = "Tools";
            // 
            // addGroupButton
            // 
            this.addGroupButton.Caption = "Add group";
            this.addGroupButton.Hint = "Add new group.";
            this.addGroupButton.Id = 0;
            this.addGroupButton.ImageIndex = 0;
            this.addGroupButton.Name = "btnGroupAdd";
            toolTipTitleItem1.Text = "Add group";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Add new group.\r\n\r\nWhen group is created - drag fields into group. Ctrl+drag field to add it to Pivot Grid.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.addGroupButton.SuperTip = superToolTip1;
            this.addGroupButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAddGroupItemClick);
            // 
            // deleteGroupButton
            // 
            this.deleteGroupButton.Caption = "Remove group";
            this.deleteGroupButton.Hint = "Remove existing group.";
            this.deleteGroupButton.Id = 1;
            this.deleteGroupButton.ImageIndex = 1;
            this.deleteGroupButton.Name = "btnGroupDelete";
            toolTipTitleItem2.Text = "Remove group";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Remove existing group.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.deleteGroupButton.SuperTip = superToolTip2;
            this.deleteGroupButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnDeleteGroupItemClick);
            // 
            // addFieldButton
            // 
            this.addFieldButton.Caption = "Add field";
            this.addFieldButton.Hint = "Add new field.";
            this.addFieldButton.Id = 2;
            this.addFieldButton.ImageIndex = 2;
            this.addFieldButton.Name = "btnFieldAdd";
            toolTipTitleItem3.Text = "Add field";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Add new field.\r\n\r\nDrag field to add it into existing group. Ctrl+drag field to add it to Pivot Grid.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.addFieldButton.SuperTip = superToolTip3;
            this.addFieldButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAddCalculatedFieldItemClick);
            // 
            // deleteRowButton
            // 
            this.deleteRowButton.Caption = "Remove field";
            this.deleteRowButton.Hint = "Remove existing field.";
            this.deleteRowButton.Id = 3;
            this.deleteRowButton.ImageIndex = 3;
            this.deleteRowButton.Name = "btnFieldDelete";
            toolTipTitleItem4.Text = "Remove field";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Remove existing field.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.deleteRowButton.SuperTip = superToolTip4;
            this.deleteRowButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnDeleteCalculatedFieldItemClick);
            // 
            // moveDownButton
            // 
            this.moveDownButton.Caption = "Move field up";
            this.moveDownButton.Hint = "Move field up.";
            this.moveDownButton.Id = 9;
            this.moveDownButton.ImageIndex = 10;
            this.moveDownButton.Name = "btnMoveFieldUp";
            toolTipTitleItem5.Text = "Move field up";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "Move field up.";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.moveDownButton.SuperTip = superToolTip5;
            this.moveDownButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MoveFieldUp);
            // 
            // expandAllButton
            // 
            this.expandAllButton.Caption = "Move field down";
            this.expandAllButton.Hint = "Move field down.";
            this.expandAllButton.Id = 10;
            this.expandAllButton.ImageIndex = 11;
            this.expandAllButton.Name = "btnMoveFieldDown";
            toolTipTitleItem6.Text = "Move field down";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "Move field down.";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.expandAllButton.SuperTip = superToolTip6;
            this.expandAllButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MoveFieldDown);
            // 
            // refreshButton
            // 
            this.refreshButton.Caption = "Retrieve Fields";
            this.refreshButton.Hint = "Retrieve fields from source table.";
            this.refreshButton.Id = 4;
            this.refreshButton.ImageIndex = 6;
            this.refreshButton.Name = "btnRetrieveFields";
            toolTipTitleItem7.Text = "Retrieve fields";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "Retrieve fields from source table.";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.refreshButton.SuperTip = superToolTip7;
            this.refreshButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnRetrieveFieldsClick);
            // 
            // applyButton
            // 
            this.applyButton.Caption = "Clear fields";
            this.applyButton.Hint = "Remove all fields.";
            this.applyButton.Id = 13;
            this.applyButton.ImageIndex = 16;
            this.applyButton.Name = "btnClearFields";
            toolTipTitleItem8.Text = "Clear fields";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "Remove all fields.";
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem8);
            this.applyButton.SuperTip = superToolTip8;
            this.applyButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnClearFieldsClick);
            // 
            // moveUpButton
            // 
            this.moveUpButton.Caption = "Add field to group";
            this.moveUpButton.Hint = "Add field to group.";
            this.moveUpButton.Id = 6;
            this.moveUpButton.ImageIndex = 17;
            this.moveUpButton.Name = "btnAddFieldToGroup";
            toolTipTitleItem9.Text = "Add field to group";
            toolTipItem9.LeftIndent = 6;
            toolTipItem9.Text = "Add field to group.";
            superToolTip9.Items.Add(toolTipTitleItem9);
            superToolTip9.Items.Add(toolTipItem9);
            this.moveUpButton.SuperTip = superToolTip9;
            this.moveUpButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AddFieldToGroup);
            // 
            // collapseAllButton
            // 
            this.collapseAllButton.Caption = "Move group field up";
            this.collapseAllButton.Hint = "Move group field up.";
            this.collapseAllButton.Id = 11;
            this.collapseAllButton.ImageIndex = 12;
            this.collapseAllButton.Name = "btnGroupFieldMoveUp";
            toolTipTitleItem10.Text = "Move group field up";
            toolTipItem10.LeftIndent = 6;
            toolTipItem10.Text = "Move group field up.";
            superToolTip10.Items.Add(toolTipTitleItem10);
            superToolTip10.Items.Add(toolTipItem10);
            this.collapseAllButton.SuperTip = superToolTip10;
            this.collapseAllButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MoveFieldUpInGroup);
            // 
            // clearButton
            // 
            this.clearButton.Caption = "Move group field down";
            this.clearButton.Hint = "Move group field down.";
            this.clearButton.Id = 12;
            this.clearButton.ImageIndex = 13;
            this.clearButton.Name = "btnGroupFieldMoveDown";
            toolTipTitleItem11.Text = "Move group field down";
            toolTipItem11.LeftIndent = 6;
            toolTipItem11.Text = "Move group field down.";
            superToolTip11.Items.Add(toolTipTitleItem11);
            superToolTip11.Items.Add(toolTipItem11);
            this.clearButton.SuperTip = superToolTip11;
            this.clearButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MoveFieldDownInGroup);
            // 
            // secondaryBar
            // 
            this.secondaryBar.BarName = "Status bar";
            this.secondaryBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.secondaryBar.DockCol = 0;
            this.secondaryBar.DockRow = 0;
            this.secondaryBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.secondaryBar.OptionsBar.AllowQuickCustomization = false;
            this.secondaryBar.OptionsBar.DrawDragBorder = false;
            this.secondaryBar.OptionsBar.UseWholeRow = true;
            this.secondaryBar.Text = "Status bar";
            // 
            // topDock
            // 
            this.topDock.CausesValidation = false;
            this.topDock.Dock = System.Windows.Forms.DockStyle.Top;
            this.topDock.Location = new System.Drawing.Point(0, 0);
            this.topDock.Size = new System.Drawing.Size(735, 33);
            // 
            // bottomDock
            // 
            this.bottomDock.CausesValidation = false;
            this.bottomDock.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomDock.Location = new System.Drawing.Point(0, 472);
            this.bottomDock.Size = new System.Drawing.Size(735, 23);
            // 
            // leftDock
            // 
            this.leftDock.CausesValidation = false;
            this.leftDock.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftDock.Location = new System.Drawing.Point(0, 33);
            this.leftDock.Size = new System.Drawing.Size(0, 439);
            // 
            // rightDock
            // 
            this.rightDock.CausesValidation = false;
            this.rightDock.Dock = System.Windows.Forms.DockStyle.Right;
            this.rightDock.Location = new System.Drawing.Point(735, 33);
            this.rightDock.Size = new System.Drawing.Size(0, 439);
            // 
            // smallImages
            // 
            this.smallImages.ImageSize = new System.Drawing.Size(24, 24);
            this.smallImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("Images.ImageStream")));
            this.smallImages.Images.SetKeyName(16, "row_close_24.png");
            this.smallImages.Images.SetKeyName(17, "record_b_back_24.png");
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.propertyGrid);
            this.layoutControl.Controls.Add(this.fieldsGrid);
            this.layoutControl.Controls.Add(this.navBar);
            this.layoutControl.Controls.Add(this.propertiesGrid);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 33);
            this.layoutControl.Name = "LayoutControl";
            this.layoutControl.Root = this.rootGroup;
            this.layoutControl.Size = new System.Drawing.Size(735, 439);
            this.layoutControl.TabIndex = 4;
            // 
            // propertyGrid
            // 
            this.propertyGrid.Location = new System.Drawing.Point(479, 153);
            this.propertyGrid.Name = "propPivotField";
            this.propertyGrid.SelectedObject = null;
            this.propertyGrid.SelectedObjects = new object[0];
            this.propertyGrid.Size = new System.Drawing.Size(244, 274);
            this.propertyGrid.TabIndex = 7;
            // 
            // fieldsGrid
            // 
            this.fieldsGrid.AllowDrop = true;
            this.fieldsGrid.DataSource = this.fieldBindingSource;
            this.fieldsGrid.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.fieldsGrid.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.fieldsGrid.EmbeddedNavigator.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.None;
            this.fieldsGrid.EmbeddedNavigator.TextStringFormat = "Field {0} of {1}";
            this.fieldsGrid.Location = new System.Drawing.Point(137, 153);
            this.fieldsGrid.MainView = this.columnsView;
            this.fieldsGrid.Name = "gridPivotFields";
            this.fieldsGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.areaEditor,
            this.displayTypeCombo,
            this.sortEditor,
            this.typeEditor,
            this.formatEditor,
            this.widthEditor});
            this.fieldsGrid.Size = new System.Drawing.Size(330, 274);
            this.fieldsGrid.TabIndex = 6;
            this.fieldsGrid.UseEmbeddedNavigator = true;
            this.fieldsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.columnsView});
            this.fieldsGrid.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
            this.fieldsGrid.DragOver += new System.Windows.Forms.DragEventHandler(this.OnDragEnter);
            // 
            // fieldBindingSource
            // 
            this.fieldBindingSource.AddingNew += new System.ComponentModel.AddingNewEventHandler(this.OnAddingNewField);
            this.fieldBindingSource.CurrentChanged += new System.EventHandler(this.ShowSelectedFieldProperties);
            this.fieldBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.OnSourceListChanged);
            // 
            // columnsView
            // 
            this.columnsView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.columnBand});
            this.columnsView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.nameColumn,
            this.visibleColumn,
            this.captionColumn,
            this.widthColumn,
            this.orderColumn,
            this.formatColumn});
            this.columnsView.GridControl = this.fieldsGrid;
            this.columnsView.Name = "viewPivotFields";
            this.columnsView.OptionsBehavior.AllowIncrementalSearch = true;
            this.columnsView.OptionsDetail.ShowDetailTabs = false;
            this.columnsView.OptionsView.EnableAppearanceEvenRow = true;
            this.columnsView.OptionsView.EnableAppearanceOddRow = true;
            this.columnsView.OptionsView.ShowColumnHeaders = false;
            this.columnsView.OptionsView.ShowGroupPanel = false;
            this.columnsView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnFieldListMouseDown);
            this.columnsView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnFieldListMouseUp);
            this.columnsView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnFieldListMouseMove);
            // 
            // columnBand
            // 
            this.columnBand.Caption = "Pivot fields:";
            this.columnBand.Columns.Add(this.nameColumn);
            this.columnBand.Columns.Add(this.visibleColumn);
            this.columnBand.Columns.Add(this.orderColumn);
            this.columnBand.Columns.Add(this.formatColumn);
            this.columnBand.Columns.Add(this.captionColumn);
            this.columnBand.Columns.Add(this.widthColumn);
            this.columnBand.Name = "bandPivotFields";
            this.columnBand.Width = 280;
            // 
            // nameColumn
            // 
            this.nameColumn.Caption = "Column";
            this.nameColumn.ColumnEdit = this.areaEditor;
            this.nameColumn.FieldName = "FieldName";
            this.nameColumn.Name = "colFieldName";
            this.nameColumn.Visible = true;
            this.nameColumn.Width = 164;
            // 
            // areaEditor
            // 
            this.areaEditor.AutoHeight = false;
            this.areaEditor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.areaEditor.Name = "repositoryItemFieldName";
            this.areaEditor.PopupSizeable = true;
            this.areaEditor.Sorted = true;
            // 
            // visibleColumn
            // 
            this.visibleColumn.Caption = "Group";
            this.visibleColumn.ColumnEdit = this.typeEditor;
            this.visibleColumn.FieldName = "GroupName";
            this.visibleColumn.Name = "colGroupName";
            this.visibleColumn.Visible = true;
            this.visibleColumn.Width = 116;
            // 
            // typeEditor
            // 
            this.typeEditor.AutoHeight = false;
            this.typeEditor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.typeEditor.Name = "repositoryItemGroupName";
            this.typeEditor.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.FillGroupNamesCombo);
            // 
            // orderColumn
            // 
            this.orderColumn.Caption = "Area";
            this.orderColumn.ColumnEdit = this.formatEditor;
            this.orderColumn.FieldName = "Area";
            this.orderColumn.Name = "colArea";
            this.orderColumn.RowIndex = 1;
            this.orderColumn.Visible = true;
            this.orderColumn.Width = 68;
            // 
            // formatEditor
            // 
            this.formatEditor.AutoHeight = false;
            this.formatEditor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.formatEditor.Items.AddRange(new object[] {
            "Column",
            "Data",
            "Filter",
            "Row"});
            this.formatEditor.Name = "repositoryItemArea";
            this.formatEditor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.formatEditor.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.ParsePivotAreaEditValue);
            this.formatEditor.FormatEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.ConvertPivotAreaEditValue);
            // 
            // formatColumn
            // 
            this.formatColumn.Caption = "#";
            this.formatColumn.ColumnEdit = this.widthEditor;
            this.formatColumn.FieldName = "AreaIndex";
            this.formatColumn.Name = "colAreaIndex";
            this.formatColumn.RowIndex = 1;
            this.formatColumn.Visible = true;
            this.formatColumn.Width = 32;
            // 
            // widthEditor
            // 
            this.widthEditor.AutoHeight = false;
            this.widthEditor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.widthEditor.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.widthEditor.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.widthEditor.Name = "repositoryItemAreaIndex";
            this.widthEditor.FormatEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.UpdateGroupIndexSpinEdit);
            // 
            // captionColumn
            // 
            this.captionColumn.Caption = "Summary";
            this.captionColumn.ColumnEdit = this.displayTypeCombo;
            this.captionColumn.FieldName = "SummaryType";
            this.captionColumn.Name = "colSummaryType";
            this.captionColumn.RowIndex = 1;
            this.captionColumn.Visible = true;
            this.captionColumn.Width = 66;
            // 
            // displayTypeCombo
            // 
            this.displayTypeCombo.AutoHeight = false;
            this.displayTypeCombo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.displayTypeCombo.Name = "repositoryItemSummary";
            this.displayTypeCombo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.displayTypeCombo.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.ConvertSummaryTypeEditValue);
            this.displayTypeCombo.FormatEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.repositoryItemComboBox1_ConvertEditValue);
            // 
            // widthColumn
            // 
            this.widthColumn.Caption = "Display";
            this.widthColumn.ColumnEdit = this.sortEditor;
            this.widthColumn.FieldName = "SummaryDisplayType";
            this.widthColumn.Name = "colSummaryDisplayType";
            this.widthColumn.RowIndex = 1;
            this.widthColumn.Visible = true;
            this.widthColumn.Width = 106;
            // 
            // sortEditor
            // 
            this.sortEditor.AutoHeight = false;
            this.sortEditor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.sortEditor.Name = "repositoryItemDisplay";
            this.sortEditor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.sortEditor.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.ParseDisplayTypeEditValue);
            this.sortEditor.FormatEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.ConvertDisplayTypeEditValue);
            // 
            // navBar
            // 
            this.navBar.ActiveGroup = null;
            this.navBar.AllowDrop = true;
            this.navBar.ContentButtonHint = null;
            this.navBar.DragDropFlags = DevExpress.XtraNavBar.NavBarDragDrop.AllowDrag | DevExpress.XtraNavBar.NavBarDragDrop.AllowDrop | DevExpress.XtraNavBar.NavBarDragDrop.AllowOutsideDrop;
            this.navBar.EachGroupHasSelectedLink = true;
            this.navBar.LargeImages = this.smallImages;
            this.navBar.Location = new System.Drawing.Point(12, 153);
            this.navBar.Name = "navGroups";
            this.navBar.OptionsNavPane.ExpandedWidth = 106;
            this.navBar.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.ExplorerBar;
            this.navBar.Size = new System.Drawing.Size(113, 274);
            this.navBar.SmallImages = this.largeImages;
            this.navBar.TabIndex = 5;
            this.navBar.NavDragOver += new DevExpress.XtraNavBar.ViewInfo.NavBarDragDropEventHandler(this.NavBarDragOver);
            this.navBar.NavDragDrop += new DevExpress.XtraNavBar.ViewInfo.NavBarDragDropEventHandler(this.NavBarDragDrop);
            // 
            // largeImages
            // 
            this.largeImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("SmallImages.ImageStream")));
            // 
            // propertiesGrid
            // 
            this.propertiesGrid.DataSource = this.dataFieldsSource;
            this.propertiesGrid.Location = new System.Drawing.Point(12, 28);
            this.propertiesGrid.Name = "gridDataFields";
            this.propertiesGrid.OptionsBehavior.Editable = false;
            this.propertiesGrid.RecordsInterval = 5;
            this.propertiesGrid.RowHeaderWidth = 120;
            this.propertiesGrid.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.editorRow,
            this.multiValueRow,
            this.captionRow,
            this.valueRow});
            this.propertiesGrid.Size = new System.Drawing.Size(711, 97);
            this.propertiesGrid.TabIndex = 4;
            this.propertiesGrid.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.OnGiveFeedback);
            this.propertiesGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnPropertyGridMouseDown);
            this.propertiesGrid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnPropertyGridMouseMove);
            this.propertiesGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnPropertyGridMouseUp);
            // 
            // editorRow
            // 
            this.editorRow.Name = "rowColumnName";
            this.editorRow.Properties.Caption = "Name";
            this.editorRow.Properties.FieldName = "Name";
            // 
            // multiValueRow
            // 
            this.multiValueRow.Name = "rowColumnType";
            this.multiValueRow.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.sortRowProperties,
            this.captionRowProperties});
            // 
            // captionRow
            // 
            this.captionRow.Name = "rowDistinctCount";
            this.captionRow.Properties.Caption = "Distinct values";
            this.captionRow.Properties.FieldName = "DistinctCount";
            // 
            // valueRow
            // 
            this.valueRow.Name = "rowMinVaxValues";
            this.valueRow.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.valueRowProperties,
            this.areaRowProperties});
            // 
            // valueRowProperties
            // 
            this.valueRowProperties.Caption = "Minimum";
            this.valueRowProperties.FieldName = "MinValue";
            this.valueRowProperties.ReadOnly = true;
            // 
            // areaRowProperties
            // 
            this.areaRowProperties.Caption = "Maximum";
            this.areaRowProperties.FieldName = "MaxValue";
            this.areaRowProperties.ReadOnly = true;
            // 
            // rootGroup
            // 
            this.rootGroup.CustomizationFormText = "layoutRoot";
            this.rootGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.gridLayoutItem,
            this.fieldsLayoutItem,
            this.groupsLayoutItem,
            this.propertyLayoutItem,
            this.firstSplitter,
            this.secondSplitter,
            this.thirdSplitter});
            this.rootGroup.Location = new System.Drawing.Point(0, 0);
            this.rootGroup.Name = "Root";
            this.rootGroup.Size = new System.Drawing.Size(735, 439);
            this.rootGroup.Text = "Root";
            this.rootGroup.TextVisible = false;
            // 
            // gridLayoutItem
            // 
            this.gridLayoutItem.Control = this.navBar;
            this.gridLayoutItem.CustomizationFormText = "Groups";
            this.gridLayoutItem.Location = new System.Drawing.Point(0, 125);
            this.gridLayoutItem.Name = "layoutGroups";
            this.gridLayoutItem.Size = new System.Drawing.Size(117, 294);
            this.gridLayoutItem.Text = "Groups:";
            this.gridLayoutItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.gridLayoutItem.TextSize = new System.Drawing.Size(103, 13);
            // 
            // fieldsLayoutItem
            // 
            this.fieldsLayoutItem.Control = this.fieldsGrid;
            this.fieldsLayoutItem.CustomizationFormText = "Pivot fields";
            this.fieldsLayoutItem.Location = new System.Drawing.Point(125, 125);
            this.fieldsLayoutItem.Name = "layoutPivotFields";
            this.fieldsLayoutItem.Size = new System.Drawing.Size(334, 294);
            this.fieldsLayoutItem.Text = "Pivot fields:";
            this.fieldsLayoutItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.fieldsLayoutItem.TextSize = new System.Drawing.Size(103, 13);
            // 
            // groupsLayoutItem
            // 
            this.groupsLayoutItem.Control = this.propertiesGrid;
            this.groupsLayoutItem.CustomizationFormText = "Columns";
            this.groupsLayoutItem.Location = new System.Drawing.Point(0, 0);
            this.groupsLayoutItem.Name = "layoutGridDataFields";
            this.groupsLayoutItem.Size = new System.Drawing.Size(715, 117);
            this.groupsLayoutItem.Text = "Columns:";
            this.groupsLayoutItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.groupsLayoutItem.TextSize = new System.Drawing.Size(103, 13);
            // 
            // propertyLayoutItem
            // 
            this.propertyLayoutItem.Control = this.propertyGrid;
            this.propertyLayoutItem.CustomizationFormText = "Pivot field properties";
            this.propertyLayoutItem.Location = new System.Drawing.Point(467, 125);
            this.propertyLayoutItem.Name = "layoutPropPivotField";
            this.propertyLayoutItem.Size = new System.Drawing.Size(248, 294);
            this.propertyLayoutItem.Text = "Pivot field properties:";
            this.propertyLayoutItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.propertyLayoutItem.TextSize = new System.Drawing.Size(103, 13);
            // 
            // firstSplitter
            // 
            this.firstSplitter.AllowHotTrack = true;
            this.firstSplitter.CustomizationFormText = "Splitter for columns";
            this.firstSplitter.Location = new System.Drawing.Point(0, 117);
            this.firstSplitter.Name = "splColumns";
            this.firstSplitter.Size = new System.Drawing.Size(715, 8);
            // 
            // secondSplitter
            // 
            this.secondSplitter.AllowHotTrack = true;
            this.secondSplitter.CustomizationFormText = "Splitter for groups";
            this.secondSplitter.Location = new System.Drawing.Point(117, 125);
            this.secondSplitter.Name = "splGroups";
            this.secondSplitter.Size = new System.Drawing.Size(8, 294);
            // 
            // thirdSplitter
            // 
            this.thirdSplitter.AllowHotTrack = true;
            this.thirdSplitter.CustomizationFormText = "Splitter for properties";
            this.thirdSplitter.Location = new System.Drawing.Point(459, 125);
            this.thirdSplitter.Name = "splProperties";
            this.thirdSplitter.Size = new System.Drawing.Size(8, 294);
            // 
            // PivotFieldsEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(735, 495);
            this.Controls.Add(this.layoutControl);
            this.Controls.Add(this.leftDock);
            this.Controls.Add(this.rightDock);
            this.Controls.Add(this.bottomDock);
            this.Controls.Add(this.topDock);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MinimizeBox = false;
            this.Name = "PivotFieldsEditor";
            this.Opacity = 0.9D;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Fields Editor";
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smallImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fieldsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnsView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.areaEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formatEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.displayTypeCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.largeImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertiesGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataFieldsSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rootGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldsLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupsLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstSplitter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondSplitter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thirdSplitter)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
