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
            this.ribbonPageCategoryPivot = new DevExpress.XtraBars.Ribbon.RibbonPageCategory();
            this.ribbonPagePivot = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupFile = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.btnFileSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnImport = new DevExpress.XtraBars.BarButtonItem();
            this.btnExport = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaveMainTable = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupMainTools = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.btnMainGridProperties = new DevExpress.XtraBars.BarButtonItem();
            this.popupMainGridProperties = new DevExpress.XtraBars.PopupControlContainer();
            this.propertyMainGridProperties = new DordaTro.Dialogs.PropertyGridEx();
            this.btnMainGridWizard = new DevExpress.XtraBars.BarButtonItem();
            this.btnMainGridCustomization = new DevExpress.XtraBars.BarButtonItem();
            this.btnMainFormatConditions = new DevExpress.XtraBars.BarButtonItem();
            this.btnPreview = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupMainEdit = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.btnEditCopySelection = new DevExpress.XtraBars.BarButtonItem();
            this.popupCopy = new DevExpress.XtraBars.PopupMenu();
            this.btnEditCopyAll = new DevExpress.XtraBars.BarButtonItem();
            this.btnEditCopySelectionWithHeaders = new DevExpress.XtraBars.BarButtonItem();
            this.btnEditInExcel = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupMainExport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.galleryExport = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.ribbonPageDetails = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupDetailsTools = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.btnDetailsPopulateDetails = new DevExpress.XtraBars.BarButtonItem();
            this.btnDetailsReload = new DevExpress.XtraBars.BarButtonItem();
            this.btnDetailsProperties = new DevExpress.XtraBars.BarButtonItem();
            this.popupDetailsGridProperties = new DevExpress.XtraBars.PopupControlContainer();
            this.propertyDetailsGridProperties = new DordaTro.Dialogs.PropertyGridEx();
            this.btnDetailsFormat = new DevExpress.XtraBars.BarButtonItem();
            this.btnDetailsPreview = new DevExpress.XtraBars.BarButtonItem();
            this.btnDetailsReport = new DevExpress.XtraBars.BarButtonItem();
            this.barDetailsEditInExcel = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupDetailsExport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.galleryDetailsExport = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.ribbonPageChart = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupChartTools = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.btnChartWizard = new DevExpress.XtraBars.BarButtonItem();
            this.btnChartPreview = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupChartExport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.galleryChartExport = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.ribbonPageGroupChartView = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.checkChartDataVertical = new DevExpress.XtraBars.BarCheckItem();
            this.checkChartSelectionOnly = new DevExpress.XtraBars.BarCheckItem();
            this.checkChartColumnTotals = new DevExpress.XtraBars.BarCheckItem();
            this.checkChartColumnCustomTotals = new DevExpress.XtraBars.BarCheckItem();
            this.checkChartColumnGrandTotals = new DevExpress.XtraBars.BarCheckItem();
            this.checkChartRowTotals = new DevExpress.XtraBars.BarCheckItem();
            this.checkChartRowCustomTotals = new DevExpress.XtraBars.BarCheckItem();
            this.checkChartRowGrandTotals = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonGroupChartData = new DevExpress.XtraBars.BarButtonGroup();
            this.barButtonGroupChartColumn = new DevExpress.XtraBars.BarButtonGroup();
            this.barButtonGroupRow = new DevExpress.XtraBars.BarButtonGroup();
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager();
            this.dockDetails = new DevExpress.XtraBars.Docking.DockPanel();
            this.containerGridDetails = new DevExpress.XtraBars.Docking.ControlContainer();
            this.gridDetailsSplitContainer = new DevExpress.XtraGrid.GridSplitContainer();
            this.gridDetails = new DevExpress.XtraGrid.GridControl();
            this.viewDetails = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.dockChart = new DevExpress.XtraBars.Docking.DockPanel();
            this.containerChart = new DevExpress.XtraBars.Docking.ControlContainer();
            this.chart = new DevExpress.XtraCharts.ChartControl();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smallImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.largeImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMainGridProperties)).BeginInit();
            this.popupMainGridProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupDetailsGridProperties)).BeginInit();
            this.popupDetailsGridProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.dockDetails.SuspendLayout();
            this.containerGridDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDetailsSplitContainer)).BeginInit();
            this.gridDetailsSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDetails)).BeginInit();
            this.dockChart.SuspendLayout();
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
            this.btnImport,
            this.btnExport,
            this.btnPreview,
            this.galleryExport,
            this.btnMainGridWizard,
            this.btnMainGridProperties,
            this.btnMainGridCustomization,
            this.btnMainFormatConditions,
            this.btnSaveMainTable,
            this.btnDetailsProperties,
            this.btnDetailsFormat,
            this.btnDetailsPreview,
            this.galleryDetailsExport,
            this.btnChartWizard,
            this.btnChartPreview,
            this.galleryChartExport,
            this.barButtonGroupChartData,
            this.barButtonGroupChartColumn,
            this.barButtonGroupRow,
            this.checkChartDataVertical,
            this.checkChartSelectionOnly,
            this.checkChartColumnTotals,
            this.checkChartColumnCustomTotals,
            this.checkChartColumnGrandTotals,
            this.checkChartRowTotals,
            this.checkChartRowCustomTotals,
            this.checkChartRowGrandTotals,
            this.btnDetailsReport,
            this.btnFileSave,
            this.btnEditCopySelection,
            this.btnEditCopyAll,
            this.btnEditInExcel,
            this.btnEditCopySelectionWithHeaders,
            this.btnDetailsPopulateDetails,
            this.btnDetailsReload,
            this.barDetailsEditInExcel});
            this.ribbon.MaxItemId = 59;
            this.ribbon.PageCategories.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageCategory[] {
            this.ribbonPageCategoryPivot});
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
            // ribbonPageCategoryPivot
            // 
            this.ribbonPageCategoryPivot.Color = System.Drawing.Color.Empty;
            this.ribbonPageCategoryPivot.Name = "ribbonPageCategoryPivot";
            this.ribbonPageCategoryPivot.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPagePivot,
            this.ribbonPageDetails,
            this.ribbonPageChart});
            this.ribbonPageCategoryPivot.Text = "Pivot";
            // 
            // ribbonPagePivot
            // 
            this.ribbonPagePivot.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupFile,
            this.ribbonPageGroupMainTools,
            this.ribbonPageGroupMainEdit,
            this.ribbonPageGroupMainExport});
            this.ribbonPagePivot.Name = "ribbonPagePivot";
            this.ribbonPagePivot.Text = "Pivot";
            // 
            // ribbonPageGroupFile
            // 
            this.ribbonPageGroupFile.ItemLinks.Add(this.btnFileSave);
            this.ribbonPageGroupFile.ItemLinks.Add(this.btnImport);
            this.ribbonPageGroupFile.ItemLinks.Add(this.btnExport);
            this.ribbonPageGroupFile.ItemLinks.Add(this.btnSaveMainTable);
            this.ribbonPageGroupFile.Name = "ribbonPageGroupFile";
            this.ribbonPageGroupFile.ShowCaptionButton = false;
            this.ribbonPageGroupFile.Text = "File";
            // 
            // btnFileSave
            // 
            this.btnFileSave.Caption = "&Save";
            this.btnFileSave.Description = "Save current file";
            this.btnFileSave.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.diskette_16;
            this.btnFileSave.Id = 51;
            this.btnFileSave.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
            this.btnFileSave.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.diskette_32;
            this.btnFileSave.Name = "btnFileSave";
            toolTipTitleItem1.Text = "Save";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Save current file";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.btnFileSave.SuperTip = superToolTip1;
            this.btnFileSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFileSave_ItemClick);
            // 
            // btnImport
            // 
            this.btnImport.Caption = "Improt";
            this.btnImport.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.files_16;
            this.btnImport.Id = 0;
            this.btnImport.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O));
            this.btnImport.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.files_32;
            this.btnImport.Name = "btnImport";
            this.btnImport.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            toolTipTitleItem2.Text = "Import";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Import pivot grid from another file.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.btnImport.SuperTip = superToolTip2;
            this.btnImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFileImport_ItemClick);
            // 
            // btnExport
            // 
            this.btnExport.Caption = "Export";
            this.btnExport.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.floppy_disk_16;
            this.btnExport.Id = 1;
            this.btnExport.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.bag_32;
            this.btnExport.Name = "btnExport";
            this.btnExport.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            toolTipTitleItem3.Text = "Export";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Export pivot grid into another file.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.btnExport.SuperTip = superToolTip3;
            this.btnExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFileExport_ItemClick);
            // 
            // btnSaveMainTable
            // 
            this.btnSaveMainTable.Caption = "Persist";
            this.btnSaveMainTable.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.table_save_16;
            this.btnSaveMainTable.Id = 8;
            this.btnSaveMainTable.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.table_save_32;
            this.btnSaveMainTable.Name = "btnSaveMainTable";
            this.btnSaveMainTable.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            toolTipTitleItem4.Text = "Persist";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Save pivot data into new table in DataSet.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.btnSaveMainTable.SuperTip = superToolTip4;
            this.btnSaveMainTable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SaveDataAsTable);
            // 
            // ribbonPageGroupMainTools
            // 
            this.ribbonPageGroupMainTools.ItemLinks.Add(this.btnMainGridProperties);
            this.ribbonPageGroupMainTools.ItemLinks.Add(this.btnMainGridWizard);
            this.ribbonPageGroupMainTools.ItemLinks.Add(this.btnMainGridCustomization);
            this.ribbonPageGroupMainTools.ItemLinks.Add(this.btnMainFormatConditions, true);
            this.ribbonPageGroupMainTools.ItemLinks.Add(this.btnPreview);
            this.ribbonPageGroupMainTools.Name = "ribbonPageGroupMainTools";
            this.ribbonPageGroupMainTools.ShowCaptionButton = false;
            this.ribbonPageGroupMainTools.Text = "Tools";
            // 
            // btnMainGridProperties
            // 
            this.btnMainGridProperties.ActAsDropDown = true;
            this.btnMainGridProperties.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnMainGridProperties.Caption = "Properties";
            this.btnMainGridProperties.DropDownControl = this.popupMainGridProperties;
            this.btnMainGridProperties.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.table_properties_16;
            this.btnMainGridProperties.Id = 5;
            this.btnMainGridProperties.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.table_properties_32;
            this.btnMainGridProperties.Name = "btnMainGridProperties";
            toolTipTitleItem5.Text = "Properties";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "View or modify pivot grid properties.";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.btnMainGridProperties.SuperTip = superToolTip5;
            // 
            // popupMainGridProperties
            // 
            this.popupMainGridProperties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupMainGridProperties.CloseOnOuterMouseClick = false;
            this.popupMainGridProperties.Controls.Add(this.propertyMainGridProperties);
            this.popupMainGridProperties.Location = new System.Drawing.Point(56, 152);
            this.popupMainGridProperties.Name = "popupMainGridProperties";
            this.popupMainGridProperties.Size = new System.Drawing.Size(288, 320);
            this.popupMainGridProperties.TabIndex = 15;
            this.popupMainGridProperties.Visible = false;
            // 
            // propertyMainGridProperties
            // 
            this.propertyMainGridProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyMainGridProperties.Location = new System.Drawing.Point(0, 0);
            this.propertyMainGridProperties.Name = "propertyMainGridProperties";
            this.propertyMainGridProperties.SelectedObject = null;
            this.propertyMainGridProperties.SelectedObjects = new object[0];
            this.propertyMainGridProperties.Size = new System.Drawing.Size(288, 320);
            this.propertyMainGridProperties.TabIndex = 0;
            // 
            // btnMainGridWizard
            // 
            this.btnMainGridWizard.Caption = "Wizard";
            this.btnMainGridWizard.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.wizard_16;
            this.btnMainGridWizard.Id = 4;
            this.btnMainGridWizard.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W));
            this.btnMainGridWizard.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.wizard_32;
            this.btnMainGridWizard.Name = "btnMainGridWizard";
            toolTipTitleItem6.Text = "Wizard";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "Launch pivot wizard.";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.btnMainGridWizard.SuperTip = superToolTip6;
            this.btnMainGridWizard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMainWizard_ItemClick);
            // 
            // btnMainGridCustomization
            // 
            this.btnMainGridCustomization.Caption = "Customize";
            this.btnMainGridCustomization.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.record_b_16;
            this.btnMainGridCustomization.Id = 6;
            this.btnMainGridCustomization.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.record_b_32;
            this.btnMainGridCustomization.Name = "btnMainGridCustomization";
            toolTipTitleItem7.Text = "Customize";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "Customize fields displayed in pivot grid.";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.btnMainGridCustomization.SuperTip = superToolTip7;
            this.btnMainGridCustomization.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMainGridCustomization_ItemClick);
            // 
            // btnMainFormatConditions
            // 
            this.btnMainFormatConditions.Caption = "Format";
            this.btnMainFormatConditions.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.palette_16;
            this.btnMainFormatConditions.Id = 7;
            this.btnMainFormatConditions.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.palette_32;
            this.btnMainFormatConditions.Name = "btnMainFormatConditions";
            toolTipTitleItem8.Text = "Format conditions";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "View or modify format conditions.";
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem8);
            this.btnMainFormatConditions.SuperTip = superToolTip8;
            this.btnMainFormatConditions.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMainFormatConditions_ItemClick);
            // 
            // btnPreview
            // 
            this.btnPreview.Caption = "Preview";
            this.btnPreview.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.preview_16;
            this.btnPreview.Id = 2;
            this.btnPreview.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P));
            this.btnPreview.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.preview_32;
            this.btnPreview.Name = "btnPreview";
            toolTipTitleItem9.Text = "Preview";
            toolTipItem9.LeftIndent = 6;
            toolTipItem9.Text = "Print preview or print pivot grid.";
            superToolTip9.Items.Add(toolTipTitleItem9);
            superToolTip9.Items.Add(toolTipItem9);
            this.btnPreview.SuperTip = superToolTip9;
            this.btnPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPreview_ItemClick);
            // 
            // ribbonPageGroupMainEdit
            // 
            this.ribbonPageGroupMainEdit.ItemLinks.Add(this.btnEditCopySelection);
            this.ribbonPageGroupMainEdit.ItemLinks.Add(this.btnEditInExcel, true);
            this.ribbonPageGroupMainEdit.Name = "ribbonPageGroupMainEdit";
            this.ribbonPageGroupMainEdit.ShowCaptionButton = false;
            this.ribbonPageGroupMainEdit.Text = "Edit";
            // 
            // btnEditCopySelection
            // 
            this.btnEditCopySelection.ActAsDropDown = true;
            this.btnEditCopySelection.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnEditCopySelection.Caption = "Copy selection";
            this.btnEditCopySelection.Description = "Copy selection";
            this.btnEditCopySelection.DropDownControl = this.popupCopy;
            this.btnEditCopySelection.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.copy_zoom_16;
            this.btnEditCopySelection.Id = 52;
            this.btnEditCopySelection.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.copy_zoom_32;
            this.btnEditCopySelection.Name = "btnEditCopySelection";
            toolTipTitleItem10.Text = "Copy selection";
            toolTipItem10.LeftIndent = 6;
            toolTipItem10.Text = "Copy selected cells";
            superToolTip10.Items.Add(toolTipTitleItem10);
            superToolTip10.Items.Add(toolTipItem10);
            this.btnEditCopySelection.SuperTip = superToolTip10;
            this.btnEditCopySelection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CopyWithoutFieldValues);
            // 
            // popupCopy
            // 
            this.popupCopy.ItemLinks.Add(this.btnEditCopyAll);
            this.popupCopy.ItemLinks.Add(this.btnEditCopySelectionWithHeaders);
            this.popupCopy.Name = "popupCopy";
            this.popupCopy.Ribbon = this.ribbon;
            // 
            // btnEditCopyAll
            // 
            this.btnEditCopyAll.Caption = "Copy all";
            this.btnEditCopyAll.Description = "Copy all";
            this.btnEditCopyAll.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.copy_16;
            this.btnEditCopyAll.Id = 53;
            this.btnEditCopyAll.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C));
            this.btnEditCopyAll.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.copy_32;
            this.btnEditCopyAll.Name = "btnEditCopyAll";
            toolTipTitleItem11.Text = "Copy all";
            toolTipItem11.LeftIndent = 6;
            toolTipItem11.Text = "Copy all cells";
            superToolTip11.Items.Add(toolTipTitleItem11);
            superToolTip11.Items.Add(toolTipItem11);
            this.btnEditCopyAll.SuperTip = superToolTip11;
            this.btnEditCopyAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCopyAllClick);
            // 
            // btnEditCopySelectionWithHeaders
            // 
            this.btnEditCopySelectionWithHeaders.Caption = "Copy selection with headers";
            this.btnEditCopySelectionWithHeaders.Description = "Copy selected cells with headers";
            this.btnEditCopySelectionWithHeaders.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.copy_write_16;
            this.btnEditCopySelectionWithHeaders.Id = 55;
            this.btnEditCopySelectionWithHeaders.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.copy_write_32;
            this.btnEditCopySelectionWithHeaders.Name = "btnEditCopySelectionWithHeaders";
            toolTipTitleItem12.Text = "Copy selection with headers";
            toolTipItem12.LeftIndent = 6;
            toolTipItem12.Text = "Copy selected cells with their headers";
            superToolTip12.Items.Add(toolTipTitleItem12);
            superToolTip12.Items.Add(toolTipItem12);
            this.btnEditCopySelectionWithHeaders.SuperTip = superToolTip12;
            this.btnEditCopySelectionWithHeaders.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CopyWithFieldValues);
            // 
            // btnEditInExcel
            // 
            this.btnEditInExcel.Caption = "Edit in Excel";
            this.btnEditInExcel.Description = "Edit in Excel";
            this.btnEditInExcel.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.xls_write_16;
            this.btnEditInExcel.Id = 54;
            this.btnEditInExcel.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E));
            this.btnEditInExcel.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.xls_write_32;
            this.btnEditInExcel.Name = "btnEditInExcel";
            toolTipTitleItem13.Text = "Edit in Excel";
            toolTipItem13.LeftIndent = 6;
            toolTipItem13.Text = "Process pivot data in Excel";
            superToolTip13.Items.Add(toolTipTitleItem13);
            superToolTip13.Items.Add(toolTipItem13);
            this.btnEditInExcel.SuperTip = superToolTip13;
            this.btnEditInExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportToExcel);
            // 
            // ribbonPageGroupMainExport
            // 
            this.ribbonPageGroupMainExport.ItemLinks.Add(this.galleryExport);
            this.ribbonPageGroupMainExport.Name = "ribbonPageGroupMainExport";
            this.ribbonPageGroupMainExport.ShowCaptionButton = false;
            this.ribbonPageGroupMainExport.Text = "Export";
            // 
            // galleryExport
            // 
            this.galleryExport.Caption = "Export";
            // 
            // 
            // 
            this.galleryExport.Gallery.ColumnCount = 3;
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
            this.galleryExport.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            galleryItemGroup1});
            this.galleryExport.Gallery.HoverImages = this.smallImages;
            this.galleryExport.Gallery.Images = this.largeImages;
            this.galleryExport.Gallery.ShowItemText = true;
            this.galleryExport.Id = 3;
            this.galleryExport.Name = "galleryExport";
            this.galleryExport.GalleryItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.galleryMainExport_GalleryItemClick);
            // 
            // ribbonPageDetails
            // 
            this.ribbonPageDetails.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupDetailsTools,
            this.ribbonPageGroupDetailsExport});
            this.ribbonPageDetails.Name = "ribbonPageDetails";
            this.ribbonPageDetails.Text = "Details";
            // 
            // ribbonPageGroupDetailsTools
            // 
            this.ribbonPageGroupDetailsTools.ItemLinks.Add(this.btnDetailsPopulateDetails);
            this.ribbonPageGroupDetailsTools.ItemLinks.Add(this.btnDetailsReload);
            this.ribbonPageGroupDetailsTools.ItemLinks.Add(this.btnDetailsProperties, true);
            this.ribbonPageGroupDetailsTools.ItemLinks.Add(this.btnDetailsFormat, true);
            this.ribbonPageGroupDetailsTools.ItemLinks.Add(this.btnDetailsPreview, true);
            this.ribbonPageGroupDetailsTools.ItemLinks.Add(this.btnDetailsReport);
            this.ribbonPageGroupDetailsTools.ItemLinks.Add(this.barDetailsEditInExcel);
            this.ribbonPageGroupDetailsTools.Name = "ribbonPageGroupDetailsTools";
            this.ribbonPageGroupDetailsTools.ShowCaptionButton = false;
            this.ribbonPageGroupDetailsTools.Text = "Tools";
            // 
            // btnDetailsPopulateDetails
            // 
            this.btnDetailsPopulateDetails.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnDetailsPopulateDetails.Caption = "Populate details";
            this.btnDetailsPopulateDetails.Description = "Populate grid with details";
            this.btnDetailsPopulateDetails.Down = true;
            this.btnDetailsPopulateDetails.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.atribute_16;
            this.btnDetailsPopulateDetails.Id = 56;
            this.btnDetailsPopulateDetails.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.atribute_32;
            this.btnDetailsPopulateDetails.Name = "btnDetailsPopulateDetails";
            toolTipTitleItem23.Text = "Populate details";
            toolTipItem23.LeftIndent = 6;
            toolTipItem23.Text = "Populate grid with details. Disable when details are not needed and pivot grid re" +
                "sponses slow.";
            superToolTip23.Items.Add(toolTipTitleItem23);
            superToolTip23.Items.Add(toolTipItem23);
            this.btnDetailsPopulateDetails.SuperTip = superToolTip23;
            this.btnDetailsPopulateDetails.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPopulateDetailsClick);
            // 
            // btnDetailsReload
            // 
            this.btnDetailsReload.Caption = "Reload details";
            this.btnDetailsReload.Description = "Reload data in details grid";
            this.btnDetailsReload.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.atribute_reload_16;
            this.btnDetailsReload.Id = 57;
            this.btnDetailsReload.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.atribute_reload_32;
            this.btnDetailsReload.Name = "btnDetailsReload";
            toolTipTitleItem24.Text = "Reload details";
            toolTipItem24.LeftIndent = 6;
            toolTipItem24.Text = "Reload data in details grid";
            superToolTip24.Items.Add(toolTipTitleItem24);
            superToolTip24.Items.Add(toolTipItem24);
            this.btnDetailsReload.SuperTip = superToolTip24;
            this.btnDetailsReload.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RefreshGrid);
            // 
            // btnDetailsProperties
            // 
            this.btnDetailsProperties.ActAsDropDown = true;
            this.btnDetailsProperties.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnDetailsProperties.Caption = "Properties";
            this.btnDetailsProperties.DropDownControl = this.popupDetailsGridProperties;
            this.btnDetailsProperties.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.table_properties_16;
            this.btnDetailsProperties.Id = 9;
            this.btnDetailsProperties.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.table_properties_32;
            this.btnDetailsProperties.Name = "btnDetailsProperties";
            toolTipTitleItem25.Text = "Properties";
            toolTipItem25.LeftIndent = 6;
            toolTipItem25.Text = "View or modify details grid properties.";
            superToolTip25.Items.Add(toolTipTitleItem25);
            superToolTip25.Items.Add(toolTipItem25);
            this.btnDetailsProperties.SuperTip = superToolTip25;
            // 
            // popupDetailsGridProperties
            // 
            this.popupDetailsGridProperties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupDetailsGridProperties.CloseOnOuterMouseClick = false;
            this.popupDetailsGridProperties.Controls.Add(this.propertyDetailsGridProperties);
            this.popupDetailsGridProperties.Location = new System.Drawing.Point(352, 152);
            this.popupDetailsGridProperties.Name = "popupDetailsGridProperties";
            this.popupDetailsGridProperties.Size = new System.Drawing.Size(288, 320);
            this.popupDetailsGridProperties.TabIndex = 18;
            this.popupDetailsGridProperties.Visible = false;
            // 
            // propertyDetailsGridProperties
            // 
            this.propertyDetailsGridProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyDetailsGridProperties.Location = new System.Drawing.Point(0, 0);
            this.propertyDetailsGridProperties.Name = "propertyDetailsGridProperties";
            this.propertyDetailsGridProperties.SelectedObject = null;
            this.propertyDetailsGridProperties.SelectedObjects = new object[0];
            this.propertyDetailsGridProperties.Size = new System.Drawing.Size(288, 320);
            this.propertyDetailsGridProperties.TabIndex = 0;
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
            // btnDetailsPreview
            // 
            this.btnDetailsPreview.Caption = "Preview";
            this.btnDetailsPreview.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.preview_16;
            this.btnDetailsPreview.Id = 11;
            this.btnDetailsPreview.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.preview_32;
            this.btnDetailsPreview.Name = "btnDetailsPreview";
            toolTipTitleItem27.Text = "Preview";
            toolTipItem27.LeftIndent = 6;
            toolTipItem27.Text = "Print preview or print details grid.";
            superToolTip27.Items.Add(toolTipTitleItem27);
            superToolTip27.Items.Add(toolTipItem27);
            this.btnDetailsPreview.SuperTip = superToolTip27;
            this.btnDetailsPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowDetailsGridPreview);
            // 
            // btnDetailsReport
            // 
            this.btnDetailsReport.Caption = "Report";
            this.btnDetailsReport.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.catalog_32;
            this.btnDetailsReport.Id = 50;
            this.btnDetailsReport.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R));
            this.btnDetailsReport.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.catalog_32;
            this.btnDetailsReport.Name = "btnDetailsReport";
            toolTipTitleItem28.Text = "Report";
            toolTipItem28.LeftIndent = 6;
            toolTipItem28.Text = "Generate report from details grid.";
            superToolTip28.Items.Add(toolTipTitleItem28);
            superToolTip28.Items.Add(toolTipItem28);
            this.btnDetailsReport.SuperTip = superToolTip28;
            this.btnDetailsReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowPivotReport);
            // 
            // barDetailsEditInExcel
            // 
            this.barDetailsEditInExcel.Caption = "Edit in Excel";
            this.barDetailsEditInExcel.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.xls_write_16;
            this.barDetailsEditInExcel.Hint = "Edit details in Excel";
            this.barDetailsEditInExcel.Id = 58;
            this.barDetailsEditInExcel.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.xls_write_32;
            this.barDetailsEditInExcel.Name = "barDetailsEditInExcel";
            toolTipTitleItem29.Text = "Edit in Excel";
            toolTipItem29.LeftIndent = 6;
            toolTipItem29.Text = "Edit details in Excel.";
            superToolTip29.Items.Add(toolTipTitleItem29);
            superToolTip29.Items.Add(toolTipItem29);
            this.barDetailsEditInExcel.SuperTip = superToolTip29;
            this.barDetailsEditInExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportGridToExcel);
            // 
            // ribbonPageGroupDetailsExport
            // 
            this.ribbonPageGroupDetailsExport.ItemLinks.Add(this.galleryDetailsExport);
            this.ribbonPageGroupDetailsExport.Name = "ribbonPageGroupDetailsExport";
            this.ribbonPageGroupDetailsExport.ShowCaptionButton = false;
            this.ribbonPageGroupDetailsExport.Text = "Export";
            // 
            // galleryDetailsExport
            // 
            this.galleryDetailsExport.Caption = "Export";
            // 
            // 
            // 
            this.galleryDetailsExport.Gallery.ColumnCount = 3;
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
            this.galleryDetailsExport.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            galleryItemGroup2});
            this.galleryDetailsExport.Gallery.HoverImages = this.smallImages;
            this.galleryDetailsExport.Gallery.Images = this.largeImages;
            this.galleryDetailsExport.Gallery.ShowItemText = true;
            this.galleryDetailsExport.Id = 12;
            this.galleryDetailsExport.Name = "galleryDetailsExport";
            this.galleryDetailsExport.GalleryItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.ExecuteGridPrintCommand);
            // 
            // ribbonPageChart
            // 
            this.ribbonPageChart.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupChartTools,
            this.ribbonPageGroupChartExport,
            this.ribbonPageGroupChartView});
            this.ribbonPageChart.Name = "ribbonPageChart";
            this.ribbonPageChart.Text = "Chart";
            // 
            // ribbonPageGroupChartTools
            // 
            this.ribbonPageGroupChartTools.ItemLinks.Add(this.btnChartWizard);
            this.ribbonPageGroupChartTools.ItemLinks.Add(this.btnChartPreview);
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
            // btnChartPreview
            // 
            this.btnChartPreview.Caption = "Preview";
            this.btnChartPreview.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.preview_16;
            this.btnChartPreview.Hint = "Print preview or print chart.";
            this.btnChartPreview.Id = 14;
            this.btnChartPreview.LargeGlyph = global::DordaTro.Plugins.Pivot.PivotHostResources.preview_32;
            this.btnChartPreview.Name = "btnChartPreview";
            toolTipTitleItem40.Text = "Preview";
            toolTipItem40.LeftIndent = 6;
            toolTipItem40.Text = "Print preview or print chart.";
            superToolTip40.Items.Add(toolTipTitleItem40);
            superToolTip40.Items.Add(toolTipItem40);
            this.btnChartPreview.SuperTip = superToolTip40;
            this.btnChartPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ChartsPreview);
            // 
            // ribbonPageGroupChartExport
            // 
            this.ribbonPageGroupChartExport.ItemLinks.Add(this.galleryChartExport);
            this.ribbonPageGroupChartExport.Name = "ribbonPageGroupChartExport";
            this.ribbonPageGroupChartExport.ShowCaptionButton = false;
            this.ribbonPageGroupChartExport.Text = "Export";
            // 
            // galleryChartExport
            // 
            this.galleryChartExport.Caption = "Export";
            // 
            // 
            // 
            this.galleryChartExport.Gallery.ColumnCount = 3;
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
            this.galleryChartExport.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            galleryItemGroup3});
            this.galleryChartExport.Gallery.HoverImages = this.smallImages;
            this.galleryChartExport.Gallery.Images = this.largeImages;
            this.galleryChartExport.Gallery.ShowItemText = true;
            this.galleryChartExport.Id = 15;
            this.galleryChartExport.Name = "galleryChartExport";
            this.galleryChartExport.GalleryItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.ExecuteChartPrintCommand);
            // 
            // ribbonPageGroupChartView
            // 
            this.ribbonPageGroupChartView.ItemLinks.Add(this.checkChartDataVertical);
            this.ribbonPageGroupChartView.ItemLinks.Add(this.checkChartSelectionOnly);
            this.ribbonPageGroupChartView.ItemLinks.Add(this.checkChartColumnTotals, true);
            this.ribbonPageGroupChartView.ItemLinks.Add(this.checkChartColumnCustomTotals);
            this.ribbonPageGroupChartView.ItemLinks.Add(this.checkChartColumnGrandTotals);
            this.ribbonPageGroupChartView.ItemLinks.Add(this.checkChartRowTotals, true);
            this.ribbonPageGroupChartView.ItemLinks.Add(this.checkChartRowCustomTotals);
            this.ribbonPageGroupChartView.ItemLinks.Add(this.checkChartRowGrandTotals);
            this.ribbonPageGroupChartView.Name = "ribbonPageGroupChartView";
            this.ribbonPageGroupChartView.ShowCaptionButton = false;
            toolTipTitleItem50.Text = "View";
            toolTipItem50.LeftIndent = 6;
            toolTipItem50.Text = "Chart view properties.";
            superToolTip50.Items.Add(toolTipTitleItem50);
            superToolTip50.Items.Add(toolTipItem50);
            this.ribbonPageGroupChartView.SuperTip = superToolTip50;
            this.ribbonPageGroupChartView.Text = "View";
            // 
            // checkChartDataVertical
            // 
            this.checkChartDataVertical.Caption = "Data vertical";
            this.checkChartDataVertical.Checked = true;
            this.checkChartDataVertical.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.column_16;
            this.checkChartDataVertical.Hint = "Whether PivotGrid columns or rows are represented by series in a chart control.";
            this.checkChartDataVertical.Id = 20;
            this.checkChartDataVertical.Name = "checkChartDataVertical";
            this.checkChartDataVertical.SmallWithTextWidth = 120;
            toolTipTitleItem51.Text = "Data vertical";
            toolTipItem51.LeftIndent = 6;
            toolTipItem51.Text = "Whether PivotGrid columns or rows are represented by series in a chart control.";
            superToolTip51.Items.Add(toolTipTitleItem51);
            superToolTip51.Items.Add(toolTipItem51);
            this.checkChartDataVertical.SuperTip = superToolTip51;
            this.checkChartDataVertical.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.SetProvideDataByColumns);
            // 
            // checkChartSelectionOnly
            // 
            this.checkChartSelectionOnly.Caption = "Selection only";
            this.checkChartSelectionOnly.Checked = true;
            this.checkChartSelectionOnly.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.field_16;
            this.checkChartSelectionOnly.Hint = "Whether a chart control must display selected cells or all the data of the PivotG" +
                "rid control.";
            this.checkChartSelectionOnly.Id = 21;
            this.checkChartSelectionOnly.Name = "checkChartSelectionOnly";
            this.checkChartSelectionOnly.SmallWithTextWidth = 120;
            toolTipTitleItem52.Text = "Selection only";
            toolTipItem52.LeftIndent = 6;
            toolTipItem52.Text = "Whether a chart control must display selected cells or all the data of the PivotG" +
                "rid control.";
            superToolTip52.Items.Add(toolTipTitleItem52);
            superToolTip52.Items.Add(toolTipItem52);
            this.checkChartSelectionOnly.SuperTip = superToolTip52;
            this.checkChartSelectionOnly.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.SetChartSelectionOnly);
            // 
            // checkChartColumnTotals
            // 
            this.checkChartColumnTotals.Caption = "Columns totals";
            this.checkChartColumnTotals.Checked = true;
            this.checkChartColumnTotals.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.basket_16;
            this.checkChartColumnTotals.Hint = "Whether data of column totals is displayed in a chart control.";
            this.checkChartColumnTotals.Id = 22;
            this.checkChartColumnTotals.Name = "checkChartColumnTotals";
            this.checkChartColumnTotals.SmallWithTextWidth = 140;
            toolTipTitleItem53.Text = "Columns totals";
            toolTipItem53.LeftIndent = 6;
            toolTipItem53.Text = "Whether data of column totals is displayed in a chart control.";
            superToolTip53.Items.Add(toolTipTitleItem53);
            superToolTip53.Items.Add(toolTipItem53);
            this.checkChartColumnTotals.SuperTip = superToolTip53;
            this.checkChartColumnTotals.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.SetProvideColumnTotals);
            // 
            // checkChartColumnCustomTotals
            // 
            this.checkChartColumnCustomTotals.Caption = "Columns custom totals";
            this.checkChartColumnCustomTotals.Checked = true;
            this.checkChartColumnCustomTotals.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.basket_config_16;
            this.checkChartColumnCustomTotals.Hint = "Whether data of column totals is displayed in a chart control.";
            this.checkChartColumnCustomTotals.Id = 23;
            this.checkChartColumnCustomTotals.Name = "checkChartColumnCustomTotals";
            this.checkChartColumnCustomTotals.SmallWithTextWidth = 140;
            toolTipTitleItem54.Text = "Columns custom totals";
            toolTipItem54.LeftIndent = 6;
            toolTipItem54.Text = "Whether data of column totals is displayed in a chart control.";
            superToolTip54.Items.Add(toolTipTitleItem54);
            superToolTip54.Items.Add(toolTipItem54);
            this.checkChartColumnCustomTotals.SuperTip = superToolTip54;
            this.checkChartColumnCustomTotals.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.SetProvideColumnCustomTotals);
            // 
            // checkChartColumnGrandTotals
            // 
            this.checkChartColumnGrandTotals.Caption = "Columns grand totals";
            this.checkChartColumnGrandTotals.Checked = true;
            this.checkChartColumnGrandTotals.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.shoppingcart_16;
            this.checkChartColumnGrandTotals.Hint = "Whether data of column totals is displayed in a chart control.";
            this.checkChartColumnGrandTotals.Id = 24;
            this.checkChartColumnGrandTotals.Name = "checkChartColumnGrandTotals";
            this.checkChartColumnGrandTotals.SmallWithTextWidth = 140;
            toolTipTitleItem55.Text = "Columns grand totals";
            toolTipItem55.LeftIndent = 6;
            toolTipItem55.Text = "Whether data of column totals is displayed in a chart control.";
            superToolTip55.Items.Add(toolTipTitleItem55);
            superToolTip55.Items.Add(toolTipItem55);
            this.checkChartColumnGrandTotals.SuperTip = superToolTip55;
            this.checkChartColumnGrandTotals.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.SetProvideColumnGrandTotals);
            // 
            // checkChartRowTotals
            // 
            this.checkChartRowTotals.Caption = "Rows totals";
            this.checkChartRowTotals.Checked = true;
            this.checkChartRowTotals.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.basket_16;
            this.checkChartRowTotals.Hint = "Whether data of row totals is displayed in a chart control.";
            this.checkChartRowTotals.Id = 25;
            this.checkChartRowTotals.Name = "checkChartRowTotals";
            this.checkChartRowTotals.SmallWithTextWidth = 140;
            toolTipTitleItem56.Text = "Rows totals";
            toolTipItem56.LeftIndent = 6;
            toolTipItem56.Text = "Whether data of row totals is displayed in a chart control.";
            superToolTip56.Items.Add(toolTipTitleItem56);
            superToolTip56.Items.Add(toolTipItem56);
            this.checkChartRowTotals.SuperTip = superToolTip56;
            this.checkChartRowTotals.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.SetProvideRowTotals);
            // 
            // checkChartRowCustomTotals
            // 
            this.checkChartRowCustomTotals.Caption = "Rows custom totals";
            this.checkChartRowCustomTotals.Checked = true;
            this.checkChartRowCustomTotals.Glyph = global::DordaTro.Plugins.Pivot.PivotHostResources.basket_config_16;
            this.checkChartRowCustomTotals.Hint = "Whether data of row custom totals should be displayed in a chart control. ";
            this.checkChartRowCustomTotals.Id = 26;
            this.checkChartRowCustomTotals.Name = "checkChartRowCustomTotals";
            this.checkChartRowCustomTotals.SmallWithTextWidth = 140;
            toolTipTitleItem57.Text = "Rows custom totals";
            toolTipItem57.LeftIndent = 6;
            toolTipItem57.Text = "Whether data of row custom totals should be displayed in a chart control. ";
            superToolTip57.Items.Add(toolTipTitleItem57);
            superToolTip57.Items.Add(toolTipItem57);
            this.checkChartRowCustomTotals.SuperTip = superToolTip57;
            this.checkChartRowCustomTotals.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.SetProvideRowCustomTotals);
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
            // barButtonGroupChartData
            // 
            this.barButtonGroupChartData.Caption = "Data";
            this.barButtonGroupChartData.Id = 17;
            this.barButtonGroupChartData.ItemLinks.Add(this.checkChartDataVertical);
            this.barButtonGroupChartData.ItemLinks.Add(this.checkChartSelectionOnly);
            this.barButtonGroupChartData.Name = "barButtonGroupChartData";
            // 
            // barButtonGroupChartColumn
            // 
            this.barButtonGroupChartColumn.Caption = "Column";
            this.barButtonGroupChartColumn.Id = 18;
            this.barButtonGroupChartColumn.ItemLinks.Add(this.checkChartColumnTotals);
            this.barButtonGroupChartColumn.ItemLinks.Add(this.checkChartColumnCustomTotals);
            this.barButtonGroupChartColumn.ItemLinks.Add(this.checkChartColumnGrandTotals);
            this.barButtonGroupChartColumn.Name = "barButtonGroupChartColumn";
            // 
            // barButtonGroupRow
            // 
            this.barButtonGroupRow.Caption = "Row";
            this.barButtonGroupRow.Id = 19;
            this.barButtonGroupRow.ItemLinks.Add(this.checkChartRowTotals);
            this.barButtonGroupRow.ItemLinks.Add(this.checkChartRowCustomTotals);
            this.barButtonGroupRow.ItemLinks.Add(this.checkChartRowGrandTotals);
            this.barButtonGroupRow.Name = "barButtonGroupRow";
            // 
            // dockManager
            // 
            this.dockManager.Form = this;
            this.dockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockDetails,
            this.dockChart});
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // dockDetails
            // 
            this.dockDetails.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(251)))));
            this.dockDetails.Appearance.Options.UseBackColor = true;
            this.dockDetails.Controls.Add(this.containerGridDetails);
            this.dockDetails.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockDetails.ID = new System.Guid("3a749c0a-1b55-4976-81c2-dc70927e388f");
            this.dockDetails.Location = new System.Drawing.Point(712, 49);
            this.dockDetails.Name = "dockDetails";
            this.dockDetails.Options.ShowCloseButton = false;
            this.dockDetails.OriginalSize = new System.Drawing.Size(200, 200);
            this.dockDetails.Size = new System.Drawing.Size(200, 474);
            this.dockDetails.Text = "Details";
            this.dockDetails.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.OutputPanel_VisibilityChanged);
            this.dockDetails.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnDetailsDockMouseDownHidePopups);
            // 
            // containerGridDetails
            // 
            this.containerGridDetails.Controls.Add(this.gridDetailsSplitContainer);
            this.containerGridDetails.Location = new System.Drawing.Point(4, 23);
            this.containerGridDetails.Name = "containerGridDetails";
            this.containerGridDetails.Size = new System.Drawing.Size(192, 447);
            this.containerGridDetails.TabIndex = 0;
            // 
            // gridDetailsSplitContainer
            // 
            this.gridDetailsSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDetailsSplitContainer.Grid = this.gridDetails;
            this.gridDetailsSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.gridDetailsSplitContainer.Name = "gridDetailsSplitContainer";
            this.gridDetailsSplitContainer.Panel1.Controls.Add(this.gridDetails);
            this.gridDetailsSplitContainer.Size = new System.Drawing.Size(192, 447);
            this.gridDetailsSplitContainer.TabIndex = 0;
            this.gridDetailsSplitContainer.SplitViewCreated += new System.EventHandler(this.SyncEmbeddedNavigator);
            // 
            // gridDetails
            // 
            this.gridDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDetails.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridDetails.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridDetails.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridDetails.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridDetails.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridDetails.Location = new System.Drawing.Point(0, 0);
            this.gridDetails.MainView = this.viewDetails;
            this.gridDetails.Name = "gridDetails";
            this.gridDetails.Size = new System.Drawing.Size(192, 447);
            this.gridDetails.TabIndex = 9;
            this.gridDetails.UseEmbeddedNavigator = true;
            this.gridDetails.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewDetails});
            this.gridDetails.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnDetailsGridMouseDownHidePopups);
            // 
            // viewDetails
            // 
            this.viewDetails.GridControl = this.gridDetails;
            this.viewDetails.Name = "viewDetails";
            this.viewDetails.OptionsBehavior.AllowIncrementalSearch = true;
            this.viewDetails.OptionsBehavior.Editable = false;
            this.viewDetails.OptionsView.ColumnAutoWidth = false;
            this.viewDetails.OptionsView.ShowAutoFilterRow = true;
            this.viewDetails.OptionsView.ShowFooter = true;
            this.viewDetails.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.viewDetails_CustomColumnSort);
            // 
            // dockChart
            // 
            this.dockChart.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(251)))));
            this.dockChart.Appearance.Options.UseBackColor = true;
            this.dockChart.Controls.Add(this.containerChart);
            this.dockChart.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.dockChart.ID = new System.Guid("08fd81bc-3628-45a8-b8d1-51cb1c5bd3a7");
            this.dockChart.Location = new System.Drawing.Point(0, 323);
            this.dockChart.Name = "dockChart";
            this.dockChart.Options.ShowCloseButton = false;
            this.dockChart.OriginalSize = new System.Drawing.Size(200, 200);
            this.dockChart.Size = new System.Drawing.Size(712, 200);
            this.dockChart.Text = "Chart";
            this.dockChart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChartDockMouseDownHidePopups);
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
            this.chart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnChartControlMouseDownHidePopups);
            // 
            // PivotHost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(912, 554);
            this.Controls.Add(this.popupDetailsGridProperties);
            this.Controls.Add(this.popupMainGridProperties);
            this.Controls.Add(this.pivotGrid);
            this.Controls.Add(this.dockChart);
            this.Controls.Add(this.dockDetails);
            this.KeyPreview = true;
            this.Name = "PivotHost";
            this.Text = "Pivot Grid";
            this.Load += new System.EventHandler(this.HideDockPanels);
            this.Controls.SetChildIndex(this.ribbon, 0);
            this.Controls.SetChildIndex(this.ribbonStatusBar, 0);
            this.Controls.SetChildIndex(this.dockDetails, 0);
            this.Controls.SetChildIndex(this.dockChart, 0);
            this.Controls.SetChildIndex(this.pivotGrid, 0);
            this.Controls.SetChildIndex(this.popupMainGridProperties, 0);
            this.Controls.SetChildIndex(this.popupDetailsGridProperties, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smallImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.largeImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMainGridProperties)).EndInit();
            this.popupMainGridProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupCopy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupDetailsGridProperties)).EndInit();
            this.popupDetailsGridProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.dockDetails.ResumeLayout(false);
            this.containerGridDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDetailsSplitContainer)).EndInit();
            this.gridDetailsSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewDetails)).EndInit();
            this.dockChart.ResumeLayout(false);
            this.containerChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
