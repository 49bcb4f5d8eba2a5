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
            this.btnGroupAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btnGroupDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnFieldAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btnFieldDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnMoveFieldUp = new DevExpress.XtraBars.BarButtonItem();
            this.btnMoveFieldDown = new DevExpress.XtraBars.BarButtonItem();
            this.btnRetrieveFields = new DevExpress.XtraBars.BarButtonItem();
            this.btnClearFields = new DevExpress.XtraBars.BarButtonItem();
            this.btnAddFieldToGroup = new DevExpress.XtraBars.BarButtonItem();
            this.btnGroupFieldMoveUp = new DevExpress.XtraBars.BarButtonItem();
            this.btnGroupFieldMoveDown = new DevExpress.XtraBars.BarButtonItem();
            this.secondaryBar = new DevExpress.XtraBars.Bar();
            this.topDock = new DevExpress.XtraBars.BarDockControl();
            this.bottomDock = new DevExpress.XtraBars.BarDockControl();
            this.leftDock = new DevExpress.XtraBars.BarDockControl();
            this.rightDock = new DevExpress.XtraBars.BarDockControl();
            this.smallImages = new DevExpress.Utils.ImageCollection();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.propPivotField = new DordaTro.Dialogs.PropertyGridEx();
            this.gridPivotFields = new DevExpress.XtraGrid.GridControl();
            this.fieldBindingSource = new System.Windows.Forms.BindingSource();
            this.viewPivotFields = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.bandPivotFields = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colFieldName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemFieldName = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colGroupName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemGroupName = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colArea = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemArea = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colAreaIndex = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemAreaIndex = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.colSummaryType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemSummary = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colSummaryDisplayType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemDisplay = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.navGroups = new DevExpress.XtraNavBar.NavBarControl();
            this.largeImages = new DevExpress.Utils.ImageCollection();
            this.gridDataFields = new DevExpress.XtraVerticalGrid.VGridControl();
            this.dataFieldsSource = new System.Windows.Forms.BindingSource();
            this.rowColumnName = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowColumnType = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.rowDistinctCount = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowMinVaxValues = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.valueRowProperties = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.areaRowProperties = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.rootGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutGroups = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutPivotFields = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutGridDataFields = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutPropPivotField = new DevExpress.XtraLayout.LayoutControlItem();
            this.splColumns = new DevExpress.XtraLayout.SplitterItem();
            this.splGroups = new DevExpress.XtraLayout.SplitterItem();
            this.splProperties = new DevExpress.XtraLayout.SplitterItem();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smallImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPivotFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPivotFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFieldName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGroupName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemAreaIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDisplay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.largeImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDataFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataFieldsSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rootGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutPivotFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGridDataFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutPropPivotField)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splProperties)).BeginInit();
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
            this.btnGroupAdd,
            this.btnGroupDelete,
            this.btnFieldAdd,
            this.btnFieldDelete,
            this.btnRetrieveFields,
            this.btnAddFieldToGroup,
            this.btnMoveFieldUp,
            this.btnMoveFieldDown,
            this.btnGroupFieldMoveUp,
            this.btnGroupFieldMoveDown,
            this.btnClearFields});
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
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGroupAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGroupDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFieldAdd, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFieldDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMoveFieldUp),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMoveFieldDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRetrieveFields, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnClearFields),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAddFieldToGroup, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGroupFieldMoveUp),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGroupFieldMoveDown)});
            this.mainBar.OptionsBar.AllowQuickCustomization = false;
            this.mainBar.OptionsBar.UseWholeRow = true;
            this.mainBar.Text = "Tools";
            // 
            // btnGroupAdd
            // 
            this.btnGroupAdd.Caption = "Add group";
            this.btnGroupAdd.Hint = "Add new group.";
            this.btnGroupAdd.Id = 0;
            this.btnGroupAdd.ImageIndex = 0;
            this.btnGroupAdd.Name = "btnGroupAdd";
            toolTipTitleItem1.Text = "Add group";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Add new group.\r\n\r\nWhen group is created - drag fields into group. Ctrl+drag field to add it to Pivot Grid.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.btnGroupAdd.SuperTip = superToolTip1;
            this.btnGroupAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAddGroupItemClick);
            // 
            // btnGroupDelete
            // 
            this.btnGroupDelete.Caption = "Remove group";
            this.btnGroupDelete.Hint = "Remove existing group.";
            this.btnGroupDelete.Id = 1;
            this.btnGroupDelete.ImageIndex = 1;
            this.btnGroupDelete.Name = "btnGroupDelete";
            toolTipTitleItem2.Text = "Remove group";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Remove existing group.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.btnGroupDelete.SuperTip = superToolTip2;
            this.btnGroupDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnDeleteGroupItemClick);
            // 
            // btnFieldAdd
            // 
            this.btnFieldAdd.Caption = "Add field";
            this.btnFieldAdd.Hint = "Add new field.";
            this.btnFieldAdd.Id = 2;
            this.btnFieldAdd.ImageIndex = 2;
            this.btnFieldAdd.Name = "btnFieldAdd";
            toolTipTitleItem3.Text = "Add field";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Add new field.\r\n\r\nDrag field to add it into existing group. Ctrl+drag field to add it to Pivot Grid.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.btnFieldAdd.SuperTip = superToolTip3;
            this.btnFieldAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAddCalculatedFieldItemClick);
            // 
            // btnFieldDelete
            // 
            this.btnFieldDelete.Caption = "Remove field";
            this.btnFieldDelete.Hint = "Remove existing field.";
            this.btnFieldDelete.Id = 3;
            this.btnFieldDelete.ImageIndex = 3;
            this.btnFieldDelete.Name = "btnFieldDelete";
            toolTipTitleItem4.Text = "Remove field";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Remove existing field.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.btnFieldDelete.SuperTip = superToolTip4;
            this.btnFieldDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnDeleteCalculatedFieldItemClick);
            // 
            // btnMoveFieldUp
            // 
            this.btnMoveFieldUp.Caption = "Move field up";
            this.btnMoveFieldUp.Hint = "Move field up.";
            this.btnMoveFieldUp.Id = 9;
            this.btnMoveFieldUp.ImageIndex = 10;
            this.btnMoveFieldUp.Name = "btnMoveFieldUp";
            toolTipTitleItem5.Text = "Move field up";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "Move field up.";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.btnMoveFieldUp.SuperTip = superToolTip5;
            this.btnMoveFieldUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MoveFieldUp);
            // 
            // btnMoveFieldDown
            // 
            this.btnMoveFieldDown.Caption = "Move field down";
            this.btnMoveFieldDown.Hint = "Move field down.";
            this.btnMoveFieldDown.Id = 10;
            this.btnMoveFieldDown.ImageIndex = 11;
            this.btnMoveFieldDown.Name = "btnMoveFieldDown";
            toolTipTitleItem6.Text = "Move field down";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "Move field down.";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.btnMoveFieldDown.SuperTip = superToolTip6;
            this.btnMoveFieldDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MoveFieldDown);
            // 
            // btnRetrieveFields
            // 
            this.btnRetrieveFields.Caption = "Retrieve Fields";
            this.btnRetrieveFields.Hint = "Retrieve fields from source table.";
            this.btnRetrieveFields.Id = 4;
            this.btnRetrieveFields.ImageIndex = 6;
            this.btnRetrieveFields.Name = "btnRetrieveFields";
            toolTipTitleItem7.Text = "Retrieve fields";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "Retrieve fields from source table.";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.btnRetrieveFields.SuperTip = superToolTip7;
            this.btnRetrieveFields.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnRetrieveFieldsClick);
            // 
            // btnClearFields
            // 
            this.btnClearFields.Caption = "Clear fields";
            this.btnClearFields.Hint = "Remove all fields.";
            this.btnClearFields.Id = 13;
            this.btnClearFields.ImageIndex = 16;
            this.btnClearFields.Name = "btnClearFields";
            toolTipTitleItem8.Text = "Clear fields";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "Remove all fields.";
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem8);
            this.btnClearFields.SuperTip = superToolTip8;
            this.btnClearFields.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnClearFieldsClick);
            // 
            // btnAddFieldToGroup
            // 
            this.btnAddFieldToGroup.Caption = "Add field to group";
            this.btnAddFieldToGroup.Hint = "Add field to group.";
            this.btnAddFieldToGroup.Id = 6;
            this.btnAddFieldToGroup.ImageIndex = 17;
            this.btnAddFieldToGroup.Name = "btnAddFieldToGroup";
            toolTipTitleItem9.Text = "Add field to group";
            toolTipItem9.LeftIndent = 6;
            toolTipItem9.Text = "Add field to group.";
            superToolTip9.Items.Add(toolTipTitleItem9);
            superToolTip9.Items.Add(toolTipItem9);
            this.btnAddFieldToGroup.SuperTip = superToolTip9;
            this.btnAddFieldToGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AddFieldToGroup);
            // 
            // btnGroupFieldMoveUp
            // 
            this.btnGroupFieldMoveUp.Caption = "Move group field up";
            this.btnGroupFieldMoveUp.Hint = "Move group field up.";
            this.btnGroupFieldMoveUp.Id = 11;
            this.btnGroupFieldMoveUp.ImageIndex = 12;
            this.btnGroupFieldMoveUp.Name = "btnGroupFieldMoveUp";
            toolTipTitleItem10.Text = "Move group field up";
            toolTipItem10.LeftIndent = 6;
            toolTipItem10.Text = "Move group field up.";
            superToolTip10.Items.Add(toolTipTitleItem10);
            superToolTip10.Items.Add(toolTipItem10);
            this.btnGroupFieldMoveUp.SuperTip = superToolTip10;
            this.btnGroupFieldMoveUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MoveFieldUpInGroup);
            // 
            // btnGroupFieldMoveDown
            // 
            this.btnGroupFieldMoveDown.Caption = "Move group field down";
            this.btnGroupFieldMoveDown.Hint = "Move group field down.";
            this.btnGroupFieldMoveDown.Id = 12;
            this.btnGroupFieldMoveDown.ImageIndex = 13;
            this.btnGroupFieldMoveDown.Name = "btnGroupFieldMoveDown";
            toolTipTitleItem11.Text = "Move group field down";
            toolTipItem11.LeftIndent = 6;
            toolTipItem11.Text = "Move group field down.";
            superToolTip11.Items.Add(toolTipTitleItem11);
            superToolTip11.Items.Add(toolTipItem11);
            this.btnGroupFieldMoveDown.SuperTip = superToolTip11;
            this.btnGroupFieldMoveDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MoveFieldDownInGroup);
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
            this.layoutControl.Controls.Add(this.propPivotField);
            this.layoutControl.Controls.Add(this.gridPivotFields);
            this.layoutControl.Controls.Add(this.navGroups);
            this.layoutControl.Controls.Add(this.gridDataFields);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 33);
            this.layoutControl.Name = "LayoutControl";
            this.layoutControl.Root = this.rootGroup;
            this.layoutControl.Size = new System.Drawing.Size(735, 439);
            this.layoutControl.TabIndex = 4;
            // 
            // propPivotField
            // 
            this.propPivotField.Location = new System.Drawing.Point(479, 153);
            this.propPivotField.Name = "propPivotField";
            this.propPivotField.SelectedObject = null;
            this.propPivotField.SelectedObjects = new object[0];
            this.propPivotField.Size = new System.Drawing.Size(244, 274);
            this.propPivotField.TabIndex = 7;
            // 
            // gridPivotFields
            // 
            this.gridPivotFields.AllowDrop = true;
            this.gridPivotFields.DataSource = this.fieldBindingSource;
            this.gridPivotFields.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gridPivotFields.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gridPivotFields.EmbeddedNavigator.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.None;
            this.gridPivotFields.EmbeddedNavigator.TextStringFormat = "Field {0} of {1}";
            this.gridPivotFields.Location = new System.Drawing.Point(137, 153);
            this.gridPivotFields.MainView = this.viewPivotFields;
            this.gridPivotFields.Name = "gridPivotFields";
            this.gridPivotFields.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemFieldName,
            this.repositoryItemSummary,
            this.repositoryItemDisplay,
            this.repositoryItemGroupName,
            this.repositoryItemArea,
            this.repositoryItemAreaIndex});
            this.gridPivotFields.Size = new System.Drawing.Size(330, 274);
            this.gridPivotFields.TabIndex = 6;
            this.gridPivotFields.UseEmbeddedNavigator = true;
            this.gridPivotFields.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewPivotFields});
            this.gridPivotFields.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
            this.gridPivotFields.DragOver += new System.Windows.Forms.DragEventHandler(this.OnDragOver);
            // 
            // fieldBindingSource
            // 
            this.fieldBindingSource.AddingNew += new System.ComponentModel.AddingNewEventHandler(this.OnAddingNewField);
            this.fieldBindingSource.CurrentChanged += new System.EventHandler(this.ShowSelectedFieldProperties);
            this.fieldBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.OnSourceListChanged);
            // 
            // viewPivotFields
            // 
            this.viewPivotFields.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.bandPivotFields});
            this.viewPivotFields.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colFieldName,
            this.colGroupName,
            this.colSummaryType,
            this.colSummaryDisplayType,
            this.colArea,
            this.colAreaIndex});
            this.viewPivotFields.GridControl = this.gridPivotFields;
            this.viewPivotFields.Name = "viewPivotFields";
            this.viewPivotFields.OptionsBehavior.AllowIncrementalSearch = true;
            this.viewPivotFields.OptionsDetail.ShowDetailTabs = false;
            this.viewPivotFields.OptionsView.EnableAppearanceEvenRow = true;
            this.viewPivotFields.OptionsView.EnableAppearanceOddRow = true;
            this.viewPivotFields.OptionsView.ShowColumnHeaders = false;
            this.viewPivotFields.OptionsView.ShowGroupPanel = false;
            this.viewPivotFields.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnFieldListMouseDown);
            this.viewPivotFields.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnFieldListMouseUp);
            this.viewPivotFields.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnFieldListMouseMove);
            // 
            // bandPivotFields
            // 
            this.bandPivotFields.Caption = "Pivot fields:";
            this.bandPivotFields.Columns.Add(this.colFieldName);
            this.bandPivotFields.Columns.Add(this.colGroupName);
            this.bandPivotFields.Columns.Add(this.colArea);
            this.bandPivotFields.Columns.Add(this.colAreaIndex);
            this.bandPivotFields.Columns.Add(this.colSummaryType);
            this.bandPivotFields.Columns.Add(this.colSummaryDisplayType);
            this.bandPivotFields.Name = "bandPivotFields";
            this.bandPivotFields.Width = 280;
            // 
            // colFieldName
            // 
            this.colFieldName.Caption = "Column";
            this.colFieldName.ColumnEdit = this.repositoryItemFieldName;
            this.colFieldName.FieldName = "FieldName";
            this.colFieldName.Name = "colFieldName";
            this.colFieldName.Visible = true;
            this.colFieldName.Width = 164;
            // 
            // repositoryItemFieldName
            // 
            this.repositoryItemFieldName.AutoHeight = false;
            this.repositoryItemFieldName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemFieldName.Name = "repositoryItemFieldName";
            this.repositoryItemFieldName.PopupSizeable = true;
            this.repositoryItemFieldName.Sorted = true;
            // 
            // colGroupName
            // 
            this.colGroupName.Caption = "Group";
            this.colGroupName.ColumnEdit = this.repositoryItemGroupName;
            this.colGroupName.FieldName = "GroupName";
            this.colGroupName.Name = "colGroupName";
            this.colGroupName.Visible = true;
            this.colGroupName.Width = 116;
            // 
            // repositoryItemGroupName
            // 
            this.repositoryItemGroupName.AutoHeight = false;
            this.repositoryItemGroupName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemGroupName.Name = "repositoryItemGroupName";
            this.repositoryItemGroupName.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.FillGroupNamesCombo);
            // 
            // colArea
            // 
            this.colArea.Caption = "Area";
            this.colArea.ColumnEdit = this.repositoryItemArea;
            this.colArea.FieldName = "Area";
            this.colArea.Name = "colArea";
            this.colArea.RowIndex = 1;
            this.colArea.Visible = true;
            this.colArea.Width = 68;
            // 
            // repositoryItemArea
            // 
            this.repositoryItemArea.AutoHeight = false;
            this.repositoryItemArea.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemArea.Items.AddRange(new object[] {
            "Column",
            "Data",
            "Filter",
            "Row"});
            this.repositoryItemArea.Name = "repositoryItemArea";
            this.repositoryItemArea.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemArea.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.ParsePivotAreaEditValue);
            this.repositoryItemArea.FormatEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.ConvertPivotAreaEditValue);
            // 
            // colAreaIndex
            // 
            this.colAreaIndex.Caption = "#";
            this.colAreaIndex.ColumnEdit = this.repositoryItemAreaIndex;
            this.colAreaIndex.FieldName = "AreaIndex";
            this.colAreaIndex.Name = "colAreaIndex";
            this.colAreaIndex.RowIndex = 1;
            this.colAreaIndex.Visible = true;
            this.colAreaIndex.Width = 32;
            // 
            // repositoryItemAreaIndex
            // 
            this.repositoryItemAreaIndex.AutoHeight = false;
            this.repositoryItemAreaIndex.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemAreaIndex.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.repositoryItemAreaIndex.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.repositoryItemAreaIndex.Name = "repositoryItemAreaIndex";
            this.repositoryItemAreaIndex.FormatEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.UpdateGroupIndexSpinEdit);
            // 
            // colSummaryType
            // 
            this.colSummaryType.Caption = "Summary";
            this.colSummaryType.ColumnEdit = this.repositoryItemSummary;
            this.colSummaryType.FieldName = "SummaryType";
            this.colSummaryType.Name = "colSummaryType";
            this.colSummaryType.RowIndex = 1;
            this.colSummaryType.Visible = true;
            this.colSummaryType.Width = 66;
            // 
            // repositoryItemSummary
            // 
            this.repositoryItemSummary.AutoHeight = false;
            this.repositoryItemSummary.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSummary.Name = "repositoryItemSummary";
            this.repositoryItemSummary.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemSummary.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.ParseSummaryTypeEditValue);
            this.repositoryItemSummary.FormatEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.ConvertSummaryTypeEditValue);
            // 
            // colSummaryDisplayType
            // 
            this.colSummaryDisplayType.Caption = "Display";
            this.colSummaryDisplayType.ColumnEdit = this.repositoryItemDisplay;
            this.colSummaryDisplayType.FieldName = "SummaryDisplayType";
            this.colSummaryDisplayType.Name = "colSummaryDisplayType";
            this.colSummaryDisplayType.RowIndex = 1;
            this.colSummaryDisplayType.Visible = true;
            this.colSummaryDisplayType.Width = 106;
            // 
            // repositoryItemDisplay
            // 
            this.repositoryItemDisplay.AutoHeight = false;
            this.repositoryItemDisplay.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDisplay.Name = "repositoryItemDisplay";
            this.repositoryItemDisplay.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemDisplay.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.ParseDisplayTypeEditValue);
            this.repositoryItemDisplay.FormatEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.ConvertDisplayTypeEditValue);
            // 
            // navGroups
            // 
            this.navGroups.ActiveGroup = null;
            this.navGroups.AllowDrop = true;
            this.navGroups.ContentButtonHint = null;
            this.navGroups.DragDropFlags = DevExpress.XtraNavBar.NavBarDragDrop.AllowDrag | DevExpress.XtraNavBar.NavBarDragDrop.AllowDrop | DevExpress.XtraNavBar.NavBarDragDrop.AllowOutsideDrop;
            this.navGroups.EachGroupHasSelectedLink = true;
            this.navGroups.LargeImages = this.smallImages;
            this.navGroups.Location = new System.Drawing.Point(12, 153);
            this.navGroups.Name = "navGroups";
            this.navGroups.OptionsNavPane.ExpandedWidth = 106;
            this.navGroups.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.ExplorerBar;
            this.navGroups.Size = new System.Drawing.Size(113, 274);
            this.navGroups.SmallImages = this.largeImages;
            this.navGroups.TabIndex = 5;
            this.navGroups.NavDragOver += new DevExpress.XtraNavBar.ViewInfo.NavBarDragDropEventHandler(this.NavBarDragOver);
            this.navGroups.NavDragDrop += new DevExpress.XtraNavBar.ViewInfo.NavBarDragDropEventHandler(this.NavBarDragDrop);
            // 
            // largeImages
            // 
            this.largeImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("SmallImages.ImageStream")));
            // 
            // gridDataFields
            // 
            this.gridDataFields.DataSource = this.dataFieldsSource;
            this.gridDataFields.Location = new System.Drawing.Point(12, 28);
            this.gridDataFields.Name = "gridDataFields";
            this.gridDataFields.OptionsBehavior.Editable = false;
            this.gridDataFields.RecordsInterval = 5;
            this.gridDataFields.RowHeaderWidth = 120;
            this.gridDataFields.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowColumnName,
            this.rowColumnType,
            this.rowDistinctCount,
            this.rowMinVaxValues});
            this.gridDataFields.Size = new System.Drawing.Size(711, 97);
            this.gridDataFields.TabIndex = 4;
            this.gridDataFields.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.OnGiveFeedback);
            this.gridDataFields.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnPropertyGridMouseDown);
            this.gridDataFields.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnPropertyGridMouseMove);
            this.gridDataFields.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnPropertyGridMouseUp);
            // 
            // rowColumnName
            // 
            this.rowColumnName.Name = "rowColumnName";
            this.rowColumnName.Properties.Caption = "Name";
            this.rowColumnName.Properties.FieldName = "Name";
            // 
            // rowColumnType
            // 
            this.rowColumnType.Name = "rowColumnType";
            this.rowColumnType.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.sortRowProperties,
            this.captionRowProperties});
            // 
            // rowDistinctCount
            // 
            this.rowDistinctCount.Name = "rowDistinctCount";
            this.rowDistinctCount.Properties.Caption = "Distinct values";
            this.rowDistinctCount.Properties.FieldName = "DistinctCount";
            // 
            // rowMinVaxValues
            // 
            this.rowMinVaxValues.Name = "rowMinVaxValues";
            this.rowMinVaxValues.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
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
            this.layoutGroups,
            this.layoutPivotFields,
            this.layoutGridDataFields,
            this.layoutPropPivotField,
            this.splColumns,
            this.splGroups,
            this.splProperties});
            this.rootGroup.Location = new System.Drawing.Point(0, 0);
            this.rootGroup.Name = "Root";
            this.rootGroup.Size = new System.Drawing.Size(735, 439);
            this.rootGroup.Text = "Root";
            this.rootGroup.TextVisible = false;
            // 
            // layoutGroups
            // 
            this.layoutGroups.Control = this.navGroups;
            this.layoutGroups.CustomizationFormText = "Groups";
            this.layoutGroups.Location = new System.Drawing.Point(0, 125);
            this.layoutGroups.Name = "layoutGroups";
            this.layoutGroups.Size = new System.Drawing.Size(117, 294);
            this.layoutGroups.Text = "Groups:";
            this.layoutGroups.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutGroups.TextSize = new System.Drawing.Size(103, 13);
            // 
            // layoutPivotFields
            // 
            this.layoutPivotFields.Control = this.gridPivotFields;
            this.layoutPivotFields.CustomizationFormText = "Pivot fields";
            this.layoutPivotFields.Location = new System.Drawing.Point(125, 125);
            this.layoutPivotFields.Name = "layoutPivotFields";
            this.layoutPivotFields.Size = new System.Drawing.Size(334, 294);
            this.layoutPivotFields.Text = "Pivot fields:";
            this.layoutPivotFields.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutPivotFields.TextSize = new System.Drawing.Size(103, 13);
            // 
            // layoutGridDataFields
            // 
            this.layoutGridDataFields.Control = this.gridDataFields;
            this.layoutGridDataFields.CustomizationFormText = "Columns";
            this.layoutGridDataFields.Location = new System.Drawing.Point(0, 0);
            this.layoutGridDataFields.Name = "layoutGridDataFields";
            this.layoutGridDataFields.Size = new System.Drawing.Size(715, 117);
            this.layoutGridDataFields.Text = "Columns:";
            this.layoutGridDataFields.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutGridDataFields.TextSize = new System.Drawing.Size(103, 13);
            // 
            // layoutPropPivotField
            // 
            this.layoutPropPivotField.Control = this.propPivotField;
            this.layoutPropPivotField.CustomizationFormText = "Pivot field properties";
            this.layoutPropPivotField.Location = new System.Drawing.Point(467, 125);
            this.layoutPropPivotField.Name = "layoutPropPivotField";
            this.layoutPropPivotField.Size = new System.Drawing.Size(248, 294);
            this.layoutPropPivotField.Text = "Pivot field properties:";
            this.layoutPropPivotField.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutPropPivotField.TextSize = new System.Drawing.Size(103, 13);
            // 
            // splColumns
            // 
            this.splColumns.AllowHotTrack = true;
            this.splColumns.CustomizationFormText = "Splitter for columns";
            this.splColumns.Location = new System.Drawing.Point(0, 117);
            this.splColumns.Name = "splColumns";
            this.splColumns.Size = new System.Drawing.Size(715, 8);
            // 
            // splGroups
            // 
            this.splGroups.AllowHotTrack = true;
            this.splGroups.CustomizationFormText = "Splitter for groups";
            this.splGroups.Location = new System.Drawing.Point(117, 125);
            this.splGroups.Name = "splGroups";
            this.splGroups.Size = new System.Drawing.Size(8, 294);
            // 
            // splProperties
            // 
            this.splProperties.AllowHotTrack = true;
            this.splProperties.CustomizationFormText = "Splitter for properties";
            this.splProperties.Location = new System.Drawing.Point(459, 125);
            this.splProperties.Name = "splProperties";
            this.splProperties.Size = new System.Drawing.Size(8, 294);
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
            ((System.ComponentModel.ISupportInitialize)(this.gridPivotFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPivotFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFieldName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGroupName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemAreaIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDisplay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.largeImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDataFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataFieldsSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rootGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutPivotFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGridDataFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutPropPivotField)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splProperties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
