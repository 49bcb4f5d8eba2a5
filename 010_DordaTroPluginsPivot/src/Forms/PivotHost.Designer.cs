namespace DordaTro.Plugins.Pivot.Forms {
    partial class PivotHost {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            DevExpress.XtraPivotGrid.PivotGridGroup pivotGridGroup1 = new DevExpress.XtraPivotGrid.PivotGridGroup();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PivotHost));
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
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup1 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem1 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem14 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem2 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem15 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem3 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem16 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem4 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem17 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem5 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem18 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem6 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip19 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem19 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem19 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem7 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip20 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem20 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem20 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem8 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip21 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem21 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem21 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem9 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip22 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem22 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem22 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip23 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem23 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem23 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip24 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem24 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem24 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip25 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem25 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem25 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip26 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem26 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem26 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip27 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem27 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem27 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip28 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem28 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem28 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip29 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem29 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem29 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup2 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem10 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip30 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem30 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem30 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem11 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip31 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem31 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem31 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem12 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip32 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem32 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem32 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem13 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip33 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem33 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem33 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem14 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip34 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem34 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem34 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem15 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip35 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem35 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem35 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem16 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip36 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem36 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem36 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem17 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip37 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem37 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem37 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem18 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip38 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem38 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem38 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip39 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem39 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem39 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip40 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem40 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem40 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup3 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem19 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip41 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem41 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem41 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem20 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip42 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem42 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem42 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem21 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip43 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem43 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem43 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem22 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip44 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem44 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem44 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem23 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip45 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem45 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem45 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem24 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip46 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem46 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem46 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem25 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip47 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem47 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem47 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem26 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip48 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem48 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem48 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem27 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip49 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem49 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem49 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip50 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem50 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem50 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip51 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem51 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem51 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip52 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem52 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem52 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip53 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem53 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem53 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip54 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem54 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem54 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip55 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem55 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem55 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip56 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem56 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem56 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip57 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem57 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem57 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip58 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem58 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem58 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            this.pivotGrid = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.selectedField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.smallImages = new DevExpress.Utils.ImageCollection();
            this.largeImages = new DevExpress.Utils.ImageCollection();
            this.pivotCategory = new DevExpress.XtraBars.Ribbon.RibbonPageCategory();
            this.homePage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.fieldGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.pasteButton = new DevExpress.XtraBars.BarButtonItem();
            this.refreshButton = new DevExpress.XtraBars.BarButtonItem();
            this.saveButton = new DevExpress.XtraBars.BarButtonItem();
            this.previewButton = new DevExpress.XtraBars.BarButtonItem();
            this.chartGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.zoomInButton = new DevExpress.XtraBars.BarButtonItem();
            this.fieldPopup = new DevExpress.XtraBars.PopupControlContainer();
            this.propertyEditor = new DordaTro.Dialogs.PropertyGridEx();
            this.exportButton = new DevExpress.XtraBars.BarButtonItem();
            this.zoomOutButton = new DevExpress.XtraBars.BarButtonItem();
            this.printButton = new DevExpress.XtraBars.BarButtonItem();
            this.loadButton = new DevExpress.XtraBars.BarButtonItem();
            this.toolsGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.deleteButton = new DevExpress.XtraBars.BarButtonItem();
            this.contextMenu = new DevExpress.XtraBars.PopupMenu();
            this.renameButton = new DevExpress.XtraBars.BarButtonItem();
            this.helpButton = new DevExpress.XtraBars.BarButtonItem();
            this.refreshDataButton = new DevExpress.XtraBars.BarButtonItem();
            this.dataGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.chartTypeGallery = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.chartPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.viewGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.populateDetailsButton = new DevExpress.XtraBars.BarButtonItem();
            this.addGroupButton = new DevExpress.XtraBars.BarButtonItem();
            this.sortButton = new DevExpress.XtraBars.BarButtonItem();
            this.popupDetailsGridProperties = new DevExpress.XtraBars.PopupControlContainer();
            this.detailEditor = new DordaTro.Dialogs.PropertyGridEx();
            this.btnDetailsFormat = new DevExpress.XtraBars.BarButtonItem();
            this.exportExcelButton = new DevExpress.XtraBars.BarButtonItem();
            this.copyButton = new DevExpress.XtraBars.BarButtonItem();
            this.removeGroupButton = new DevExpress.XtraBars.BarButtonItem();
            this.formatGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.layoutGallery = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.gridPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupChartTools = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.btnChartWizard = new DevExpress.XtraBars.BarButtonItem();
            this.resetButton = new DevExpress.XtraBars.BarButtonItem();
            this.printGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.styleGallery = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.optionsGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.showTotalsCheck = new DevExpress.XtraBars.BarCheckItem();
            this.showGrandTotalsCheck = new DevExpress.XtraBars.BarCheckItem();
            this.showColumnHeadersCheck = new DevExpress.XtraBars.BarCheckItem();
            this.showRowHeadersCheck = new DevExpress.XtraBars.BarCheckItem();
            this.showFilterAreaCheck = new DevExpress.XtraBars.BarCheckItem();
            this.showDetailsCheck = new DevExpress.XtraBars.BarCheckItem();
            this.showChartCheck = new DevExpress.XtraBars.BarCheckItem();
            this.checkChartRowGrandTotals = new DevExpress.XtraBars.BarCheckItem();
            this.alignGroup = new DevExpress.XtraBars.BarButtonGroup();
            this.sortGroup = new DevExpress.XtraBars.BarButtonGroup();
            this.displayGroup = new DevExpress.XtraBars.BarButtonGroup();
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager();
            this.chartPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.chartContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.detailsSplitter = new DevExpress.XtraGrid.GridSplitContainer();
            this.dataGrid = new DevExpress.XtraGrid.GridControl();
            this.dataGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.fieldListPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.containerChart = new DevExpress.XtraBars.Docking.ControlContainer();
            this.chart = new DevExpress.XtraCharts.ChartControl();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smallImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.largeImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldPopup)).BeginInit();
            this.fieldPopup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupDetailsGridProperties)).BeginInit();
            this.popupDetailsGridProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.chartPanel.SuspendLayout();
            this.chartContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailsSplitter)).BeginInit();
            this.detailsSplitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.fieldListPanel.SuspendLayout();
            this.containerChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.ExpandCollapseItem.Name = "";
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.refreshButton,
            this.saveButton,
            this.loadButton,
            this.chartTypeGallery,
            this.exportButton,
            this.zoomInButton,
            this.zoomOutButton,
            this.printButton,
            this.previewButton,
            this.sortButton,
            this.btnDetailsFormat,
            this.exportExcelButton,
            this.layoutGallery,
            this.btnChartWizard,
            this.resetButton,
            this.styleGallery,
            this.alignGroup,
            this.sortGroup,
            this.displayGroup,
            this.showTotalsCheck,
            this.showGrandTotalsCheck,
            this.showColumnHeadersCheck,
            this.showRowHeadersCheck,
            this.showFilterAreaCheck,
            this.showDetailsCheck,
            this.showChartCheck,
            this.checkChartRowGrandTotals,
            this.copyButton,
            this.pasteButton,
            this.deleteButton,
            this.renameButton,
            this.refreshDataButton,
            this.helpButton,
            this.populateDetailsButton,
            this.addGroupButton,
            this.removeGroupButton});
            this.ribbon.MaxItemId = 59;
            this.ribbon.PageCategories.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageCategory[] {
            this.pivotCategory});
            this.ribbon.Size = new System.Drawing.Size(912, 49);
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 523);
            this.ribbonStatusBar.Size = new System.Drawing.Size(912, 31);
            // 
            // pivotGrid
            // 
            this.pivotGrid.Cursor = System.Windows.Forms.Cursors.Default;
            this.pivotGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pivotGrid.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.selectedField});
            pivotGridGroup1.Hierarchy = null;
            this.pivotGrid.Groups.AddRange(new DevExpress.XtraPivotGrid.PivotGridGroup[] {
            pivotGridGroup1});
            this.pivotGrid.Location = new System.Drawing.Point(0, 49);
            this.pivotGrid.Name = "PivotGrid";
            this.pivotGrid.OptionsCustomization.AllowFilterInCustomizationForm = true;
            this.pivotGrid.OptionsCustomization.AllowSortInCustomizationForm = true;
            this.pivotGrid.OptionsCustomization.CustomizationFormLayout = DevExpress.XtraPivotGrid.Customization.CustomizationFormLayout.StackedSideBySide;
            this.pivotGrid.OptionsCustomization.CustomizationFormStyle = DevExpress.XtraPivotGrid.Customization.CustomizationFormStyle.Excel2007;
            this.pivotGrid.OptionsData.AllowCrossGroupVariation = false;
            this.pivotGrid.Size = new System.Drawing.Size(712, 274);
            this.pivotGrid.TabIndex = 2;
            this.pivotGrid.GridLayout += new System.EventHandler(this.OnFieldChanged);
            this.pivotGrid.CustomFieldSort += new DevExpress.XtraPivotGrid.PivotGridCustomFieldSortEventHandler(this.PivotGrid_CustomFieldSort);
            this.pivotGrid.ShowCustomizationForm += new System.EventHandler(this.OnPivotChanged);
            this.pivotGrid.FocusedCellChanged += new System.EventHandler(this.PivotGrid_FocusedCellChanged);
            this.pivotGrid.CellSelectionChanged += new System.EventHandler(this.PivotGrid_CellSelectionChanged);
            this.pivotGrid.PrefilterCriteriaChanged += new System.EventHandler(this.OnSettingsChanged);
            this.pivotGrid.EditValueChanged += new DevExpress.XtraPivotGrid.EditValueChangedEventHandler(this.OnEditValueChanged);
            this.pivotGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnGridMouseDownHidePopups);
            // 
            // selectedField
            // 
            this.selectedField.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.selectedField.AreaIndex = 0;
            this.selectedField.Name = "pivotGridField1";
            // 
            // smallImages
            // 
            this.smallImages.ImageSize = new System.Drawing.Size(32, 32);
            this.smallImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ImagesExportHover.ImageStream")));
            // 
            // largeImages
            // 
            this.largeImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ImagesExport.ImageStream")));
            // 
            // pivotCategory
            // 
            this.pivotCategory.Color = System.Drawing.Color.Empty;
            this.pivotCategory.Name = "ribbonPageCategoryPivot";
            this.pivotCategory.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.homePage,
            this.chartPage,
            this.gridPage});
            this.pivotCategory.Text = "Pivot";
            // 
            // homePage
            // 
            this.homePage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.fieldGroup,
            this.chartGroup,
            this.toolsGroup,
            this.dataGroup});
            this.homePage.Name = "ribbonPagePivot";
            this.homePage.Text = "Pivot";
            // 
            // fieldGroup
            // 
            this.fieldGroup.ItemLinks.Add(this.pasteButton);
            this.fieldGroup.ItemLinks.Add(this.refreshButton);
            this.fieldGroup.ItemLinks.Add(this.saveButton);
            this.fieldGroup.ItemLinks.Add(this.previewButton);
            this.fieldGroup.Name = "ribbonPageGroupFile";
            this.fieldGroup.ShowCaptionButton = false;
            this.fieldGroup.Text = "File";
            // 
            // pasteButton
            // 
            this.pasteButton.Caption = "&Save";
            this.pasteButton.Description = "Save current file";
            this.pasteButton.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.diskette_16;
            this.pasteButton.Id = 51;
            this.pasteButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
            this.pasteButton.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.diskette_32;
            this.pasteButton.Name = "btnFileSave";
            toolTipTitleItem1.Text = "Save";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Save current file";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.pasteButton.SuperTip = superToolTip1;
            this.pasteButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFileSave_ItemClick);
            // 
            // refreshButton
            // 
            this.refreshButton.Caption = "Improt";
            this.refreshButton.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.files_16;
            this.refreshButton.Id = 0;
            this.refreshButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O));
            this.refreshButton.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.files_32;
            this.refreshButton.Name = "btnImport";
            this.refreshButton.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            toolTipTitleItem2.Text = "Import";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Import pivot grid from another file.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.refreshButton.SuperTip = superToolTip2;
            this.refreshButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFileImport_ItemClick);
            // 
            // saveButton
            // 
            this.saveButton.Caption = "Export";
            this.saveButton.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.floppy_disk_16;
            this.saveButton.Id = 1;
            this.saveButton.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.bag_32;
            this.saveButton.Name = "btnExport";
            this.saveButton.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            toolTipTitleItem3.Text = "Export";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Export pivot grid into another file.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.saveButton.SuperTip = superToolTip3;
            this.saveButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFileExport_ItemClick);
            // 
            // previewButton
            // 
            this.previewButton.Caption = "Persist";
            this.previewButton.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.table_save_16;
            this.previewButton.Id = 8;
            this.previewButton.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.table_save_32;
            this.previewButton.Name = "btnSaveMainTable";
            this.previewButton.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            toolTipTitleItem4.Text = "Persist";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Save pivot data into new table in DataSet.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.previewButton.SuperTip = superToolTip4;
            this.previewButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SaveDataAsTable);
            // 
            // chartGroup
            // 
            this.chartGroup.ItemLinks.Add(this.zoomInButton);
            this.chartGroup.ItemLinks.Add(this.exportButton);
            this.chartGroup.ItemLinks.Add(this.zoomOutButton);
            this.chartGroup.ItemLinks.Add(this.printButton, true);
            this.chartGroup.ItemLinks.Add(this.loadButton);
            this.chartGroup.Name = "ribbonPageGroupMainTools";
            this.chartGroup.ShowCaptionButton = false;
            this.chartGroup.Text = "Tools";
            // 
            // zoomInButton
            // 
            this.zoomInButton.ActAsDropDown = true;
            this.zoomInButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.zoomInButton.Caption = "Properties";
            this.zoomInButton.DropDownControl = this.fieldPopup;
            this.zoomInButton.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.table_properties_16;
            this.zoomInButton.Id = 5;
            this.zoomInButton.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.table_properties_32;
            this.zoomInButton.Name = "btnMainGridProperties";
            toolTipTitleItem5.Text = "Properties";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "View or modify pivot grid properties.";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.zoomInButton.SuperTip = superToolTip5;
            // 
            // fieldPopup
            // 
            this.fieldPopup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fieldPopup.CloseOnOuterMouseClick = false;
            this.fieldPopup.Controls.Add(this.propertyEditor);
            this.fieldPopup.Location = new System.Drawing.Point(56, 152);
            this.fieldPopup.Name = "popupMainGridProperties";
            this.fieldPopup.Size = new System.Drawing.Size(288, 320);
            this.fieldPopup.TabIndex = 15;
            this.fieldPopup.Visible = false;
            // 
            // propertyEditor
            // 
            this.propertyEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyEditor.Location = new System.Drawing.Point(0, 0);
            this.propertyEditor.Name = "propertyMainGridProperties";
            this.propertyEditor.SelectedObject = null;
            this.propertyEditor.SelectedObjects = new object[0];
            this.propertyEditor.Size = new System.Drawing.Size(288, 320);
            this.propertyEditor.TabIndex = 0;
            // 
            // exportButton
            // 
            this.exportButton.Caption = "Wizard";
            this.exportButton.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.wizard_16;
            this.exportButton.Id = 4;
            this.exportButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W));
            this.exportButton.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.wizard_32;
            this.exportButton.Name = "btnMainGridWizard";
            toolTipTitleItem6.Text = "Wizard";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "Launch pivot wizard.";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.exportButton.SuperTip = superToolTip6;
            this.exportButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMainWizard_ItemClick);
            // 
            // zoomOutButton
            // 
            this.zoomOutButton.Caption = "Customize";
            this.zoomOutButton.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.record_b_16;
            this.zoomOutButton.Id = 6;
            this.zoomOutButton.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.record_b_32;
            this.zoomOutButton.Name = "btnMainGridCustomization";
            toolTipTitleItem7.Text = "Customize";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "Customize fields displayed in pivot grid.";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.zoomOutButton.SuperTip = superToolTip7;
            this.zoomOutButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMainGridCustomization_ItemClick);
            // 
            // printButton
            // 
            this.printButton.Caption = "Format";
            this.printButton.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.palette_16;
            this.printButton.Id = 7;
            this.printButton.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.palette_32;
            this.printButton.Name = "btnMainFormatConditions";
            toolTipTitleItem8.Text = "Format conditions";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "View or modify format conditions.";
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem8);
            this.printButton.SuperTip = superToolTip8;
            this.printButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMainFormatConditions_ItemClick);
            // 
            // loadButton
            // 
            this.loadButton.Caption = "Preview";
            this.loadButton.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.preview_16;
            this.loadButton.Id = 2;
            this.loadButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P));
            this.loadButton.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.preview_32;
            this.loadButton.Name = "btnPreview";
            toolTipTitleItem9.Text = "Preview";
            toolTipItem9.LeftIndent = 6;
            toolTipItem9.Text = "Print preview or print pivot grid.";
            superToolTip9.Items.Add(toolTipTitleItem9);
            superToolTip9.Items.Add(toolTipItem9);
            this.loadButton.SuperTip = superToolTip9;
            this.loadButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPreview_ItemClick);
            // 
            // toolsGroup
            // 
            this.toolsGroup.ItemLinks.Add(this.deleteButton);
            this.toolsGroup.ItemLinks.Add(this.refreshDataButton, true);
            this.toolsGroup.Name = "ribbonPageGroupMainEdit";
            this.toolsGroup.ShowCaptionButton = false;
            this.toolsGroup.Text = "Edit";
            // 
            // deleteButton
            // 
            this.deleteButton.ActAsDropDown = true;
            this.deleteButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.deleteButton.Caption = "Copy selection";
            this.deleteButton.Description = "Copy selection";
            this.deleteButton.DropDownControl = this.contextMenu;
            this.deleteButton.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.copy_zoom_16;
            this.deleteButton.Id = 52;
            this.deleteButton.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.copy_zoom_32;
            this.deleteButton.Name = "btnEditCopySelection";
            toolTipTitleItem10.Text = "Copy selection";
            toolTipItem10.LeftIndent = 6;
            toolTipItem10.Text = "Copy selected cells";
            superToolTip10.Items.Add(toolTipTitleItem10);
            superToolTip10.Items.Add(toolTipItem10);
            this.deleteButton.SuperTip = superToolTip10;
            this.deleteButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CopyWithoutFieldValues);
            // 
            // contextMenu
            // 
            this.contextMenu.ItemLinks.Add(this.renameButton);
            this.contextMenu.ItemLinks.Add(this.helpButton);
            this.contextMenu.Name = "popupCopy";
            this.contextMenu.Ribbon = this.ribbon;
            // 
            // renameButton
            // 
            this.renameButton.Caption = "Copy all";
            this.renameButton.Description = "Copy all";
            this.renameButton.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.copy_16;
            this.renameButton.Id = 53;
            this.renameButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C));
            this.renameButton.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.copy_32;
            this.renameButton.Name = "btnEditCopyAll";
            toolTipTitleItem11.Text = "Copy all";
            toolTipItem11.LeftIndent = 6;
            toolTipItem11.Text = "Copy all cells";
            superToolTip11.Items.Add(toolTipTitleItem11);
            superToolTip11.Items.Add(toolTipItem11);
            this.renameButton.SuperTip = superToolTip11;
            this.renameButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSelectAllClick);
            // 
            // helpButton
            // 
            this.helpButton.Caption = "Copy selection with headers";
            this.helpButton.Description = "Copy selected cells with headers";
            this.helpButton.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.copy_write_16;
            this.helpButton.Id = 55;
            this.helpButton.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.copy_write_32;
            this.helpButton.Name = "btnEditCopySelectionWithHeaders";
            toolTipTitleItem12.Text = "Copy selection with headers";
            toolTipItem12.LeftIndent = 6;
            toolTipItem12.Text = "Copy selected cells with their headers";
            superToolTip12.Items.Add(toolTipTitleItem12);
            superToolTip12.Items.Add(toolTipItem12);
            this.helpButton.SuperTip = superToolTip12;
            this.helpButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CopyWithFieldValues);
            // 
            // refreshDataButton
            // 
            this.refreshDataButton.Caption = "Edit in Excel";
            this.refreshDataButton.Description = "Edit in Excel";
            this.refreshDataButton.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.xls_write_16;
            this.refreshDataButton.Id = 54;
            this.refreshDataButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E));
            this.refreshDataButton.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.xls_write_32;
            this.refreshDataButton.Name = "btnEditInExcel";
            toolTipTitleItem13.Text = "Edit in Excel";
            toolTipItem13.LeftIndent = 6;
            toolTipItem13.Text = "Process pivot data in Excel";
            superToolTip13.Items.Add(toolTipTitleItem13);
            superToolTip13.Items.Add(toolTipItem13);
            this.refreshDataButton.SuperTip = superToolTip13;
            this.refreshDataButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportToExcel);
            // 
            // dataGroup
            // 
            this.dataGroup.ItemLinks.Add(this.chartTypeGallery);
            this.dataGroup.Name = "ribbonPageGroupMainExport";
            this.dataGroup.ShowCaptionButton = false;
            this.dataGroup.Text = "Export";
            // 
            // chartTypeGallery
            // 
            this.chartTypeGallery.Caption = "Export";
            // 
            // 
            // 
            this.chartTypeGallery.Gallery.ColumnCount = 3;
            galleryItemGroup1.Caption = "Export";
            galleryItem1.Caption = "Excel";
            galleryItem1.HoverImageIndex = 1;
            galleryItem1.ImageIndex = 1;
            toolTipTitleItem14.Text = "Export to Excel";
            toolTipItem14.LeftIndent = 6;
            toolTipItem14.Text = "Export pivot grid to Excel 2007 or later file.";
            superToolTip14.Items.Add(toolTipTitleItem14);
            superToolTip14.Items.Add(toolTipItem14);
            galleryItem1.SuperTip = superToolTip14;
            galleryItem1.Tag = "Excel";
            galleryItem2.Caption = "Excel (old)";
            galleryItem2.Hint = "Export to Excel (old)";
            galleryItem2.HoverImageIndex = 1;
            galleryItem2.ImageIndex = 1;
            toolTipTitleItem15.Text = "Export to Excel (old)";
            toolTipItem15.LeftIndent = 6;
            toolTipItem15.Text = "Export pivot grid to Excel 2000-2003 file.";
            superToolTip15.Items.Add(toolTipTitleItem15);
            superToolTip15.Items.Add(toolTipItem15);
            galleryItem2.SuperTip = superToolTip15;
            galleryItem2.Tag = "Excel (old)";
            galleryItem3.Caption = "PDF";
            galleryItem3.HoverImageIndex = 0;
            galleryItem3.ImageIndex = 0;
            toolTipTitleItem16.Text = "Export to PDF";
            toolTipItem16.LeftIndent = 6;
            toolTipItem16.Text = "Export pivot grid to PDF file.";
            superToolTip16.Items.Add(toolTipTitleItem16);
            superToolTip16.Items.Add(toolTipItem16);
            galleryItem3.SuperTip = superToolTip16;
            galleryItem3.Tag = "PDF";
            galleryItem4.Caption = "Text";
            galleryItem4.HoverImageIndex = 6;
            galleryItem4.ImageIndex = 6;
            toolTipTitleItem17.Text = "Export to text";
            toolTipItem17.LeftIndent = 6;
            toolTipItem17.Text = "Export pivot grid to text file.";
            superToolTip17.Items.Add(toolTipTitleItem17);
            superToolTip17.Items.Add(toolTipItem17);
            galleryItem4.SuperTip = superToolTip17;
            galleryItem4.Tag = "Text";
            galleryItem5.Caption = "CSV";
            galleryItem5.HoverImageIndex = 6;
            galleryItem5.ImageIndex = 6;
            toolTipTitleItem18.Text = "Export to CSV";
            toolTipItem18.LeftIndent = 6;
            toolTipItem18.Text = "Export pivot grid to CSV file.";
            superToolTip18.Items.Add(toolTipTitleItem18);
            superToolTip18.Items.Add(toolTipItem18);
            galleryItem5.SuperTip = superToolTip18;
            galleryItem5.Tag = "CSV";
            galleryItem6.Caption = "RTF";
            galleryItem6.HoverImageIndex = 3;
            galleryItem6.ImageIndex = 3;
            toolTipTitleItem19.Text = "Export to RTF";
            toolTipItem19.LeftIndent = 6;
            toolTipItem19.Text = "Export pivot grid to RTF (Word) file.";
            superToolTip19.Items.Add(toolTipTitleItem19);
            superToolTip19.Items.Add(toolTipItem19);
            galleryItem6.SuperTip = superToolTip19;
            galleryItem6.Tag = "RTF";
            galleryItem7.Caption = "HTML";
            galleryItem7.HoverImageIndex = 2;
            galleryItem7.ImageIndex = 2;
            toolTipTitleItem20.Text = "Export to HTML";
            toolTipItem20.LeftIndent = 6;
            toolTipItem20.Text = "Export pivot grid to HTML file.";
            superToolTip20.Items.Add(toolTipTitleItem20);
            superToolTip20.Items.Add(toolTipItem20);
            galleryItem7.SuperTip = superToolTip20;
            galleryItem7.Tag = "HTML";
            galleryItem8.Caption = "MHT";
            galleryItem8.HoverImageIndex = 2;
            galleryItem8.ImageIndex = 2;
            toolTipTitleItem21.Text = "Export to MHT";
            toolTipItem21.LeftIndent = 6;
            toolTipItem21.Text = "Export pivot grid to MHT file.";
            superToolTip21.Items.Add(toolTipTitleItem21);
            superToolTip21.Items.Add(toolTipItem21);
            galleryItem8.SuperTip = superToolTip21;
            galleryItem8.Tag = "MHT";
            galleryItem9.Caption = "Image";
            galleryItem9.HoverImageIndex = 5;
            galleryItem9.ImageIndex = 5;
            toolTipTitleItem22.Text = "Export to image";
            toolTipItem22.LeftIndent = 6;
            toolTipItem22.Text = "Export pivot grid to image file.";
            superToolTip22.Items.Add(toolTipTitleItem22);
            superToolTip22.Items.Add(toolTipItem22);
            galleryItem9.SuperTip = superToolTip22;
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
            this.chartTypeGallery.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            galleryItemGroup1});
            this.chartTypeGallery.Gallery.HoverImages = this.smallImages;
            this.chartTypeGallery.Gallery.Images = this.largeImages;
            this.chartTypeGallery.Gallery.ShowItemText = true;
            this.chartTypeGallery.Id = 3;
            this.chartTypeGallery.Name = "galleryExport";
            this.chartTypeGallery.GalleryItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.galleryMainExport_GalleryItemClick);
            // 
            // chartPage
            // 
            this.chartPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.viewGroup,
            this.formatGroup});
            this.chartPage.Name = "ribbonPageDetails";
            this.chartPage.Text = "Details";
            // 
            // viewGroup
            // 
            this.viewGroup.ItemLinks.Add(this.populateDetailsButton);
            this.viewGroup.ItemLinks.Add(this.addGroupButton);
            this.viewGroup.ItemLinks.Add(this.sortButton, true);
            this.viewGroup.ItemLinks.Add(this.btnDetailsFormat, true);
            this.viewGroup.ItemLinks.Add(this.exportExcelButton, true);
            this.viewGroup.ItemLinks.Add(this.copyButton);
            this.viewGroup.ItemLinks.Add(this.removeGroupButton);
            this.viewGroup.Name = "ribbonPageGroupDetailsTools";
            this.viewGroup.ShowCaptionButton = false;
            this.viewGroup.Text = "Tools";
            // 
            // populateDetailsButton
            // 
            this.populateDetailsButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.populateDetailsButton.Caption = "Populate details";
            this.populateDetailsButton.Description = "Populate grid with details";
            this.populateDetailsButton.Down = true;
            this.populateDetailsButton.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.atribute_16;
            this.populateDetailsButton.Id = 56;
            this.populateDetailsButton.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.atribute_32;
            this.populateDetailsButton.Name = "btnDetailsPopulateDetails";
            toolTipTitleItem23.Text = "Populate details";
            toolTipItem23.LeftIndent = 6;
            toolTipItem23.Text = "Populate grid with details. Disable when details are not needed and pivot grid re" +
                "sponses slow.";
            superToolTip23.Items.Add(toolTipTitleItem23);
            superToolTip23.Items.Add(toolTipItem23);
            this.populateDetailsButton.SuperTip = superToolTip23;
            this.populateDetailsButton.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPopulateDetailsClick);
            // 
            // addGroupButton
            // 
            this.addGroupButton.Caption = "Reload details";
            this.addGroupButton.Description = "Reload data in details grid";
            this.addGroupButton.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.atribute_reload_16;
            this.addGroupButton.Id = 57;
            this.addGroupButton.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.atribute_reload_32;
            this.addGroupButton.Name = "btnDetailsReload";
            toolTipTitleItem24.Text = "Reload details";
            toolTipItem24.LeftIndent = 6;
            toolTipItem24.Text = "Reload data in details grid";
            superToolTip24.Items.Add(toolTipTitleItem24);
            superToolTip24.Items.Add(toolTipItem24);
            this.addGroupButton.SuperTip = superToolTip24;
            this.addGroupButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RefreshGrid);
            // 
            // sortButton
            // 
            this.sortButton.ActAsDropDown = true;
            this.sortButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.sortButton.Caption = "Properties";
            this.sortButton.DropDownControl = this.popupDetailsGridProperties;
            this.sortButton.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.table_properties_16;
            this.sortButton.Id = 9;
            this.sortButton.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.table_properties_32;
            this.sortButton.Name = "btnDetailsProperties";
            toolTipTitleItem25.Text = "Properties";
            toolTipItem25.LeftIndent = 6;
            toolTipItem25.Text = "View or modify details grid properties.";
            superToolTip25.Items.Add(toolTipTitleItem25);
            superToolTip25.Items.Add(toolTipItem25);
            this.sortButton.SuperTip = superToolTip25;
            // 
            // popupDetailsGridProperties
            // 
            this.popupDetailsGridProperties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupDetailsGridProperties.CloseOnOuterMouseClick = false;
            this.popupDetailsGridProperties.Controls.Add(this.detailEditor);
            this.popupDetailsGridProperties.Location = new System.Drawing.Point(352, 152);
            this.popupDetailsGridProperties.Name = "popupDetailsGridProperties";
            this.popupDetailsGridProperties.Size = new System.Drawing.Size(288, 320);
            this.popupDetailsGridProperties.TabIndex = 18;
            this.popupDetailsGridProperties.Visible = false;
            // 
            // detailEditor
            // 
            this.detailEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailEditor.Location = new System.Drawing.Point(0, 0);
            this.detailEditor.Name = "propertyDetailsGridProperties";
            this.detailEditor.SelectedObject = null;
            this.detailEditor.SelectedObjects = new object[0];
            this.detailEditor.Size = new System.Drawing.Size(288, 320);
            this.detailEditor.TabIndex = 0;
            // 
            // btnDetailsFormat
            // 
            this.btnDetailsFormat.Caption = "Format";
            this.btnDetailsFormat.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.palette_16;
            this.btnDetailsFormat.Id = 10;
            this.btnDetailsFormat.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.palette_32;
            this.btnDetailsFormat.Name = "btnDetailsFormat";
            toolTipTitleItem26.Text = "Format conditions";
            toolTipItem26.LeftIndent = 6;
            toolTipItem26.Text = "View or modify format conditions of details grid.";
            superToolTip26.Items.Add(toolTipTitleItem26);
            superToolTip26.Items.Add(toolTipItem26);
            this.btnDetailsFormat.SuperTip = superToolTip26;
            this.btnDetailsFormat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.EditFormatConditions);
            // 
            // exportExcelButton
            // 
            this.exportExcelButton.Caption = "Preview";
            this.exportExcelButton.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.preview_16;
            this.exportExcelButton.Id = 11;
            this.exportExcelButton.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.preview_32;
            this.exportExcelButton.Name = "btnDetailsPreview";
            toolTipTitleItem27.Text = "Preview";
            toolTipItem27.LeftIndent = 6;
            toolTipItem27.Text = "Print preview or print details grid.";
            superToolTip27.Items.Add(toolTipTitleItem27);
            superToolTip27.Items.Add(toolTipItem27);
            this.exportExcelButton.SuperTip = superToolTip27;
            this.exportExcelButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowGridCustomization);
            // 
            // copyButton
            // 
            this.copyButton.Caption = "Report";
            this.copyButton.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.catalog_32;
            this.copyButton.Id = 50;
            this.copyButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R));
            this.copyButton.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.catalog_32;
            this.copyButton.Name = "btnDetailsReport";
            toolTipTitleItem28.Text = "Report";
            toolTipItem28.LeftIndent = 6;
            toolTipItem28.Text = "Generate report from details grid.";
            superToolTip28.Items.Add(toolTipTitleItem28);
            superToolTip28.Items.Add(toolTipItem28);
            this.copyButton.SuperTip = superToolTip28;
            this.copyButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowPivotReport);
            // 
            // removeGroupButton
            // 
            this.removeGroupButton.Caption = "Edit in Excel";
            this.removeGroupButton.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.xls_write_16;
            this.removeGroupButton.Hint = "Edit details in Excel";
            this.removeGroupButton.Id = 58;
            this.removeGroupButton.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.xls_write_32;
            this.removeGroupButton.Name = "barDetailsEditInExcel";
            toolTipTitleItem29.Text = "Edit in Excel";
            toolTipItem29.LeftIndent = 6;
            toolTipItem29.Text = "Edit details in Excel.";
            superToolTip29.Items.Add(toolTipTitleItem29);
            superToolTip29.Items.Add(toolTipItem29);
            this.removeGroupButton.SuperTip = superToolTip29;
            this.removeGroupButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportGridToExcel);
            // 
            // formatGroup
            // 
            this.formatGroup.ItemLinks.Add(this.layoutGallery);
            this.formatGroup.Name = "ribbonPageGroupDetailsExport";
            this.formatGroup.ShowCaptionButton = false;
            this.formatGroup.Text = "Export";
            // 
            // layoutGallery
            // 
            this.layoutGallery.Caption = "Export";
            // 
            // 
            // 
            this.layoutGallery.Gallery.ColumnCount = 3;
            galleryItemGroup2.Caption = "Export";
            galleryItem10.Caption = "Excel";
            galleryItem10.HoverImageIndex = 1;
            galleryItem10.ImageIndex = 1;
            toolTipTitleItem30.Text = "Export to Excel";
            toolTipItem30.LeftIndent = 6;
            toolTipItem30.Text = "Export details to Excel 2007 or later file.";
            superToolTip30.Items.Add(toolTipTitleItem30);
            superToolTip30.Items.Add(toolTipItem30);
            galleryItem10.SuperTip = superToolTip30;
            galleryItem10.Tag = "Excel";
            galleryItem11.Caption = "Excel (old)";
            galleryItem11.HoverImageIndex = 1;
            galleryItem11.ImageIndex = 1;
            toolTipTitleItem31.Text = "Export to Excel (old)";
            toolTipItem31.LeftIndent = 6;
            toolTipItem31.Text = "Export details to Excel 2000-2003 file.";
            superToolTip31.Items.Add(toolTipTitleItem31);
            superToolTip31.Items.Add(toolTipItem31);
            galleryItem11.SuperTip = superToolTip31;
            galleryItem11.Tag = "Excel (old)";
            galleryItem12.Caption = "PDF";
            galleryItem12.HoverImageIndex = 0;
            galleryItem12.ImageIndex = 0;
            toolTipTitleItem32.Text = "Export to PDF";
            toolTipItem32.LeftIndent = 6;
            toolTipItem32.Text = "Export details to PDF file.";
            superToolTip32.Items.Add(toolTipTitleItem32);
            superToolTip32.Items.Add(toolTipItem32);
            galleryItem12.SuperTip = superToolTip32;
            galleryItem12.Tag = "PDF";
            galleryItem13.Caption = "Text";
            galleryItem13.HoverImageIndex = 6;
            galleryItem13.ImageIndex = 6;
            toolTipTitleItem33.Text = "Export to text";
            toolTipItem33.LeftIndent = 6;
            toolTipItem33.Text = "Export details to text file.";
            superToolTip33.Items.Add(toolTipTitleItem33);
            superToolTip33.Items.Add(toolTipItem33);
            galleryItem13.SuperTip = superToolTip33;
            galleryItem13.Tag = "Text";
            galleryItem14.Caption = "CSV";
            galleryItem14.HoverImageIndex = 6;
            galleryItem14.ImageIndex = 6;
            toolTipTitleItem34.Text = "Export to CSV";
            toolTipItem34.LeftIndent = 6;
            toolTipItem34.Text = "Export details to CSV file.";
            superToolTip34.Items.Add(toolTipTitleItem34);
            superToolTip34.Items.Add(toolTipItem34);
            galleryItem14.SuperTip = superToolTip34;
            galleryItem14.Tag = "CSV";
            galleryItem15.Caption = "RTF";
            galleryItem15.HoverImageIndex = 3;
            galleryItem15.ImageIndex = 3;
            toolTipTitleItem35.Text = "Export to RTF";
            toolTipItem35.LeftIndent = 6;
            toolTipItem35.Text = "Export details to RTF (Word) file.";
            superToolTip35.Items.Add(toolTipTitleItem35);
            superToolTip35.Items.Add(toolTipItem35);
            galleryItem15.SuperTip = superToolTip35;
            galleryItem15.Tag = "RTF";
            galleryItem16.Caption = "HTML";
            galleryItem16.HoverImageIndex = 2;
            galleryItem16.ImageIndex = 2;
            toolTipTitleItem36.Text = "Export to HTML";
            toolTipItem36.LeftIndent = 6;
            toolTipItem36.Text = "Export details to HTML file.";
            superToolTip36.Items.Add(toolTipTitleItem36);
            superToolTip36.Items.Add(toolTipItem36);
            galleryItem16.SuperTip = superToolTip36;
            galleryItem16.Tag = "HTML";
            galleryItem17.Caption = "MHT";
            galleryItem17.HoverImageIndex = 2;
            galleryItem17.ImageIndex = 2;
            toolTipTitleItem37.Text = "Export to MHT";
            toolTipItem37.LeftIndent = 6;
            toolTipItem37.Text = "Export details to MHT file.";
            superToolTip37.Items.Add(toolTipTitleItem37);
            superToolTip37.Items.Add(toolTipItem37);
            galleryItem17.SuperTip = superToolTip37;
            galleryItem17.Tag = "MHT";
            galleryItem18.Caption = "Image";
            galleryItem18.HoverImageIndex = 5;
            galleryItem18.ImageIndex = 5;
            toolTipTitleItem38.Text = "Export to image";
            toolTipItem38.LeftIndent = 6;
            toolTipItem38.Text = "Export details to image file.";
            superToolTip38.Items.Add(toolTipTitleItem38);
            superToolTip38.Items.Add(toolTipItem38);
            galleryItem18.SuperTip = superToolTip38;
            galleryItem18.Tag = "Image";
            galleryItemGroup2.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            galleryItem10,
            galleryItem11,
            galleryItem12,
            galleryItem13,
            galleryItem14,
            galleryItem15,
            galleryItem16,
            galleryItem17,
            galleryItem18});
            this.layoutGallery.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            galleryItemGroup2});
            this.layoutGallery.Gallery.HoverImages = this.smallImages;
            this.layoutGallery.Gallery.Images = this.largeImages;
            this.layoutGallery.Gallery.ShowItemText = true;
            this.layoutGallery.Id = 12;
            this.layoutGallery.Name = "galleryDetailsExport";
            this.layoutGallery.GalleryItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.ExecuteGridPrintCommand);
            // 
            // gridPage
            // 
            this.gridPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupChartTools,
            this.printGroup,
            this.optionsGroup});
            this.gridPage.Name = "ribbonPageChart";
            this.gridPage.Text = "Chart";
            // 
            // ribbonPageGroupChartTools
            // 
            this.ribbonPageGroupChartTools.ItemLinks.Add(this.btnChartWizard);
            this.ribbonPageGroupChartTools.ItemLinks.Add(this.resetButton);
            this.ribbonPageGroupChartTools.Name = "ribbonPageGroupChartTools";
            this.ribbonPageGroupChartTools.ShowCaptionButton = false;
            this.ribbonPageGroupChartTools.Text = "Tools";
            // 
            // btnChartWizard
            // 
            this.btnChartWizard.Caption = "Wizard";
            this.btnChartWizard.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.wizard_16;
            this.btnChartWizard.Hint = "Launch chart wizard.";
            this.btnChartWizard.Id = 13;
            this.btnChartWizard.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.wizard_32;
            this.btnChartWizard.Name = "btnChartWizard";
            toolTipTitleItem39.Text = "Wizard";
            toolTipItem39.LeftIndent = 6;
            toolTipItem39.Text = "Launch chart wizard.";
            superToolTip39.Items.Add(toolTipTitleItem39);
            superToolTip39.Items.Add(toolTipItem39);
            this.btnChartWizard.SuperTip = superToolTip39;
            this.btnChartWizard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RunChartWizard);
            // 
            // resetButton
            // 
            this.resetButton.Caption = "Preview";
            this.resetButton.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.preview_16;
            this.resetButton.Hint = "Print preview or print chart.";
            this.resetButton.Id = 14;
            this.resetButton.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.preview_32;
            this.resetButton.Name = "btnChartPreview";
            toolTipTitleItem40.Text = "Preview";
            toolTipItem40.LeftIndent = 6;
            toolTipItem40.Text = "Print preview or print chart.";
            superToolTip40.Items.Add(toolTipTitleItem40);
            superToolTip40.Items.Add(toolTipItem40);
            this.resetButton.SuperTip = superToolTip40;
            this.resetButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ChartsPreview);
            // 
            // printGroup
            // 
            this.printGroup.ItemLinks.Add(this.styleGallery);
            this.printGroup.Name = "ribbonPageGroupChartExport";
            this.printGroup.ShowCaptionButton = false;
            this.printGroup.Text = "Export";
            // 
            // styleGallery
            // 
            this.styleGallery.Caption = "Export";
            // 
            // 
            // 
            this.styleGallery.Gallery.ColumnCount = 3;
            galleryItemGroup3.Caption = "Export";
            galleryItem19.Caption = "Excel";
            galleryItem19.HoverImageIndex = 1;
            galleryItem19.ImageIndex = 1;
            toolTipTitleItem41.Text = "Export to Excel";
            toolTipItem41.LeftIndent = 6;
            toolTipItem41.Text = "Export chart to Excel 2007 or later file.";
            superToolTip41.Items.Add(toolTipTitleItem41);
            superToolTip41.Items.Add(toolTipItem41);
            galleryItem19.SuperTip = superToolTip41;
            galleryItem19.Tag = "Excel";
            galleryItem20.Caption = "Excel (old)";
            galleryItem20.HoverImageIndex = 1;
            galleryItem20.ImageIndex = 1;
            toolTipTitleItem42.Text = "Export to Excel (old)";
            toolTipItem42.LeftIndent = 6;
            toolTipItem42.Text = "Export chart to Excel 2000-2003 file.";
            superToolTip42.Items.Add(toolTipTitleItem42);
            superToolTip42.Items.Add(toolTipItem42);
            galleryItem20.SuperTip = superToolTip42;
            galleryItem20.Tag = "Excel (old)";
            galleryItem21.Caption = "PDF";
            galleryItem21.HoverImageIndex = 0;
            galleryItem21.ImageIndex = 0;
            toolTipTitleItem43.Text = "Export to PDF";
            toolTipItem43.LeftIndent = 6;
            toolTipItem43.Text = "Export chart to PDF file.";
            superToolTip43.Items.Add(toolTipTitleItem43);
            superToolTip43.Items.Add(toolTipItem43);
            galleryItem21.SuperTip = superToolTip43;
            galleryItem21.Tag = "PDF";
            galleryItem22.Caption = "Text";
            galleryItem22.HoverImageIndex = 6;
            galleryItem22.ImageIndex = 6;
            toolTipTitleItem44.Text = "Export to text";
            toolTipItem44.LeftIndent = 6;
            toolTipItem44.Text = "Export chart to text file.";
            superToolTip44.Items.Add(toolTipTitleItem44);
            superToolTip44.Items.Add(toolTipItem44);
            galleryItem22.SuperTip = superToolTip44;
            galleryItem22.Tag = "Text";
            galleryItem23.Caption = "CSV";
            galleryItem23.HoverImageIndex = 6;
            galleryItem23.ImageIndex = 6;
            toolTipTitleItem45.Text = "Export to CSV";
            toolTipItem45.LeftIndent = 6;
            toolTipItem45.Text = "Export chart to CSV file.";
            superToolTip45.Items.Add(toolTipTitleItem45);
            superToolTip45.Items.Add(toolTipItem45);
            galleryItem23.SuperTip = superToolTip45;
            galleryItem23.Tag = "CSV";
            galleryItem24.Caption = "RTF";
            galleryItem24.HoverImageIndex = 3;
            galleryItem24.ImageIndex = 3;
            toolTipTitleItem46.Text = "Export to RTF";
            toolTipItem46.LeftIndent = 6;
            toolTipItem46.Text = "Export chart to RTF (Word) file.";
            superToolTip46.Items.Add(toolTipTitleItem46);
            superToolTip46.Items.Add(toolTipItem46);
            galleryItem24.SuperTip = superToolTip46;
            galleryItem24.Tag = "RTF";
            galleryItem25.Caption = "HTML";
            galleryItem25.HoverImageIndex = 2;
            galleryItem25.ImageIndex = 2;
            toolTipTitleItem47.Text = "Export to HTML";
            toolTipItem47.LeftIndent = 6;
            toolTipItem47.Text = "Export chart to HTML file.";
            superToolTip47.Items.Add(toolTipTitleItem47);
            superToolTip47.Items.Add(toolTipItem47);
            galleryItem25.SuperTip = superToolTip47;
            galleryItem25.Tag = "HTML";
            galleryItem26.Caption = "MHT";
            galleryItem26.HoverImageIndex = 2;
            galleryItem26.ImageIndex = 2;
            toolTipTitleItem48.Text = "Export to MHT";
            toolTipItem48.LeftIndent = 6;
            toolTipItem48.Text = "Export chart to MHT file.";
            superToolTip48.Items.Add(toolTipTitleItem48);
            superToolTip48.Items.Add(toolTipItem48);
            galleryItem26.SuperTip = superToolTip48;
            galleryItem26.Tag = "MHT";
            galleryItem27.Caption = "Image";
            galleryItem27.HoverImageIndex = 5;
            galleryItem27.ImageIndex = 5;
            toolTipTitleItem49.Text = "Export to image";
            toolTipItem49.LeftIndent = 6;
            toolTipItem49.Text = "Export chart to image file.";
            superToolTip49.Items.Add(toolTipTitleItem49);
            superToolTip49.Items.Add(toolTipItem49);
            galleryItem27.SuperTip = superToolTip49;
            galleryItem27.Tag = "Image";
            galleryItemGroup3.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            galleryItem19,
            galleryItem20,
            galleryItem21,
            galleryItem22,
            galleryItem23,
            galleryItem24,
            galleryItem25,
            galleryItem26,
            galleryItem27});
            this.styleGallery.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            galleryItemGroup3});
            this.styleGallery.Gallery.HoverImages = this.smallImages;
            this.styleGallery.Gallery.Images = this.largeImages;
            this.styleGallery.Gallery.ShowItemText = true;
            this.styleGallery.Id = 15;
            this.styleGallery.Name = "galleryChartExport";
            this.styleGallery.GalleryItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.ExecuteChartPrintCommand);
            // 
            // optionsGroup
            // 
            this.optionsGroup.ItemLinks.Add(this.showTotalsCheck);
            this.optionsGroup.ItemLinks.Add(this.showGrandTotalsCheck);
            this.optionsGroup.ItemLinks.Add(this.showColumnHeadersCheck, true);
            this.optionsGroup.ItemLinks.Add(this.showRowHeadersCheck);
            this.optionsGroup.ItemLinks.Add(this.showFilterAreaCheck);
            this.optionsGroup.ItemLinks.Add(this.showDetailsCheck, true);
            this.optionsGroup.ItemLinks.Add(this.showChartCheck);
            this.optionsGroup.ItemLinks.Add(this.checkChartRowGrandTotals);
            this.optionsGroup.Name = "ribbonPageGroupChartView";
            this.optionsGroup.ShowCaptionButton = false;
            toolTipTitleItem50.Text = "View";
            toolTipItem50.LeftIndent = 6;
            toolTipItem50.Text = "Chart view properties.";
            superToolTip50.Items.Add(toolTipTitleItem50);
            superToolTip50.Items.Add(toolTipItem50);
            this.optionsGroup.SuperTip = superToolTip50;
            this.optionsGroup.Text = "View";
            // 
            // showTotalsCheck
            // 
            this.showTotalsCheck.Caption = "Data vertical";
            this.showTotalsCheck.Checked = true;
            this.showTotalsCheck.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.column_16;
            this.showTotalsCheck.Hint = "Whether PivotGrid columns or rows are represented by series in a chart control.";
            this.showTotalsCheck.Id = 20;
            this.showTotalsCheck.Name = "checkChartDataVertical";
            this.showTotalsCheck.SmallWithTextWidth = 120;
            toolTipTitleItem51.Text = "Data vertical";
            toolTipItem51.LeftIndent = 6;
            toolTipItem51.Text = "Whether PivotGrid columns or rows are represented by series in a chart control.";
            superToolTip51.Items.Add(toolTipTitleItem51);
            superToolTip51.Items.Add(toolTipItem51);
            this.showTotalsCheck.SuperTip = superToolTip51;
            this.showTotalsCheck.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.SetProvideDataByColumns);
            // 
            // showGrandTotalsCheck
            // 
            this.showGrandTotalsCheck.Caption = "Selection only";
            this.showGrandTotalsCheck.Checked = true;
            this.showGrandTotalsCheck.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.field_16;
            this.showGrandTotalsCheck.Hint = "Whether a chart control must display selected cells or all the data of the PivotG" +
                "rid control.";
            this.showGrandTotalsCheck.Id = 21;
            this.showGrandTotalsCheck.Name = "checkChartSelectionOnly";
            this.showGrandTotalsCheck.SmallWithTextWidth = 120;
            toolTipTitleItem52.Text = "Selection only";
            toolTipItem52.LeftIndent = 6;
            toolTipItem52.Text = "Whether a chart control must display selected cells or all the data of the PivotG" +
                "rid control.";
            superToolTip52.Items.Add(toolTipTitleItem52);
            superToolTip52.Items.Add(toolTipItem52);
            this.showGrandTotalsCheck.SuperTip = superToolTip52;
            this.showGrandTotalsCheck.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.SetChartSelectionOnly);
            // 
            // showColumnHeadersCheck
            // 
            this.showColumnHeadersCheck.Caption = "Columns totals";
            this.showColumnHeadersCheck.Checked = true;
            this.showColumnHeadersCheck.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.basket_16;
            this.showColumnHeadersCheck.Hint = "Whether data of column totals is displayed in a chart control.";
            this.showColumnHeadersCheck.Id = 22;
            this.showColumnHeadersCheck.Name = "checkChartColumnTotals";
            this.showColumnHeadersCheck.SmallWithTextWidth = 140;
            toolTipTitleItem53.Text = "Columns totals";
            toolTipItem53.LeftIndent = 6;
            toolTipItem53.Text = "Whether data of column totals is displayed in a chart control.";
            superToolTip53.Items.Add(toolTipTitleItem53);
            superToolTip53.Items.Add(toolTipItem53);
            this.showColumnHeadersCheck.SuperTip = superToolTip53;
            this.showColumnHeadersCheck.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.SetProvideColumnTotals);
            // 
            // showRowHeadersCheck
            // 
            this.showRowHeadersCheck.Caption = "Columns custom totals";
            this.showRowHeadersCheck.Checked = true;
            this.showRowHeadersCheck.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.basket_config_16;
            this.showRowHeadersCheck.Hint = "Whether data of column totals is displayed in a chart control.";
            this.showRowHeadersCheck.Id = 23;
            this.showRowHeadersCheck.Name = "checkChartColumnCustomTotals";
            this.showRowHeadersCheck.SmallWithTextWidth = 140;
            toolTipTitleItem54.Text = "Columns custom totals";
            toolTipItem54.LeftIndent = 6;
            toolTipItem54.Text = "Whether data of column totals is displayed in a chart control.";
            superToolTip54.Items.Add(toolTipTitleItem54);
            superToolTip54.Items.Add(toolTipItem54);
            this.showRowHeadersCheck.SuperTip = superToolTip54;
            this.showRowHeadersCheck.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.SetProvideColumnCustomTotals);
            // 
            // showFilterAreaCheck
            // 
            this.showFilterAreaCheck.Caption = "Columns grand totals";
            this.showFilterAreaCheck.Checked = true;
            this.showFilterAreaCheck.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.shoppingcart_16;
            this.showFilterAreaCheck.Hint = "Whether data of column totals is displayed in a chart control.";
            this.showFilterAreaCheck.Id = 24;
            this.showFilterAreaCheck.Name = "checkChartColumnGrandTotals";
            this.showFilterAreaCheck.SmallWithTextWidth = 140;
            toolTipTitleItem55.Text = "Columns grand totals";
            toolTipItem55.LeftIndent = 6;
            toolTipItem55.Text = "Whether data of column totals is displayed in a chart control.";
            superToolTip55.Items.Add(toolTipTitleItem55);
            superToolTip55.Items.Add(toolTipItem55);
            this.showFilterAreaCheck.SuperTip = superToolTip55;
            this.showFilterAreaCheck.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.SetProvideColumnGrandTotals);
            // 
            // showDetailsCheck
            // 
            this.showDetailsCheck.Caption = "Rows totals";
            this.showDetailsCheck.Checked = true;
            this.showDetailsCheck.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.basket_16;
            this.showDetailsCheck.Hint = "Whether data of row totals is displayed in a chart control.";
            this.showDetailsCheck.Id = 25;
            this.showDetailsCheck.Name = "checkChartRowTotals";
            this.showDetailsCheck.SmallWithTextWidth = 140;
            toolTipTitleItem56.Text = "Rows totals";
            toolTipItem56.LeftIndent = 6;
            toolTipItem56.Text = "Whether data of row totals is displayed in a chart control.";
            superToolTip56.Items.Add(toolTipTitleItem56);
            superToolTip56.Items.Add(toolTipItem56);
            this.showDetailsCheck.SuperTip = superToolTip56;
            this.showDetailsCheck.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.SetProvideRowTotals);
            // 
            // showChartCheck
            // 
            this.showChartCheck.Caption = "Rows custom totals";
            this.showChartCheck.Checked = true;
            this.showChartCheck.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.basket_config_16;
            this.showChartCheck.Hint = "Whether data of row custom totals should be displayed in a chart control. ";
            this.showChartCheck.Id = 26;
            this.showChartCheck.Name = "checkChartRowCustomTotals";
            this.showChartCheck.SmallWithTextWidth = 140;
            toolTipTitleItem57.Text = "Rows custom totals";
            toolTipItem57.LeftIndent = 6;
            toolTipItem57.Text = "Whether data of row custom totals should be displayed in a chart control. ";
            superToolTip57.Items.Add(toolTipTitleItem57);
            superToolTip57.Items.Add(toolTipItem57);
            this.showChartCheck.SuperTip = superToolTip57;
            this.showChartCheck.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.SetProvideRowCustomTotals);
            // 
            // checkChartRowGrandTotals
            // 
            this.checkChartRowGrandTotals.Caption = "Rows grand totals";
            this.checkChartRowGrandTotals.Checked = true;
            this.checkChartRowGrandTotals.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.shoppingcart_16;
            this.checkChartRowGrandTotals.Hint = "Whether data of row grand totals is displayed in a chart control.";
            this.checkChartRowGrandTotals.Id = 27;
            this.checkChartRowGrandTotals.Name = "checkChartRowGrandTotals";
            this.checkChartRowGrandTotals.SmallWithTextWidth = 140;
            toolTipTitleItem58.Text = "Rows grand totals";
            toolTipItem58.LeftIndent = 6;
            toolTipItem58.Text = "Whether data of row grand totals is displayed in a chart control.";
            superToolTip58.Items.Add(toolTipTitleItem58);
            superToolTip58.Items.Add(toolTipItem58);
            this.checkChartRowGrandTotals.SuperTip = superToolTip58;
            this.checkChartRowGrandTotals.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.SetProvideRowGrandTotals);
            // 
            // alignGroup
            // 
            this.alignGroup.Caption = "Data";
            this.alignGroup.Id = 17;
            this.alignGroup.ItemLinks.Add(this.showTotalsCheck);
            this.alignGroup.ItemLinks.Add(this.showGrandTotalsCheck);
            this.alignGroup.Name = "barButtonGroupChartData";
            // 
            // sortGroup
            // 
            this.sortGroup.Caption = "Column";
            this.sortGroup.Id = 18;
            this.sortGroup.ItemLinks.Add(this.showColumnHeadersCheck);
            this.sortGroup.ItemLinks.Add(this.showRowHeadersCheck);
            this.sortGroup.ItemLinks.Add(this.showFilterAreaCheck);
            this.sortGroup.Name = "barButtonGroupChartColumn";
            // 
            // displayGroup
            // 
            this.displayGroup.Caption = "Row";
            this.displayGroup.Id = 19;
            this.displayGroup.ItemLinks.Add(this.showDetailsCheck);
            this.displayGroup.ItemLinks.Add(this.showChartCheck);
            this.displayGroup.ItemLinks.Add(this.checkChartRowGrandTotals);
            this.displayGroup.Name = "barButtonGroupRow";
            // 
            // dockManager
            // 
            this.dockManager.Form = this;
            this.dockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.chartPanel,
            this.fieldListPanel});
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // chartPanel
            // 
            this.chartPanel.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(251)))));
            this.chartPanel.Appearance.Options.UseBackColor = true;
            this.chartPanel.Controls.Add(this.chartContainer);
            this.chartPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.chartPanel.ID = new System.Guid("3a749c0a-1b55-4976-81c2-dc70927e388f");
            this.chartPanel.Location = new System.Drawing.Point(712, 49);
            this.chartPanel.Name = "dockDetails";
            this.chartPanel.Options.ShowCloseButton = false;
            this.chartPanel.OriginalSize = new System.Drawing.Size(200, 200);
            this.chartPanel.Size = new System.Drawing.Size(200, 474);
            this.chartPanel.Text = "Details";
            this.chartPanel.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.OutputPanel_VisibilityChanged);
            this.chartPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChartMouseDownHidePopups);
            // 
            // chartContainer
            // 
            this.chartContainer.Controls.Add(this.detailsSplitter);
            this.chartContainer.Location = new System.Drawing.Point(4, 23);
            this.chartContainer.Name = "containerGridDetails";
            this.chartContainer.Size = new System.Drawing.Size(192, 447);
            this.chartContainer.TabIndex = 0;
            // 
            // detailsSplitter
            // 
            this.detailsSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailsSplitter.Grid = this.dataGrid;
            this.detailsSplitter.Location = new System.Drawing.Point(0, 0);
            this.detailsSplitter.Name = "gridDetailsSplitContainer";
            this.detailsSplitter.Panel1.Controls.Add(this.dataGrid);
            this.detailsSplitter.Size = new System.Drawing.Size(192, 447);
            this.detailsSplitter.TabIndex = 0;
            this.detailsSplitter.SplitViewCreated += new System.EventHandler(this.SyncEmbeddedNavigator);
            // 
            // dataGrid
            // 
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.dataGrid.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.dataGrid.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.dataGrid.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.dataGrid.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.dataGrid.Location = new System.Drawing.Point(0, 0);
            this.dataGrid.MainView = this.dataGridView;
            this.dataGrid.Name = "gridDetails";
            this.dataGrid.Size = new System.Drawing.Size(192, 447);
            this.dataGrid.TabIndex = 9;
            this.dataGrid.UseEmbeddedNavigator = true;
            this.dataGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dataGridView});
            this.dataGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnGridMouseUpHidePopups);
            // 
            // dataGridView
            // 
            this.dataGridView.GridControl = this.dataGrid;
            this.dataGridView.Name = "viewDetails";
            this.dataGridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.dataGridView.OptionsBehavior.Editable = false;
            this.dataGridView.OptionsView.ColumnAutoWidth = false;
            this.dataGridView.OptionsView.ShowAutoFilterRow = true;
            this.dataGridView.OptionsView.ShowFooter = true;
            this.dataGridView.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.viewDetails_CustomColumnSort);
            // 
            // fieldListPanel
            // 
            this.fieldListPanel.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(251)))));
            this.fieldListPanel.Appearance.Options.UseBackColor = true;
            this.fieldListPanel.Controls.Add(this.containerChart);
            this.fieldListPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.fieldListPanel.ID = new System.Guid("08fd81bc-3628-45a8-b8d1-51cb1c5bd3a7");
            this.fieldListPanel.Location = new System.Drawing.Point(0, 323);
            this.fieldListPanel.Name = "dockChart";
            this.fieldListPanel.Options.ShowCloseButton = false;
            this.fieldListPanel.OriginalSize = new System.Drawing.Size(200, 200);
            this.fieldListPanel.Size = new System.Drawing.Size(712, 200);
            this.fieldListPanel.Text = "Chart";
            this.fieldListPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChartMouseMoveHidePopups);
            // 
            // containerChart
            // 
            this.containerChart.Controls.Add(this.chart);
            this.containerChart.Location = new System.Drawing.Point(4, 23);
            this.containerChart.Name = "containerChart";
            this.containerChart.Size = new System.Drawing.Size(704, 173);
            this.containerChart.TabIndex = 0;
            // 
            // chart
            // 
            this.chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart.Location = new System.Drawing.Point(0, 0);
            this.chart.Name = "Chart";
            this.chart.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            sideBySideBarSeriesLabel1.LineVisible = true;
            this.chart.SeriesTemplate.Label = sideBySideBarSeriesLabel1;
            this.chart.Size = new System.Drawing.Size(704, 173);
            this.chart.TabIndex = 0;
            this.chart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnGridMouseMoveHidePopups);
            // 
            // PivotHost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(912, 554);
            this.Controls.Add(this.popupDetailsGridProperties);
            this.Controls.Add(this.fieldPopup);
            this.Controls.Add(this.pivotGrid);
            this.Controls.Add(this.fieldListPanel);
            this.Controls.Add(this.chartPanel);
            this.KeyPreview = true;
            this.Name = "PivotHost";
            this.Text = "Pivot Grid";
            this.Load += new System.EventHandler(this.HideDockPanels);
            this.Controls.SetChildIndex(this.ribbon, 0);
            this.Controls.SetChildIndex(this.ribbonStatusBar, 0);
            this.Controls.SetChildIndex(this.chartPanel, 0);
            this.Controls.SetChildIndex(this.fieldListPanel, 0);
            this.Controls.SetChildIndex(this.pivotGrid, 0);
            this.Controls.SetChildIndex(this.fieldPopup, 0);
            this.Controls.SetChildIndex(this.popupDetailsGridProperties, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smallImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.largeImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldPopup)).EndInit();
            this.fieldPopup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupDetailsGridProperties)).EndInit();
            this.popupDetailsGridProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.chartPanel.ResumeLayout(false);
            this.chartContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.detailsSplitter)).EndInit();
            this.detailsSplitter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.fieldListPanel.ResumeLayout(false);
            this.containerChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
