/*
 * Lays out the dialog. A card grid of templates sits on the left, with a property grid on the
 * right behind a splitter, the name box with one button below, and OK and Cancel at the bottom.
 * Each card shows the template's Image48 picture and Description; Name is a hidden field. OK and
 * Cancel carry DialogResult values and serve as the form's accept and cancel buttons, which is the
 * result FormClosing tests. The Load, FormClosing, FocusedRowChanged and ButtonClick handlers of
 * the other part are hooked up here.
 */
namespace DordaTro.SqlPythia.Editors.Shared.Solutions
{
    partial class TemplateSelector
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer

        /// <summary>
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the setup so each control
        /// applies its property values together once initialization ends.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.edName = new DevExpress.XtraEditors.ButtonEdit();
            this.gridTemplates = new DevExpress.XtraGrid.GridControl();
            this.viewTemplates = new DevExpress.XtraGrid.Views.Layout.LayoutView();
            this.colName = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewName = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colImage = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.repositoryItemImageEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.layoutViewImage = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colDescription = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewDescription = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewTemplateCard = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
            this.propProperties = new DordaTro.Dialogs.PropertyGridEx();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlTemplates = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlName = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutProperties = new DevExpress.XtraLayout.LayoutControlItem();
            this.splProperties = new DevExpress.XtraLayout.SplitterItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewTemplateCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomizationMenu = false;
            this.layoutControl.Controls.Add(this.btnCancel);
            this.layoutControl.Controls.Add(this.btnOK);
            this.layoutControl.Controls.Add(this.edName);
            this.layoutControl.Controls.Add(this.gridTemplates);
            this.layoutControl.Controls.Add(this.propProperties);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "LayoutControl";
            this.layoutControl.OptionsView.AllowHotTrack = true;
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new System.Drawing.Size(750, 396);
            this.layoutControl.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(151, 360);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(135, 24);
            this.btnCancel.StyleController = this.layoutControl;
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "&Cancel";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(12, 360);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(135, 24);
            this.btnOK.StyleController = this.layoutControl;
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "&OK";
            // 
            // edName
            // 
            this.edName.Location = new System.Drawing.Point(47, 336);
            this.edName.Name = "edName";
            this.edName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edName.Size = new System.Drawing.Size(408, 20);
            this.edName.StyleController = this.layoutControl;
            this.edName.TabIndex = 5;
            this.edName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edName_ButtonClick);
            // 
            // gridTemplates
            // 
            this.gridTemplates.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridTemplates.Location = new System.Drawing.Point(12, 12);
            this.gridTemplates.MainView = this.viewTemplates;
            this.gridTemplates.Name = "gridTemplates";
            this.gridTemplates.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageEdit});
            this.gridTemplates.Size = new System.Drawing.Size(443, 320);
            this.gridTemplates.TabIndex = 4;
            this.gridTemplates.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewTemplates});
            // 
            // viewTemplates
            // 
            this.viewTemplates.CardCaptionFormat = "{2}";
            this.viewTemplates.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] {
            this.colName,
            this.colImage,
            this.colDescription});
            this.viewTemplates.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewTemplates_FocusedRowChanged);
            this.viewTemplates.GridControl = this.gridTemplates;
            this.viewTemplates.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewName});
            this.viewTemplates.Name = "viewTemplates";
            this.viewTemplates.OptionsBehavior.Editable = false;
            this.viewTemplates.OptionsHeaderPanel.EnableCustomizeButton = false;
            this.viewTemplates.OptionsHeaderPanel.ShowCustomizeButton = false;
            this.viewTemplates.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.MultiColumn;
            this.viewTemplates.TemplateCard = this.layoutViewTemplateCard;
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.FieldName = "Name";
            this.colName.LayoutViewField = this.layoutViewName;
            this.colName.Name = "colName";
            // 
            // layoutViewName
            // 
            this.layoutViewName.EditorPreferredWidth = 10;
            this.layoutViewName.Location = new System.Drawing.Point(0, 0);
            this.layoutViewName.Name = "layoutViewName";
            this.layoutViewName.Size = new System.Drawing.Size(83, 27);
            this.layoutViewName.TextSize = new System.Drawing.Size(0, 0);
            this.layoutViewName.TextToControlDistance = 0;
            this.layoutViewName.TextVisible = false;
            // 
            // colImage
            // 
            this.colImage.Caption = "Image";
            this.colImage.ColumnEdit = this.repositoryItemImageEdit;
            this.colImage.FieldName = "Image48";
            this.colImage.LayoutViewField = this.layoutViewImage;
            this.colImage.Name = "colImage";
            // 
            // repositoryItemImageEdit
            // 
            this.repositoryItemImageEdit.Name = "repositoryItemImageEdit";
            // 
            // layoutViewImage
            // 
            this.layoutViewImage.EditorPreferredWidth = 10;
            this.layoutViewImage.Location = new System.Drawing.Point(0, 0);
            this.layoutViewImage.Name = "layoutViewImage";
            this.layoutViewImage.Size = new System.Drawing.Size(83, 54);
            this.layoutViewImage.TextSize = new System.Drawing.Size(0, 0);
            this.layoutViewImage.TextToControlDistance = 0;
            this.layoutViewImage.TextVisible = false;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.LayoutViewField = this.layoutViewDescription;
            this.colDescription.Name = "colDescription";
            // 
            // layoutViewDescription
            // 
            this.layoutViewDescription.EditorPreferredWidth = 10;
            this.layoutViewDescription.Location = new System.Drawing.Point(0, 54);
            this.layoutViewDescription.Name = "layoutViewDescription";
            this.layoutViewDescription.Size = new System.Drawing.Size(83, 27);
            this.layoutViewDescription.TextSize = new System.Drawing.Size(0, 0);
            this.layoutViewDescription.TextToControlDistance = 0;
            this.layoutViewDescription.TextVisible = false;
            // 
            // layoutViewTemplateCard
            // 
            this.layoutViewTemplateCard.CustomizationFormText = "layoutViewCard1";
            this.layoutViewTemplateCard.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutViewTemplateCard.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewImage,
            this.layoutViewDescription});
            this.layoutViewTemplateCard.Name = "layoutViewTemplateCard";
            this.layoutViewTemplateCard.Text = "layoutViewTemplateCard";
            // 
            // propProperties
            // 
            this.propProperties.Location = new System.Drawing.Point(467, 12);
            this.propProperties.Name = "propProperties";
            this.propProperties.SelectedObject = null;
            this.propProperties.SelectedObjects = new object[0];
            this.propProperties.Size = new System.Drawing.Size(271, 372);
            this.propProperties.TabIndex = 8;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlTemplates,
            this.layoutControlName,
            this.emptySpaceItem1,
            this.layoutControlOK,
            this.layoutControlCancel,
            this.layoutProperties,
            this.splProperties});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(750, 396);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlTemplates
            // 
            this.layoutControlTemplates.Control = this.gridTemplates;
            this.layoutControlTemplates.CustomizationFormText = "Templates:";
            this.layoutControlTemplates.Location = new System.Drawing.Point(0, 0);
            this.layoutControlTemplates.Name = "layoutControlTemplates";
            this.layoutControlTemplates.Size = new System.Drawing.Size(447, 324);
            this.layoutControlTemplates.Text = "Templates:";
            this.layoutControlTemplates.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlTemplates.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlTemplates.TextToControlDistance = 0;
            this.layoutControlTemplates.TextVisible = false;
            // 
            // layoutControlName
            // 
            this.layoutControlName.Control = this.edName;
            this.layoutControlName.CustomizationFormText = "Name:";
            this.layoutControlName.Location = new System.Drawing.Point(0, 324);
            this.layoutControlName.Name = "layoutControlName";
            this.layoutControlName.Size = new System.Drawing.Size(447, 24);
            this.layoutControlName.Text = "Name:";
            this.layoutControlName.TextSize = new System.Drawing.Size(31, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(278, 360);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(169, 28);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlOK
            // 
            this.layoutControlOK.Control = this.btnOK;
            this.layoutControlOK.CustomizationFormText = "layoutControlItem1";
            this.layoutControlOK.Location = new System.Drawing.Point(0, 348);
            this.layoutControlOK.MaxSize = new System.Drawing.Size(139, 28);
            this.layoutControlOK.MinSize = new System.Drawing.Size(139, 28);
            this.layoutControlOK.Name = "layoutControlOK";
            this.layoutControlOK.Size = new System.Drawing.Size(139, 28);
            this.layoutControlOK.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlOK.Text = "layoutControlOK";
            this.layoutControlOK.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlOK.TextToControlDistance = 0;
            this.layoutControlOK.TextVisible = false;
            // 
            // layoutControlCancel
            // 
            this.layoutControlCancel.Control = this.btnCancel;
            this.layoutControlCancel.CustomizationFormText = "layoutControlItem2";
            this.layoutControlCancel.Location = new System.Drawing.Point(139, 348);
            this.layoutControlCancel.MaxSize = new System.Drawing.Size(139, 28);
            this.layoutControlCancel.MinSize = new System.Drawing.Size(139, 28);
            this.layoutControlCancel.Name = "layoutControlCancel";
            this.layoutControlCancel.Size = new System.Drawing.Size(139, 28);
            this.layoutControlCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlCancel.Text = "layoutControlCancel";
            this.layoutControlCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlCancel.TextToControlDistance = 0;
            this.layoutControlCancel.TextVisible = false;
            // 
            // layoutProperties
            // 
            this.layoutProperties.Control = this.propProperties;
            this.layoutProperties.CustomizationFormText = "layoutProperties";
            this.layoutProperties.Location = new System.Drawing.Point(455, 0);
            this.layoutProperties.Name = "layoutProperties";
            this.layoutProperties.Size = new System.Drawing.Size(275, 376);
            this.layoutProperties.Text = "layoutProperties";
            this.layoutProperties.TextSize = new System.Drawing.Size(0, 0);
            this.layoutProperties.TextToControlDistance = 0;
            this.layoutProperties.TextVisible = false;
            // 
            // splProperties
            // 
            this.splProperties.AllowHotTrack = true;
            this.splProperties.CustomizationFormText = "Splitter";
            this.splProperties.Location = new System.Drawing.Point(447, 0);
            this.splProperties.Name = "splProperties";
            this.splProperties.Size = new System.Drawing.Size(8, 388);
            // 
            // TemplateSelector
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(750, 396);
            this.Controls.Add(this.layoutControl);
            this.MinimizeBox = false;
            this.Name = "TemplateSelector";
            this.Opacity = 0.9;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add New Item";
            this.Load += new System.EventHandler(this.TemplateSelector_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TemplateSelector_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewTemplateCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splProperties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraGrid.GridControl gridTemplates;
        /// <summary>
        /// Non-editable multi-column card view whose focused row drives SelectedTemplate and the
        /// property grid.
        /// </summary>
        private DevExpress.XtraGrid.Views.Layout.LayoutView viewTemplates;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewTemplateCard;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlTemplates;
        private DevExpress.XtraEditors.ButtonEdit edName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlName;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlOK;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlCancel;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colName;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewName;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colImage;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemImageEdit;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewImage;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colDescription;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewDescription;
        private DordaTro.Dialogs.PropertyGridEx propProperties;
        private DevExpress.XtraLayout.LayoutControlItem layoutProperties;
        private DevExpress.XtraLayout.SplitterItem splProperties;
    }
}
