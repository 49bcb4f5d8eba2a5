namespace DordaTro.Plugins.Cards.Forms
{
    partial class CardsHost
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup1 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem1 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem2 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem3 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem4 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem5 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem6 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem7 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem8 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem14 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem9 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem15 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CardsHost));
            this.ribbonPageCategoryCards = new DevExpress.XtraBars.Ribbon.RibbonPageCategory();
            this.ribbonPageCards = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupFile = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.btnFileSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnFileImport = new DevExpress.XtraBars.BarButtonItem();
            this.btnFileExport = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupTools = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.btnToolsProperties = new DevExpress.XtraBars.BarButtonItem();
            this._PropertyPopup = new DevExpress.XtraBars.PopupControlContainer();
            this._PropertyGrid = new DordaTro.Dialogs.PropertyGridEx();
            this.btnToolsCustomize = new DevExpress.XtraBars.BarButtonItem();
            this.btnToolsPreview = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupExport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonGalleryExport = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.ImagesExportHover = new DevExpress.Utils.ImageCollection();
            this.ImagesExport = new DevExpress.Utils.ImageCollection();
            this._GridControl = new DevExpress.XtraGrid.GridControl();
            this._View = new DevExpress.XtraGrid.Views.Layout.LayoutView();
            this.layoutViewCard1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._PropertyPopup)).BeginInit();
            this._PropertyPopup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImagesExportHover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImagesExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._GridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.ExpandCollapseItem.Name = "";
            this.ribbon.ExpandCollapseItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnFileImport,
            this.btnFileExport,
            this.btnToolsCustomize,
            this.btnToolsPreview,
            this.ribbonGalleryExport,
            this.btnToolsProperties,
            this.btnFileSave});
            this.ribbon.MaxItemId = 7;
            this.ribbon.PageCategories.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageCategory[] {
            this.ribbonPageCategoryCards});
            this.ribbon.SelectedPage = this.ribbonPageCards;
            this.ribbon.Size = new System.Drawing.Size(834, 150);
            // 
            // ribbonPageCategoryCards
            // 
            this.ribbonPageCategoryCards.Color = System.Drawing.Color.Empty;
            this.ribbonPageCategoryCards.Name = "ribbonPageCategoryCards";
            this.ribbonPageCategoryCards.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageCards});
            this.ribbonPageCategoryCards.Text = "Cards";
            // 
            // ribbonPageCards
            // 
            this.ribbonPageCards.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupFile,
            this.ribbonPageGroupTools,
            this.ribbonPageGroupExport});
            this.ribbonPageCards.Name = "ribbonPageCards";
            this.ribbonPageCards.Text = "Cards";
            // 
            // ribbonPageGroupFile
            // 
            this.ribbonPageGroupFile.ItemLinks.Add(this.btnFileSave);
            this.ribbonPageGroupFile.ItemLinks.Add(this.btnFileImport);
            this.ribbonPageGroupFile.ItemLinks.Add(this.btnFileExport);
            this.ribbonPageGroupFile.Name = "ribbonPageGroupFile";
            this.ribbonPageGroupFile.ShowCaptionButton = false;
            this.ribbonPageGroupFile.Text = "File";
            // 
            // btnFileSave
            // 
            this.btnFileSave.Caption = "&Save";
            this.btnFileSave.Description = "Save current file";
            this.btnFileSave.Glyph = CardsHostResources.diskette_16;
            this.btnFileSave.Hint = "Save current file.";
            this.btnFileSave.Id = 6;
            this.btnFileSave.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
            this.btnFileSave.LargeGlyph = CardsHostResources.diskette_32;
            this.btnFileSave.Name = "btnFileSave";
            toolTipTitleItem1.Text = "Save";
            toolTipItem1.Appearance.Image = CardsHostResources.diskette_32;
            toolTipItem1.Appearance.Options.UseImage = true;
            toolTipItem1.Image = CardsHostResources.diskette_32;
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Save current file.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.btnFileSave.SuperTip = superToolTip1;
            this.btnFileSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFileSave_ItemClick);
            // 
            // btnFileImport
            // 
            this.btnFileImport.Caption = "Import";
            this.btnFileImport.Glyph = CardsHostResources.files_16;
            this.btnFileImport.Hint = "Import cards from another file.";
            this.btnFileImport.Id = 0;
            this.btnFileImport.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O));
            this.btnFileImport.LargeGlyph = CardsHostResources.files_32;
            this.btnFileImport.Name = "btnFileImport";
            this.btnFileImport.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            toolTipTitleItem2.Text = "Import";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Import cards from another file.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.btnFileImport.SuperTip = superToolTip2;
            this.btnFileImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFileImport_ItemClick);
            // 
            // btnFileExport
            // 
            this.btnFileExport.Caption = "Export";
            this.btnFileExport.Glyph = CardsHostResources.floppy_disk_16;
            this.btnFileExport.Hint = "Export cards into another file.";
            this.btnFileExport.Id = 1;
            this.btnFileExport.LargeGlyph = CardsHostResources.floppy_disk_32;
            this.btnFileExport.Name = "btnFileExport";
            this.btnFileExport.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            toolTipTitleItem3.Text = "Export";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Export cards into another file.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.btnFileExport.SuperTip = superToolTip3;
            this.btnFileExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFileExport_ItemClick);
            // 
            // ribbonPageGroupTools
            // 
            this.ribbonPageGroupTools.ItemLinks.Add(this.btnToolsProperties);
            this.ribbonPageGroupTools.ItemLinks.Add(this.btnToolsCustomize);
            this.ribbonPageGroupTools.ItemLinks.Add(this.btnToolsPreview);
            this.ribbonPageGroupTools.Name = "ribbonPageGroupTools";
            this.ribbonPageGroupTools.ShowCaptionButton = false;
            this.ribbonPageGroupTools.Text = "Tools";
            // 
            // btnToolsProperties
            // 
            this.btnToolsProperties.ActAsDropDown = true;
            this.btnToolsProperties.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnToolsProperties.Caption = "Properties";
            this.btnToolsProperties.DropDownControl = this._PropertyPopup;
            this.btnToolsProperties.Glyph = CardsHostResources.table_properties_16;
            this.btnToolsProperties.Hint = "View or modify cards properties.";
            this.btnToolsProperties.Id = 5;
            this.btnToolsProperties.LargeGlyph = CardsHostResources.table_properties_32;
            this.btnToolsProperties.Name = "btnToolsProperties";
            toolTipTitleItem4.Text = "Properties";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "View or modify cards properties.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.btnToolsProperties.SuperTip = superToolTip4;
            // 
            // _PropertyPopup
            // 
            this._PropertyPopup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._PropertyPopup.CloseOnOuterMouseClick = false;
            this._PropertyPopup.Controls.Add(this._PropertyGrid);
            this._PropertyPopup.Location = new System.Drawing.Point(96, 152);
            this._PropertyPopup.Name = "popupGridProperties";
            this._PropertyPopup.Size = new System.Drawing.Size(288, 320);
            this._PropertyPopup.TabIndex = 16;
            this._PropertyPopup.Visible = false;
            // 
            // _PropertyGrid
            // 
            this._PropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._PropertyGrid.Location = new System.Drawing.Point(0, 0);
            this._PropertyGrid.Name = "propertyGridProperties";
            this._PropertyGrid.SelectedObject = null;
            this._PropertyGrid.SelectedObjects = new object[0];
            this._PropertyGrid.Size = new System.Drawing.Size(288, 320);
            this._PropertyGrid.TabIndex = 0;
            this._PropertyGrid.PropertyValueChanged += new System.EventHandler<DordaTro.Dialogs.PropertyGridEx.PropertyValueChangedEventArgs>(this._PropertyGrid_PropertyValueChanged);
            // 
            // btnToolsCustomize
            // 
            this.btnToolsCustomize.Caption = "Customize";
            this.btnToolsCustomize.Glyph = CardsHostResources.window_config_16;
            this.btnToolsCustomize.Hint = "Customize cards.";
            this.btnToolsCustomize.Id = 2;
            this.btnToolsCustomize.LargeGlyph = CardsHostResources.window_config_32;
            this.btnToolsCustomize.Name = "btnToolsCustomize";
            toolTipTitleItem5.Text = "Customize";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "Customize cards.";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.btnToolsCustomize.SuperTip = superToolTip5;
            this.btnToolsCustomize.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._ToogleGridProperties_ItemClick);
            // 
            // btnToolsPreview
            // 
            this.btnToolsPreview.Caption = "Preview";
            this.btnToolsPreview.Glyph = CardsHostResources.preview_16;
            this.btnToolsPreview.Hint = "Print preview or print cards.";
            this.btnToolsPreview.Id = 3;
            this.btnToolsPreview.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P));
            this.btnToolsPreview.LargeGlyph = CardsHostResources.preview_32;
            this.btnToolsPreview.Name = "btnToolsPreview";
            toolTipTitleItem6.Text = "Preview";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "Print preview or print cards.";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.btnToolsPreview.SuperTip = superToolTip6;
            this.btnToolsPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnToolsPreview_ItemClick);
            // 
            // ribbonPageGroupExport
            // 
            this.ribbonPageGroupExport.ItemLinks.Add(this.ribbonGalleryExport);
            this.ribbonPageGroupExport.Name = "ribbonPageGroupExport";
            this.ribbonPageGroupExport.ShowCaptionButton = false;
            this.ribbonPageGroupExport.Text = "Export";
            // 
            // ribbonGalleryExport
            // 
            this.ribbonGalleryExport.Caption = "Export";
            this.ribbonGalleryExport.Gallery.ColumnCount = 3;
            galleryItemGroup1.Caption = "Export";
            galleryItem1.Caption = "Excel";
            galleryItem1.HoverImageIndex = 1;
            galleryItem1.ImageIndex = 1;
            toolTipTitleItem7.Text = "Export to Excel";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "Export cards to Excel 2007 or later file.";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            galleryItem1.SuperTip = superToolTip7;
            galleryItem1.Tag = "Excel";
            galleryItem2.Caption = "Excel (old)";
            galleryItem2.Hint = "Export to Excel (old)";
            galleryItem2.HoverImageIndex = 1;
            galleryItem2.ImageIndex = 1;
            toolTipTitleItem8.Text = "Export to Excel (old)";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "Export cards to Excel 2000-2003 file.";
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem8);
            galleryItem2.SuperTip = superToolTip8;
            galleryItem2.Tag = "Excel (old)";
            galleryItem3.Caption = "PDF";
            galleryItem3.HoverImageIndex = 0;
            galleryItem3.ImageIndex = 0;
            toolTipTitleItem9.Text = "Export to PDF";
            toolTipItem9.LeftIndent = 6;
            toolTipItem9.Text = "Export cards to PDF file.";
            superToolTip9.Items.Add(toolTipTitleItem9);
            superToolTip9.Items.Add(toolTipItem9);
            galleryItem3.SuperTip = superToolTip9;
            galleryItem3.Tag = "PDF";
            galleryItem4.Caption = "Text";
            galleryItem4.HoverImageIndex = 6;
            galleryItem4.ImageIndex = 6;
            toolTipTitleItem10.Text = "Export to text";
            toolTipItem10.LeftIndent = 6;
            toolTipItem10.Text = "Export cards to text file.";
            superToolTip10.Items.Add(toolTipTitleItem10);
            superToolTip10.Items.Add(toolTipItem10);
            galleryItem4.SuperTip = superToolTip10;
            galleryItem4.Tag = "Text";
            galleryItem5.Caption = "CSV";
            galleryItem5.HoverImageIndex = 6;
            galleryItem5.ImageIndex = 6;
            toolTipTitleItem11.Text = "Export to CSV";
            toolTipItem11.LeftIndent = 6;
            toolTipItem11.Text = "Export cards to CSV file.";
            superToolTip11.Items.Add(toolTipTitleItem11);
            superToolTip11.Items.Add(toolTipItem11);
            galleryItem5.SuperTip = superToolTip11;
            galleryItem5.Tag = "CSV";
            galleryItem6.Caption = "RTF";
            galleryItem6.HoverImageIndex = 3;
            galleryItem6.ImageIndex = 3;
            toolTipTitleItem12.Text = "Export to RTF";
            toolTipItem12.LeftIndent = 6;
            toolTipItem12.Text = "Export cards to RTF (Word) file.";
            superToolTip12.Items.Add(toolTipTitleItem12);
            superToolTip12.Items.Add(toolTipItem12);
            galleryItem6.SuperTip = superToolTip12;
            galleryItem6.Tag = "RTF";
            galleryItem7.Caption = "HTML";
            galleryItem7.HoverImageIndex = 2;
            galleryItem7.ImageIndex = 2;
            toolTipTitleItem13.Text = "Export to HTML";
            toolTipItem13.LeftIndent = 6;
            toolTipItem13.Text = "Export cards to HTML file.";
            superToolTip13.Items.Add(toolTipTitleItem13);
            superToolTip13.Items.Add(toolTipItem13);
            galleryItem7.SuperTip = superToolTip13;
            galleryItem7.Tag = "HTML";
            galleryItem8.Caption = "MHT";
            galleryItem8.HoverImageIndex = 2;
            galleryItem8.ImageIndex = 2;
            toolTipTitleItem14.Text = "Export to MHT";
            toolTipItem14.LeftIndent = 6;
            toolTipItem14.Text = "Export cards to MHT file.";
            superToolTip14.Items.Add(toolTipTitleItem14);
            superToolTip14.Items.Add(toolTipItem14);
            galleryItem8.SuperTip = superToolTip14;
            galleryItem8.Tag = "MHT";
            galleryItem9.Caption = "Image";
            galleryItem9.HoverImageIndex = 5;
            galleryItem9.ImageIndex = 5;
            toolTipTitleItem15.Text = "Export to image";
            toolTipItem15.LeftIndent = 6;
            toolTipItem15.Text = "Export cards to image file.";
            superToolTip15.Items.Add(toolTipTitleItem15);
            superToolTip15.Items.Add(toolTipItem15);
            galleryItem9.SuperTip = superToolTip15;
            galleryItem9.Tag = "Image";
            galleryItemGroup1.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            galleryItem1,
            galleryItem2,
            galleryItem3,
            galleryItem4,
            galleryItem5,
            galleryItem6,
            galleryItem7,
            galleryItem8,
            galleryItem9});
            this.ribbonGalleryExport.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            galleryItemGroup1});
            this.ribbonGalleryExport.Gallery.HoverImages = this.ImagesExportHover;
            this.ribbonGalleryExport.Gallery.Images = this.ImagesExport;
            this.ribbonGalleryExport.Gallery.ShowItemText = true;
            this.ribbonGalleryExport.Id = 4;
            this.ribbonGalleryExport.Name = "ribbonGalleryExport";
            this.ribbonGalleryExport.GalleryItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.ribbonGalleryExport_GalleryItemClick);
            // 
            // ImagesExportHover
            // 
            this.ImagesExportHover.ImageSize = new System.Drawing.Size(32, 32);
            this.ImagesExportHover.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ImagesExportHover.ImageStream")));
            // 
            // ImagesExport
            // 
            this.ImagesExport.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ImagesExport.ImageStream")));
            // 
            // _GridControl
            // 
            this._GridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._GridControl.EmbeddedNavigator.Buttons.Append.Visible = false;
            this._GridControl.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this._GridControl.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this._GridControl.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this._GridControl.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this._GridControl.Location = new System.Drawing.Point(0, 150);
            this._GridControl.MainView = this._View;
            this._GridControl.Name = "Grid";
            this._GridControl.Size = new System.Drawing.Size(834, 381);
            this._GridControl.TabIndex = 2;
            this._GridControl.UseEmbeddedNavigator = true;
            this._GridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._View});
            this._GridControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this._GridControl_MouseDown);
            // 
            // _View
            // 
            this._View.CardCaptionFormat = "Card N {0} of {1}";
            this._View.GridControl = this._GridControl;
            this._View.Name = "viewMain";
            this._View.OptionsBehavior.Editable = false;
            this._View.OptionsCustomization.UseAdvancedRuntimeCustomization = true;
            this._View.OptionsFilter.UseNewCustomFilterDialog = true;
            this._View.OptionsLayout.Columns.StoreAllOptions = true;
            this._View.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.MultiColumn;
            this._View.TemplateCard = this.layoutViewCard1;
            this._View.ShowCustomization += new System.EventHandler(this._View_ShowCustomization);
            // 
            // layoutViewCard1
            // 
            this.layoutViewCard1.CustomizationFormText = "Card";
            this.layoutViewCard1.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutViewCard1.Name = "layoutViewCard1";
            this.layoutViewCard1.Text = "Card";
            // 
            // CardsHost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 554);
            this.Controls.Add(this._PropertyPopup);
            this.Controls.Add(this._GridControl);
            this.IsBackupSaved = true;
            this.Name = "CardsHost";
            this.Text = "CardsHost";
            this.Controls.SetChildIndex(this.ribbon, 0);
            this.Controls.SetChildIndex(this.ribbonStatusBar, 0);
            this.Controls.SetChildIndex(this._GridControl, 0);
            this.Controls.SetChildIndex(this._PropertyPopup, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._PropertyPopup)).EndInit();
            this._PropertyPopup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ImagesExportHover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImagesExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._GridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraBars.BarButtonItem btnFileImport;
        private DevExpress.XtraBars.Ribbon.RibbonPageCategory ribbonPageCategoryCards;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageCards;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupFile;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupTools;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupExport;
        private DevExpress.XtraBars.BarButtonItem btnFileExport;
        private DevExpress.XtraBars.BarButtonItem btnToolsCustomize;
        private DevExpress.XtraBars.BarButtonItem btnToolsPreview;
        private DevExpress.XtraBars.RibbonGalleryBarItem ribbonGalleryExport;
        private DevExpress.Utils.ImageCollection ImagesExportHover;
        private DevExpress.Utils.ImageCollection ImagesExport;
        private DevExpress.XtraGrid.GridControl _GridControl;
        private DevExpress.XtraGrid.Views.Layout.LayoutView _View;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCard1;
        private DevExpress.XtraBars.PopupControlContainer _PropertyPopup;
        private DordaTro.Dialogs.PropertyGridEx _PropertyGrid;
        private DevExpress.XtraBars.BarButtonItem btnToolsProperties;
        private DevExpress.XtraBars.BarButtonItem btnFileSave;
    }
}
