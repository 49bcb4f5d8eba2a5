using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraRichEdit;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;

namespace DordaTro.Dialogs
{
    public partial class PrintPreviewForm : BaseRibbonForm
    {
        #region Inner Methods

        /// <summary>
        /// Components are created first and configured between BeginInit and EndInit, so their
        /// cross-references are all set before initialization ends. Most command items start
        /// disabled and are bound to ribbonController through ContextSpecifier.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintPreviewForm));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.applicationMenu = new DevExpress.XtraBars.Ribbon.ApplicationMenu();
            this.btnTemplate = new DevExpress.XtraBars.BarButtonItem();
            this.previewItem05 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.ribbonController = new DevExpress.XtraPrinting.Preview.PrintRibbonController();
            this.PrintControl = new DevExpress.XtraPrinting.Control.PrintControl();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.staticItem = new DevExpress.XtraPrinting.Preview.PrintPreviewStaticItem();
            this.statusItem = new DevExpress.XtraBars.BarStaticItem();
            this.progressItem = new DevExpress.XtraPrinting.Preview.ProgressBarEditItem();
            this.progressBarRepository = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.previewItem46 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.actionItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.staticItem2 = new DevExpress.XtraPrinting.Preview.PrintPreviewStaticItem();
            this.zoomTrackItem = new DevExpress.XtraPrinting.Preview.ZoomTrackBarEditItem();
            this.zoomTrackRepository = new DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar();
            this.previewItem06 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem23 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem24 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.btnCloseAndSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnClose = new DevExpress.XtraBars.BarButtonItem();
            this.btnBookmarks = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.btnFind = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem04 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem07 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem08 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem09 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem10 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem11 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem12 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem13 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem14 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem15 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.btnFirstPage = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.btnPreviousPage = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.btnNextPage = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.btnLastPage = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem20 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem21 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem22 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem25 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem26 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem27 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem28 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem29 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem30 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem31 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem32 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem33 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem34 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem35 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem36 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem37 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem38 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem39 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem40 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem41 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem42 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem43 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem44 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previewItem45 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.btnRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.parametersItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.btnDocumentHeader = new DevExpress.XtraBars.BarButtonItem();
            this.btnDocumentFooter = new DevExpress.XtraBars.BarButtonItem();
            this.printPreviewPage = new DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPage();
            this.previewGroup1 = new DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup();
            this.previewGroup2 = new DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup();
            this.previewGroup4 = new DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup();
            this.previewGroup5 = new DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup();
            this.previewGroup7 = new DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup();
            this.ribbonPageAppearance = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupFraming = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.previewGroup3 = new DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup();
            this.previewGroup6 = new DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup();
            this.clientPanel = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarRepository)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackRepository)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).BeginInit();
            this.clientPanel.SuspendLayout();
            this.SuspendLayout();

            // ribbon
            this.ribbon.ApplicationButtonDropDownControl = this.applicationMenu;
            this.ribbon.ApplicationButtonText = null;
            this.ribbon.ApplicationIcon = DialogResources.knowledge_base_16;
            this.ribbon.AutoSizeItems = true;
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.ExpandCollapseItem.Name = "";
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                this.ribbon.ExpandCollapseItem,
                this.btnBookmarks,
                this.btnFind,
                this.previewItem04,
                this.previewItem05,
                this.previewItem06,
                this.previewItem07,
                this.previewItem08,
                this.previewItem09,
                this.previewItem10,
                this.previewItem11,
                this.previewItem12,
                this.previewItem13,
                this.previewItem14,
                this.previewItem15,
                this.btnFirstPage,
                this.btnPreviousPage,
                this.btnNextPage,
                this.btnLastPage,
                this.previewItem20,
                this.previewItem21,
                this.previewItem22,
                this.previewItem23,
                this.previewItem24,
                this.previewItem25,
                this.previewItem26,
                this.previewItem27,
                this.previewItem28,
                this.previewItem29,
                this.previewItem30,
                this.previewItem31,
                this.previewItem32,
                this.previewItem33,
                this.previewItem34,
                this.previewItem35,
                this.previewItem36,
                this.previewItem37,
                this.previewItem38,
                this.previewItem39,
                this.previewItem40,
                this.previewItem41,
                this.previewItem42,
                this.previewItem43,
                this.previewItem44,
                this.previewItem45,
                this.btnRefresh,
                this.parametersItem,
                this.staticItem,
                this.statusItem,
                this.progressItem,
                this.previewItem46,
                this.actionItem1,
                this.staticItem2,
                this.zoomTrackItem,
                this.btnDocumentHeader,
                this.btnDocumentFooter,
                this.btnTemplate,
                this.btnClose,
                this.btnCloseAndSave});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 15;
            this.ribbon.Name = "ribbon";
            this.ribbon.PageHeaderItemLinks.Add(this.btnFind);
            this.ribbon.PageHeaderItemLinks.Add(this.btnBookmarks);
            this.ribbon.PageHeaderItemLinks.Add(this.previewItem10, true);
            this.ribbon.PageHeaderItemLinks.Add(this.previewItem11);
            this.ribbon.PageHeaderItemLinks.Add(this.previewItem12);
            this.ribbon.PageHeaderItemLinks.Add(this.previewItem13, true);
            this.ribbon.PageHeaderItemLinks.Add(this.previewItem14);
            this.ribbon.PageHeaderItemLinks.Add(this.btnFirstPage, true);
            this.ribbon.PageHeaderItemLinks.Add(this.btnPreviousPage);
            this.ribbon.PageHeaderItemLinks.Add(this.btnNextPage);
            this.ribbon.PageHeaderItemLinks.Add(this.btnLastPage);
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
                this.printPreviewPage,
                this.ribbonPageAppearance});
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.progressBarRepository,
                this.zoomTrackRepository});
            this.ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
            this.ribbon.SelectedPage = this.printPreviewPage;
            this.ribbon.Size = new System.Drawing.Size(992, 150);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.Toolbar.ItemLinks.Add(this.previewItem05);
            this.ribbon.Toolbar.ItemLinks.Add(this.previewItem06);
            this.ribbon.Toolbar.ItemLinks.Add(this.previewItem04, true);
            this.ribbon.Toolbar.ItemLinks.Add(this.previewItem36, true);
            this.ribbon.Toolbar.ItemLinks.Add(this.previewItem42);
            this.ribbon.TransparentEditors = true;

            // applicationMenu
            this.applicationMenu.ItemLinks.Add(this.btnTemplate);
            this.applicationMenu.ItemLinks.Add(this.previewItem05, true);
            this.applicationMenu.ItemLinks.Add(this.previewItem06);
            this.applicationMenu.ItemLinks.Add(this.previewItem23, true);
            this.applicationMenu.ItemLinks.Add(this.previewItem24);
            this.applicationMenu.ItemLinks.Add(this.btnCloseAndSave, true);
            this.applicationMenu.ItemLinks.Add(this.btnClose);
            this.applicationMenu.MenuDrawMode = DevExpress.XtraBars.MenuDrawMode.LargeImagesTextDescription;
            this.applicationMenu.Name = "applicationMenu";
            this.applicationMenu.Ribbon = this.ribbon;

            // btnTemplate
            this.btnTemplate.Caption = "Template";
            this.btnTemplate.Description = "Template contains page size, header and footer.";
            this.btnTemplate.Enabled = false;
            this.btnTemplate.Glyph = DialogResources.template_16;
            this.btnTemplate.Id = 12;
            this.btnTemplate.LargeGlyph = DialogResources.template_32;
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.SuperTip = CreatePlainSuperTip("Print template", "Template contains page size, header and footer.");
            this.btnTemplate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnLoadTemplateClick);

            // previewItem05
            this.previewItem05.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.previewItem05.Caption = "Print";
            this.previewItem05.Command = PrintingSystemCommand.Print;
            this.previewItem05.ContextSpecifier = this.ribbonController;
            this.previewItem05.Description = "Select a printer, number of copies and other printing options before printing.";
            this.previewItem05.Enabled = false;
            this.previewItem05.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_Print;
            this.previewItem05.Id = 3;
            this.previewItem05.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_PrintLarge;
            this.previewItem05.Name = "printPreviewBarItem4";
            this.previewItem05.SuperTip = CreateSuperTip("Print (Ctrl+P)",
                "Select a printer, number of copies and other printing options before printing.");

            // ribbonController
            this.ribbonController.PrintControl = this.PrintControl;
            this.ribbonController.RibbonControl = this.ribbon;
            this.ribbonController.RibbonStatusBar = this.ribbonStatusBar;

            // PrintControl
            this.PrintControl.BackColor = System.Drawing.Color.Empty;
            this.PrintControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PrintControl.ForeColor = System.Drawing.Color.Empty;
            this.PrintControl.IsMetric = true;
            this.PrintControl.Location = new System.Drawing.Point(0, 0);
            this.PrintControl.Name = "PrintControl";
            this.PrintControl.Size = new System.Drawing.Size(992, 576);
            this.PrintControl.TabIndex = 0;
            this.PrintControl.TooltipFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.PrintControl.DocumentChanged += new System.EventHandler(this.OnPreviewShown);

            // ribbonStatusBar
            this.ribbonStatusBar.ItemLinks.Add(this.staticItem);
            this.ribbonStatusBar.ItemLinks.Add(this.statusItem, true);
            this.ribbonStatusBar.ItemLinks.Add(this.progressItem);
            this.ribbonStatusBar.ItemLinks.Add(this.previewItem46);
            this.ribbonStatusBar.ItemLinks.Add(this.actionItem1);
            this.ribbonStatusBar.ItemLinks.Add(this.staticItem2);
            this.ribbonStatusBar.ItemLinks.Add(this.zoomTrackItem);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 726);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(992, 23);

            // staticItem
            this.staticItem.Caption = "Page 0 of 0";
            this.staticItem.Id = 3;
            this.staticItem.LeftIndent = 1;
            this.staticItem.Name = "printPreviewStaticItem1";
            this.staticItem.RightIndent = 1;
            this.staticItem.TextAlignment = StringAlignment.Near;
            this.staticItem.Type = "PageOfPages";

            // statusItem
            this.statusItem.Id = 4;
            this.statusItem.Name = "barStaticItem1";
            this.statusItem.TextAlignment = StringAlignment.Near;

            // progressItem
            this.progressItem.ContextSpecifier = this.ribbonController;
            this.progressItem.Edit = this.progressBarRepository;
            this.progressItem.EditHeight = 12;
            this.progressItem.Id = 5;
            this.progressItem.Name = "progressBarEditItem1";
            this.progressItem.Visibility = BarItemVisibility.Never;
            this.progressItem.Width = 150;

            // progressBarRepository
            this.progressBarRepository.Name = "repositoryItemProgressBar1";
            this.progressBarRepository.UseParentBackground = true;

            // previewItem46
            this.previewItem46.Caption = "Stop";
            this.previewItem46.Command = PrintingSystemCommand.StopPageBuilding;
            this.previewItem46.ContextSpecifier = this.ribbonController;
            this.previewItem46.Enabled = false;
            this.previewItem46.Hint = "Stop";
            this.previewItem46.Id = 6;
            this.previewItem46.Name = "printPreviewBarItem2";
            this.previewItem46.Visibility = BarItemVisibility.Never;

            // actionItem1
            this.actionItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.actionItem1.Enabled = false;
            this.actionItem1.Id = 7;
            this.actionItem1.Name = "barButtonItem1";

            // staticItem2
            this.staticItem2.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.staticItem2.Caption = "100%";
            this.staticItem2.Id = 8;
            this.staticItem2.Name = "printPreviewStaticItem2";
            this.staticItem2.TextAlignment = StringAlignment.Near;
            this.staticItem2.Type = "ZoomFactorText";
            this.staticItem2.Width = 42;

            // zoomTrackItem
            this.zoomTrackItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.zoomTrackItem.ContextSpecifier = this.ribbonController;
            this.zoomTrackItem.Edit = this.zoomTrackRepository;
            this.zoomTrackItem.Enabled = false;
            this.zoomTrackItem.Id = 9;
            this.zoomTrackItem.Name = "zoomTrackBarEditItem1";
            this.zoomTrackItem.Range = new int[] {10, 500};
            this.zoomTrackItem.Width = 140;

            // zoomTrackRepository
            this.zoomTrackRepository.AllowFocused = false;
            this.zoomTrackRepository.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.zoomTrackRepository.Maximum = 180;
            this.zoomTrackRepository.Name = "repositoryItemZoomTrackBar1";
            this.zoomTrackRepository.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
            this.zoomTrackRepository.UseParentBackground = true;

            // previewItem06
            this.previewItem06.Caption = "Quick Print";
            this.previewItem06.Command = PrintingSystemCommand.PrintDirect;
            this.previewItem06.ContextSpecifier = this.ribbonController;
            this.previewItem06.Description = "Send the document directly to the default printer without making changes.";
            this.previewItem06.Enabled = false;
            this.previewItem06.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_PrintDirect;
            this.previewItem06.Id = 4;
            this.previewItem06.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_PrintDirectLarge;
            this.previewItem06.Name = "printPreviewBarItem5";
            this.previewItem06.SuperTip = CreateSuperTip("Quick Print",
                "Send the document directly to the default printer without making changes.");

            // previewItem23
            this.previewItem23.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.previewItem23.Caption = "Export To";
            this.previewItem23.Command = PrintingSystemCommand.ExportFile;
            this.previewItem23.ContextSpecifier = this.ribbonController;
            this.previewItem23.Description = "Export the current document in one of the available formats, and save it to the file on a disk.";
            this.previewItem23.Enabled = false;
            this.previewItem23.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_ExportFile;
            this.previewItem23.Id = 21;
            this.previewItem23.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_ExportFileLarge;
            this.previewItem23.Name = "printPreviewBarItem22";
            this.previewItem23.SuperTip = CreateSuperTip("Export To...",
                "Export the current document in one of the available formats, and save it to the file on a disk.");

            // previewItem24
            this.previewItem24.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.previewItem24.Caption = "E-Mail As";
            this.previewItem24.Command = PrintingSystemCommand.SendFile;
            this.previewItem24.ContextSpecifier = this.ribbonController;
            this.previewItem24.Description = "Export the current document in one of the available formats, and attach it to the e-mail.";
            this.previewItem24.Enabled = false;
            this.previewItem24.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_SendFile;
            this.previewItem24.Id = 22;
            this.previewItem24.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_SendFileLarge;
            this.previewItem24.Name = "printPreviewBarItem23";
            this.previewItem24.SuperTip = CreateSuperTip("E-Mail As...",
                "Export the current document in one of the available formats, and attach it to the e-mail.");

            // btnCloseAndSave
            this.btnCloseAndSave.Caption = "Save and Close";
            this.btnCloseAndSave.Description = "Close print preview of the document and save results";
            this.btnCloseAndSave.Glyph = DialogResources.door_save_16;
            this.btnCloseAndSave.Id = 14;
            this.btnCloseAndSave.LargeGlyph = DialogResources.door_save_32;
            this.btnCloseAndSave.Name = "btnCloseAndSave";
            this.btnCloseAndSave.SuperTip = CreateImageSuperTip("Save and close",
                "Close print preview of the document and save results", DialogResources.door_save_32);
            this.btnCloseAndSave.Visibility = BarItemVisibility.Never;
            this.btnCloseAndSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnOkClick);

            // btnClose
            this.btnClose.Caption = "Close";
            this.btnClose.Description = "Close pring preview of the document";
            this.btnClose.Glyph = DialogResources.door_16;
            this.btnClose.Id = 13;
            this.btnClose.LargeGlyph = DialogResources.door_32;
            this.btnClose.Name = "btnClose";
            this.btnClose.SuperTip = CreateImageSuperTip("Close",
                "Close print preview of the document", DialogResources.door_32);
            this.btnClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCancelClick);

            // btnBookmarks
            this.btnBookmarks.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.btnBookmarks.Caption = "Bookmarks";
            this.btnBookmarks.Command = PrintingSystemCommand.DocumentMap;
            this.btnBookmarks.ContextSpecifier = this.ribbonController;
            this.btnBookmarks.Enabled = false;
            this.btnBookmarks.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_DocumentMap;
            this.btnBookmarks.Id = 0;
            this.btnBookmarks.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_DocumentMapLarge;
            this.btnBookmarks.Name = "btnBookmarks";
            this.btnBookmarks.SuperTip = CreateSuperTip("Document Map",
                "Open the Document Map, which allows you to navigate through a structural view of the document.");

            // btnFind
            this.btnFind.Caption = "Find";
            this.btnFind.Command = PrintingSystemCommand.Find;
            this.btnFind.ContextSpecifier = this.ribbonController;
            this.btnFind.Enabled = false;
            this.btnFind.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_Find;
            this.btnFind.Id = 1;
            this.btnFind.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_FindLarge;
            this.btnFind.Name = "btnFind";
            this.btnFind.SuperTip = CreateSuperTip("Find", "Show the Find dialog to find text in the document.");

            // previewItem04
            this.previewItem04.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.previewItem04.Caption = "Options";
            this.previewItem04.Command = PrintingSystemCommand.Customize;
            this.previewItem04.ContextSpecifier = this.ribbonController;
            this.previewItem04.Enabled = false;
            this.previewItem04.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_Customize;
            this.previewItem04.Id = 2;
            this.previewItem04.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_CustomizeLarge;
            this.previewItem04.Name = "printPreviewBarItem3";
            this.previewItem04.SuperTip = CreateSuperTip("Options",
                "Open the Printable Component Editor dialog, in which you can change printing options.");

            // previewItem07
            this.previewItem07.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.previewItem07.Caption = "Custom Margins...";
            this.previewItem07.Command = PrintingSystemCommand.PageSetup;
            this.previewItem07.ContextSpecifier = this.ribbonController;
            this.previewItem07.Enabled = false;
            this.previewItem07.Id = 5;
            this.previewItem07.Name = "printPreviewBarItem6";
            this.previewItem07.SuperTip = CreateSuperTip("Page Setup", "Show the Page Setup dialog.");

            // previewItem08
            this.previewItem08.Caption = "Header/Footer";
            this.previewItem08.Command = PrintingSystemCommand.EditPageHF;
            this.previewItem08.ContextSpecifier = this.ribbonController;
            this.previewItem08.Enabled = false;
            this.previewItem08.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_EditPageHF;
            this.previewItem08.Id = 6;
            this.previewItem08.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_EditPageHFLarge;
            this.previewItem08.Name = "printPreviewBarItem7";
            this.previewItem08.SuperTip = CreateSuperTip("Header and Footer", "Edit the header and footer of the document.");

            // previewItem09
            this.previewItem09.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.previewItem09.Caption = "Scale";
            this.previewItem09.Command = PrintingSystemCommand.Scale;
            this.previewItem09.ContextSpecifier = this.ribbonController;
            this.previewItem09.Enabled = false;
            this.previewItem09.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_Scale;
            this.previewItem09.Id = 7;
            this.previewItem09.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_ScaleLarge;
            this.previewItem09.Name = "printPreviewBarItem8";
            this.previewItem09.SuperTip = CreateSuperTip("Scale",
                "Stretch or shrink the printed output to a percentage of its actual size.");

            // previewItem10
            this.previewItem10.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.previewItem10.Caption = "Pointer";
            this.previewItem10.Command = PrintingSystemCommand.Pointer;
            this.previewItem10.ContextSpecifier = this.ribbonController;
            this.previewItem10.Down = true;
            this.previewItem10.Enabled = false;
            this.previewItem10.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_Pointer;
            this.previewItem10.GroupIndex = 1;
            this.previewItem10.Id = 8;
            this.previewItem10.Name = "printPreviewBarItem9";
            this.previewItem10.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            this.previewItem10.SuperTip = CreateSuperTip("Mouse Pointer", "Show the mouse pointer.");

            // previewItem11
            this.previewItem11.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.previewItem11.Caption = "Hand Tool";
            this.previewItem11.Command = PrintingSystemCommand.HandTool;
            this.previewItem11.ContextSpecifier = this.ribbonController;
            this.previewItem11.Enabled = false;
            this.previewItem11.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_HandTool;
            this.previewItem11.GroupIndex = 1;
            this.previewItem11.Id = 9;
            this.previewItem11.Name = "printPreviewBarItem10";
            this.previewItem11.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            this.previewItem11.SuperTip = CreateSuperTip("Hand Tool", "Invoke the Hand tool to manually scroll through pages.");

            // previewItem12
            this.previewItem12.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.previewItem12.Caption = "Magnifier";
            this.previewItem12.Command = PrintingSystemCommand.Magnifier;
            this.previewItem12.ContextSpecifier = this.ribbonController;
            this.previewItem12.Enabled = false;
            this.previewItem12.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_Magnifier;
            this.previewItem12.GroupIndex = 1;
            this.previewItem12.Id = 10;
            this.previewItem12.Name = "printPreviewBarItem11";
            this.previewItem12.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            this.previewItem12.SuperTip = CreateSuperTip("Magnifier",
                "Invoke the Magnifier tool.\r\n\r\nClicking once on a document zooms it so that a single page becomes entirely visible, while clicking another time zooms it to 100% of the normal size.");

            // previewItem13
            this.previewItem13.Caption = "Zoom Out";
            this.previewItem13.Command = PrintingSystemCommand.ZoomOut;
            this.previewItem13.ContextSpecifier = this.ribbonController;
            this.previewItem13.Enabled = false;
            this.previewItem13.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_ZoomOut;
            this.previewItem13.Id = 11;
            this.previewItem13.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_ZoomOutLarge;
            this.previewItem13.Name = "printPreviewBarItem12";
            this.previewItem13.SuperTip = CreateSuperTip("Zoom Out", "Zoom out to see more of the page at a reduced size.");

            // previewItem14
            this.previewItem14.Caption = "Zoom In";
            this.previewItem14.Command = PrintingSystemCommand.ZoomIn;
            this.previewItem14.ContextSpecifier = this.ribbonController;
            this.previewItem14.Enabled = false;
            this.previewItem14.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_ZoomIn;
            this.previewItem14.Id = 12;
            this.previewItem14.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_ZoomInLarge;
            this.previewItem14.Name = "printPreviewBarItem13";
            this.previewItem14.SuperTip = CreateSuperTip("Zoom In", "Zoom in to get a close-up view of the document.");

            // previewItem15
            this.previewItem15.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.previewItem15.Caption = "Zoom";
            this.previewItem15.Command = PrintingSystemCommand.Zoom;
            this.previewItem15.ContextSpecifier = this.ribbonController;
            this.previewItem15.Enabled = false;
            this.previewItem15.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_Zoom;
            this.previewItem15.Id = 13;
            this.previewItem15.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_ZoomLarge;
            this.previewItem15.Name = "printPreviewBarItem14";
            this.previewItem15.SuperTip = CreateSuperTip("Zoom", "Change the zoom level of the document preview.");

            // btnFirstPage
            this.btnFirstPage.Caption = "First Page";
            this.btnFirstPage.Command = PrintingSystemCommand.ShowFirstPage;
            this.btnFirstPage.ContextSpecifier = this.ribbonController;
            this.btnFirstPage.Enabled = false;
            this.btnFirstPage.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_ShowFirstPage;
            this.btnFirstPage.Id = 14;
            this.btnFirstPage.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_ShowFirstPageLarge;
            this.btnFirstPage.Name = "btnFirstPage";
            this.btnFirstPage.SuperTip = CreateSuperTip("First Page (Ctrl+Home)", "Navigate to the first page of the document.");

            // btnPreviousPage
            this.btnPreviousPage.Caption = "Previous Page";
            this.btnPreviousPage.Command = PrintingSystemCommand.ShowPrevPage;
            this.btnPreviousPage.ContextSpecifier = this.ribbonController;
            this.btnPreviousPage.Enabled = false;
            this.btnPreviousPage.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_ShowPrevPage;
            this.btnPreviousPage.Id = 15;
            this.btnPreviousPage.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_ShowPrevPageLarge;
            this.btnPreviousPage.Name = "btnPreviousPage";
            this.btnPreviousPage.SuperTip = CreateSuperTip("Previous Page (PageUp)",
                "Navigate to the previous page of the document.");

            // btnNextPage
            this.btnNextPage.Caption = "Next  Page ";
            this.btnNextPage.Command = PrintingSystemCommand.ShowNextPage;
            this.btnNextPage.ContextSpecifier = this.ribbonController;
            this.btnNextPage.Enabled = false;
            this.btnNextPage.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_ShowNextPage;
            this.btnNextPage.Id = 16;
            this.btnNextPage.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_ShowNextPageLarge;
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.SuperTip = CreateSuperTip("Next Page (PageDown)",
                "Navigate to the next page of the document.");

            // btnLastPage
            this.btnLastPage.Caption = "Last  Page ";
            this.btnLastPage.Command = PrintingSystemCommand.ShowLastPage;
            this.btnLastPage.ContextSpecifier = this.ribbonController;
            this.btnLastPage.Enabled = false;
            this.btnLastPage.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_ShowLastPage;
            this.btnLastPage.Id = 17;
            this.btnLastPage.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_ShowLastPageLarge;
            this.btnLastPage.Name = "btnLastPage";
            this.btnLastPage.SuperTip = CreateSuperTip("Last Page (Ctrl+End)",
                "Navigate to the last page of the document.");

            // previewItem20
            this.previewItem20.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.previewItem20.Caption = "Many Pages";
            this.previewItem20.Command = PrintingSystemCommand.MultiplePages;
            this.previewItem20.ContextSpecifier = this.ribbonController;
            this.previewItem20.Enabled = false;
            this.previewItem20.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_MultiplePages;
            this.previewItem20.Id = 18;
            this.previewItem20.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_MultiplePagesLarge;
            this.previewItem20.Name = "printPreviewBarItem19";
            this.previewItem20.SuperTip = CreateSuperTip("View Many Pages",
                "Choose the page layout to arrange the document pages in preview.");

            // previewItem21
            this.previewItem21.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.previewItem21.Caption = "Page Color";
            this.previewItem21.Command = PrintingSystemCommand.FillBackground;
            this.previewItem21.ContextSpecifier = this.ribbonController;
            this.previewItem21.Enabled = false;
            this.previewItem21.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_FillBackground;
            this.previewItem21.Id = 19;
            this.previewItem21.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_FillBackgroundLarge;
            this.previewItem21.Name = "printPreviewBarItem20";
            this.previewItem21.SuperTip = CreateSuperTip("Background Color",
                "Choose a color for the background of the document pages.");

            // previewItem22
            this.previewItem22.Caption = "Watermark";
            this.previewItem22.Command = PrintingSystemCommand.Watermark;
            this.previewItem22.ContextSpecifier = this.ribbonController;
            this.previewItem22.Enabled = false;
            this.previewItem22.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_Watermark;
            this.previewItem22.Id = 20;
            this.previewItem22.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_WatermarkLarge;
            this.previewItem22.Name = "printPreviewBarItem21";
            this.previewItem22.SuperTip = CreateSuperTip("Watermark",
                "Insert ghosted text or image behind the content of a page.\r\n\r\nThis is often used to indicate that a document is to be treated specially.");

            // previewItem25
            this.previewItem25.Caption = "Close Print Preview";
            this.previewItem25.Command = PrintingSystemCommand.ClosePreview;
            this.previewItem25.ContextSpecifier = this.ribbonController;
            this.previewItem25.Description = "Close Print Preview of the document.";
            this.previewItem25.Enabled = false;
            this.previewItem25.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_ClosePreview;
            this.previewItem25.Id = 23;
            this.previewItem25.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_ClosePreviewLarge;
            this.previewItem25.Name = "printPreviewBarItem24";
            this.previewItem25.SuperTip = CreateSuperTip("Close Print Preview",
                "Close Print Preview of the document.");

            // previewItem26
            this.previewItem26.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.previewItem26.Caption = "Orientation";
            this.previewItem26.Command = PrintingSystemCommand.PageOrientation;
            this.previewItem26.ContextSpecifier = this.ribbonController;
            this.previewItem26.Enabled = false;
            this.previewItem26.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_PageOrientation;
            this.previewItem26.Id = 24;
            this.previewItem26.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_PageOrientationLarge;
            this.previewItem26.Name = "printPreviewBarItem25";
            this.previewItem26.SuperTip = CreateSuperTip("Page Orientation",
                "Switch the pages between portrait and landscape layouts.");

            // previewItem27
            this.previewItem27.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.previewItem27.Caption = "Size";
            this.previewItem27.Command = PrintingSystemCommand.PaperSize;
            this.previewItem27.ContextSpecifier = this.ribbonController;
            this.previewItem27.Enabled = false;
            this.previewItem27.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_PaperSize;
            this.previewItem27.Id = 25;
            this.previewItem27.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_PaperSizeLarge;
            this.previewItem27.Name = "printPreviewBarItem26";
            this.previewItem27.SuperTip = CreateSuperTip("Page Size", "Choose the paper size of the document.");

            // previewItem28
            this.previewItem28.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.previewItem28.Caption = "Margins";
            this.previewItem28.Command = PrintingSystemCommand.PageMargins;
            this.previewItem28.ContextSpecifier = this.ribbonController;
            this.previewItem28.Enabled = false;
            this.previewItem28.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_PageMargins;
            this.previewItem28.Id = 26;
            this.previewItem28.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_PageMarginsLarge;
            this.previewItem28.Name = "printPreviewBarItem27";
            this.previewItem28.SuperTip = CreateSuperTip("Page Margins",
                "Select the margin sizes for the entire document.\r\n\r\nTo apply specific margin sizes to the document, click Custom Margins.");

            // previewItem29
            this.previewItem29.Caption = "PDF File";
            this.previewItem29.Command = PrintingSystemCommand.SendPdf;
            this.previewItem29.ContextSpecifier = this.ribbonController;
            this.previewItem29.Description = "Adobe Portable Document Format";
            this.previewItem29.Enabled = false;
            this.previewItem29.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_SendPdf;
            this.previewItem29.Id = 27;
            this.previewItem29.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_SendPdfLarge;
            this.previewItem29.Name = "printPreviewBarItem28";
            this.previewItem29.SuperTip = CreateSuperTip("E-Mail As PDF",
                "Export the document to PDF and attach it to the e-mail.");

            // previewItem30
            this.previewItem30.Caption = "Text File";
            this.previewItem30.Command = PrintingSystemCommand.SendTxt;
            this.previewItem30.ContextSpecifier = this.ribbonController;
            this.previewItem30.Description = "Plain Text";
            this.previewItem30.Enabled = false;
            this.previewItem30.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_SendTxt;
            this.previewItem30.Id = 28;
            this.previewItem30.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_SendTxtLarge;
            this.previewItem30.Name = "printPreviewBarItem29";
            this.previewItem30.SuperTip = CreateSuperTip("E-Mail As Text",
                "Export the document to Text and attach it to the e-mail.");

            // previewItem31
            this.previewItem31.Caption = "CSV File";
            this.previewItem31.Command = PrintingSystemCommand.SendCsv;
            this.previewItem31.ContextSpecifier = this.ribbonController;
            this.previewItem31.Description = "Comma-Separated Values Text";
            this.previewItem31.Enabled = false;
            this.previewItem31.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_SendCsv;
            this.previewItem31.Id = 29;
            this.previewItem31.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_SendCsvLarge;
            this.previewItem31.Name = "printPreviewBarItem30";
            this.previewItem31.SuperTip = CreateSuperTip("E-Mail As CSV",
                "Export the document to CSV and attach it to the e-mail.");

            // previewItem32
            this.previewItem32.Caption = "MHT File";
            this.previewItem32.Command = PrintingSystemCommand.SendMht;
            this.previewItem32.ContextSpecifier = this.ribbonController;
            this.previewItem32.Description = "Single File Web Page";
            this.previewItem32.Enabled = false;
            this.previewItem32.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_SendMht;
            this.previewItem32.Id = 30;
            this.previewItem32.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_SendMhtLarge;
            this.previewItem32.Name = "printPreviewBarItem31";
            this.previewItem32.SuperTip = CreateSuperTip("E-Mail As MHT",
                "Export the document to MHT and attach it to the e-mail.");

            // previewItem33
            this.previewItem33.Caption = "Excel File";
            this.previewItem33.Command = PrintingSystemCommand.SendXls;
            this.previewItem33.ContextSpecifier = this.ribbonController;
            this.previewItem33.Description = "Microsoft Excel Workbook";
            this.previewItem33.Enabled = false;
            this.previewItem33.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_SendXls;
            this.previewItem33.Id = 31;
            this.previewItem33.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_SendXlsLarge;
            this.previewItem33.Name = "printPreviewBarItem32";
            this.previewItem33.SuperTip = CreateSuperTip("E-Mail As XLS", "Export the document to XLS and attach it to the e-mail.");

            // previewItem34
            this.previewItem34.Caption = "RTF File";
            this.previewItem34.Command = PrintingSystemCommand.SendRtf;
            this.previewItem34.ContextSpecifier = this.ribbonController;
            this.previewItem34.Description = "Rich Text Format";
            this.previewItem34.Enabled = false;
            this.previewItem34.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_SendRtf;
            this.previewItem34.Id = 32;
            this.previewItem34.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_SendRtfLarge;
            this.previewItem34.Name = "printPreviewBarItem33";
            this.previewItem34.SuperTip = CreateSuperTip("E-Mail As RTF", 
                "Export the document to RTF and attach it to the e-mail.");

            // previewItem35
            this.previewItem35.Caption = "Image File";
            this.previewItem35.Command = PrintingSystemCommand.SendGraphic;
            this.previewItem35.ContextSpecifier = this.ribbonController;
            this.previewItem35.Description = "BMP, GIF, JPEG, PNG, TIFF, EMF, WMF";
            this.previewItem35.Enabled = false;
            this.previewItem35.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_SendGraphic;
            this.previewItem35.Id = 33;
            this.previewItem35.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_SendGraphicLarge;
            this.previewItem35.Name = "printPreviewBarItem34";
            this.previewItem35.SuperTip = CreateSuperTip("E-Mail As Image",
                "Export the document to Image and attach it to the e-mail.");

            // previewItem36
            this.previewItem36.Caption = "PDF File";
            this.previewItem36.Command = PrintingSystemCommand.ExportPdf;
            this.previewItem36.ContextSpecifier = this.ribbonController;
            this.previewItem36.Description = "Adobe Portable Document Format";
            this.previewItem36.Enabled = false;
            this.previewItem36.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_ExportPdf;
            this.previewItem36.Id = 34;
            this.previewItem36.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_ExportPdfLarge;
            this.previewItem36.Name = "printPreviewBarItem35";
            this.previewItem36.SuperTip = CreateSuperTip("Export to PDF", 
                "Export the document to PDF and save it to the file on a disk.");

            // previewItem37
            this.previewItem37.Caption = "HTML File";
            this.previewItem37.Command = PrintingSystemCommand.ExportHtm;
            this.previewItem37.ContextSpecifier = this.ribbonController;
            this.previewItem37.Description = "Web Page";
            this.previewItem37.Enabled = false;
            this.previewItem37.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_ExportHtm;
            this.previewItem37.Id = 35;
            this.previewItem37.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_ExportHtmLarge;
            this.previewItem37.Name = "printPreviewBarItem36";
            this.previewItem37.SuperTip = CreateSuperTip("Export to HTML", 
                "Export the document to HTML and save it to the file on a disk.");

            // previewItem38
            this.previewItem38.Caption = "Text File";
            this.previewItem38.Command = PrintingSystemCommand.ExportTxt;
            this.previewItem38.ContextSpecifier = this.ribbonController;
            this.previewItem38.Description = "Plain Text";
            this.previewItem38.Enabled = false;
            this.previewItem38.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_ExportTxt;
            this.previewItem38.Id = 36;
            this.previewItem38.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_ExportTxtLarge;
            this.previewItem38.Name = "printPreviewBarItem37";
            this.previewItem38.SuperTip = CreateSuperTip("Export to Text", 
                "Export the document to Text and save it to the file on a disk.");

            // previewItem39
            this.previewItem39.Caption = "CSV File";
            this.previewItem39.Command = PrintingSystemCommand.ExportCsv;
            this.previewItem39.ContextSpecifier = this.ribbonController;
            this.previewItem39.Description = "Comma-Separated Values Text";
            this.previewItem39.Enabled = false;
            this.previewItem39.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_ExportCsv;
            this.previewItem39.Id = 37;
            this.previewItem39.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_ExportCsvLarge;
            this.previewItem39.Name = "printPreviewBarItem38";
            this.previewItem39.SuperTip = CreateSuperTip("Export to CSV", 
                "Export the document to CSV and save it to the file on a disk.");

            // previewItem40
            this.previewItem40.Caption = "MHT File";
            this.previewItem40.Command = PrintingSystemCommand.ExportMht;
            this.previewItem40.ContextSpecifier = this.ribbonController;
            this.previewItem40.Description = "Single File Web Page";
            this.previewItem40.Enabled = false;
            this.previewItem40.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_ExportMht;
            this.previewItem40.Id = 38;
            this.previewItem40.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_ExportMhtLarge;
            this.previewItem40.Name = "printPreviewBarItem39";
            this.previewItem40.SuperTip = CreateSuperTip("Export to MHT",
                "Export the document to MHT and save it to the file on a disk.");

            // previewItem41
            this.previewItem41.Caption = "Excel File";
            this.previewItem41.Command = PrintingSystemCommand.ExportXls;
            this.previewItem41.ContextSpecifier = this.ribbonController;
            this.previewItem41.Description = "Microsoft Excel Workbook";
            this.previewItem41.Enabled = false;
            this.previewItem41.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_ExportXls;
            this.previewItem41.Id = 39;
            this.previewItem41.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_ExportXlsLarge;
            this.previewItem41.Name = "printPreviewBarItem40";
            this.previewItem41.SuperTip = CreateSuperTip("Export to XLS",
                "Export the document to XLS and save it to the file on a disk.");

            // previewItem42
            this.previewItem42.Caption = "RTF File";
            this.previewItem42.Command = PrintingSystemCommand.ExportRtf;
            this.previewItem42.ContextSpecifier = this.ribbonController;
            this.previewItem42.Description = "Rich Text Format";
            this.previewItem42.Enabled = false;
            this.previewItem42.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_ExportRtf;
            this.previewItem42.Id = 40;
            this.previewItem42.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_ExportRtfLarge;
            this.previewItem42.Name = "printPreviewBarItem41";
            this.previewItem42.SuperTip = CreateSuperTip("Export to RTF", 
                "Export the document to RTF and save it to the file on a disk.");

            // previewItem43
            this.previewItem43.Caption = "Image File";
            this.previewItem43.Command = PrintingSystemCommand.ExportGraphic;
            this.previewItem43.ContextSpecifier = this.ribbonController;
            this.previewItem43.Description = "BMP, GIF, JPEG, PNG, TIFF, EMF, WMF";
            this.previewItem43.Enabled = false;
            this.previewItem43.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_ExportGraphic;
            this.previewItem43.Id = 41;
            this.previewItem43.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_ExportGraphicLarge;
            this.previewItem43.Name = "printPreviewBarItem42";
            this.previewItem43.SuperTip = CreateSuperTip("Export to Image",
                "Export the document to Image and save it to the file on a disk.");

            // previewItem44
            this.previewItem44.Caption = "Open";
            this.previewItem44.Command = PrintingSystemCommand.Open;
            this.previewItem44.ContextSpecifier = this.ribbonController;
            this.previewItem44.Enabled = false;
            this.previewItem44.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_Open;
            this.previewItem44.Id = 42;
            this.previewItem44.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_OpenLarge;
            this.previewItem44.Name = "printPreviewBarItem43";
            this.previewItem44.SuperTip = CreateSuperTip("Open (Ctrl + O)", "Open a document.");
            this.previewItem44.Visibility = BarItemVisibility.Never;

            // previewItem45
            this.previewItem45.Caption = "Save";
            this.previewItem45.Command = PrintingSystemCommand.Save;
            this.previewItem45.ContextSpecifier = this.ribbonController;
            this.previewItem45.Enabled = false;
            this.previewItem45.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_Save;
            this.previewItem45.Id = 43;
            this.previewItem45.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_SaveLarge;
            this.previewItem45.Name = "printPreviewBarItem44";
            this.previewItem45.SuperTip = CreateSuperTip("Save (Ctrl + S)", "Save the document.");
            this.previewItem45.Visibility = BarItemVisibility.Never;

            // btnRefresh
            this.btnRefresh.Caption = "Refresh";
            this.btnRefresh.Enabled = false;
            this.btnRefresh.Glyph = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Glyph")));
            this.btnRefresh.Id = 0;
            this.btnRefresh.ItemShortcut = new BarShortcut(Keys.R | Keys.Control);
            this.btnRefresh.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnRefresh.LargeGlyph")));
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.SuperTip = CreatePlainSuperTip("Refresh (Ctrl+R)", "Re-generate document.");
            this.btnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnRefreshClick);

            // parametersItem
            this.parametersItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.parametersItem.Caption = "Parameters";
            this.parametersItem.Command = PrintingSystemCommand.Parameters;
            this.parametersItem.ContextSpecifier = this.ribbonController;
            this.parametersItem.Enabled = false;
            this.parametersItem.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_Parameters;
            this.parametersItem.Id = 2;
            this.parametersItem.LargeGlyph = PrintRibbonControllerResources.RibbonPrintPreview_ParametersLarge;
            this.parametersItem.Name = "printPreviewBarItem1";
            this.parametersItem.SuperTip = CreateSuperTip("Parameters",
                "Open the Parameters pane, which allows you to enter values for report parameters.");
            this.parametersItem.Visibility = BarItemVisibility.Never;

            // btnDocumentHeader
            this.btnDocumentHeader.Caption = "Content header";
            this.btnDocumentHeader.Enabled = false;
            this.btnDocumentHeader.Glyph = DialogResources.table_header_16;
            this.btnDocumentHeader.Id = 10;
            this.btnDocumentHeader.LargeGlyph = DialogResources.table_header_32;
            this.btnDocumentHeader.Name = "btnDocumentHeader";
            this.btnDocumentHeader.SuperTip = CreatePlainSuperTip("Content header", "Edit content header of the document.");
            this.btnDocumentHeader.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnEditHeaderClick);

            // btnDocumentFooter
            this.btnDocumentFooter.Caption = "Content footer";
            this.btnDocumentFooter.Enabled = false;
            this.btnDocumentFooter.Glyph = DialogResources.table_footer_16;
            this.btnDocumentFooter.Id = 11;
            this.btnDocumentFooter.LargeGlyph = DialogResources.table_footer_32;
            this.btnDocumentFooter.Name = "btnDocumentFooter";
            this.btnDocumentFooter.SuperTip = CreatePlainSuperTip("Content footer", "Edit content footer of the document.");
            this.btnDocumentFooter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnEditFooterClick);

            // printPreviewPage
            this.printPreviewPage.ContextSpecifier = this.ribbonController;
            this.printPreviewPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
                this.previewGroup1,
                this.previewGroup2,
                this.previewGroup4,
                this.previewGroup5,
                this.previewGroup7});
            this.printPreviewPage.KeyTip = "P";
            this.printPreviewPage.Name = "printPreviewRibbonPage1";
            this.printPreviewPage.Text = "Print Preview";

            // previewGroup1
            this.previewGroup1.ContextSpecifier = this.ribbonController;
            this.previewGroup1.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_Open;
            this.previewGroup1.ItemLinks.Add(this.previewItem44, "OP");
            this.previewGroup1.ItemLinks.Add(this.previewItem45, "SA");
            this.previewGroup1.ItemLinks.Add(this.btnTemplate, true);
            this.previewGroup1.ItemLinks.Add(this.btnRefresh, true, "R");
            this.previewGroup1.KeyTip = "D";
            this.previewGroup1.Kind = PrintPreviewRibbonPageGroupKind.Document;
            this.previewGroup1.Name = "printPreviewRibbonPageGroup1";
            this.previewGroup1.ShowCaptionButton = false;
            this.previewGroup1.Text = "Document";

            // previewGroup2
            this.previewGroup2.ContextSpecifier = this.ribbonController;
            this.previewGroup2.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_PrintDirect;
            this.previewGroup2.ItemLinks.Add(this.previewItem05, "PI");
            this.previewGroup2.ItemLinks.Add(this.previewItem06, "Q");
            this.previewGroup2.ItemLinks.Add(this.previewItem04, "OT");
            this.previewGroup2.ItemLinks.Add(this.parametersItem);
            this.previewGroup2.KeyTip = "PR";
            this.previewGroup2.Kind = PrintPreviewRibbonPageGroupKind.Print;
            this.previewGroup2.Name = "printPreviewRibbonPageGroup2";
            this.previewGroup2.ShowCaptionButton = false;
            this.previewGroup2.Text = "Print";

            // previewGroup4
            this.previewGroup4.ContextSpecifier = this.ribbonController;
            this.previewGroup4.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_ShowFirstPage;
            this.previewGroup4.ItemLinks.Add(this.btnFind, "FI");
            this.previewGroup4.ItemLinks.Add(this.btnBookmarks, "B");
            this.previewGroup4.ItemLinks.Add(this.btnFirstPage, true, "FR");
            this.previewGroup4.ItemLinks.Add(this.btnPreviousPage, "PE");
            this.previewGroup4.ItemLinks.Add(this.btnNextPage, "NE");
            this.previewGroup4.ItemLinks.Add(this.btnLastPage, "L");
            this.previewGroup4.KeyTip = "NA";
            this.previewGroup4.Kind = PrintPreviewRibbonPageGroupKind.Navigation;
            this.previewGroup4.Name = "printPreviewRibbonPageGroup4";
            this.previewGroup4.ShowCaptionButton = false;
            this.previewGroup4.Text = "Navigation";

            // previewGroup5
            this.previewGroup5.ContextSpecifier = this.ribbonController;
            this.previewGroup5.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_Zoom;
            this.previewGroup5.ItemLinks.Add(this.previewItem10, "PO");
            this.previewGroup5.ItemLinks.Add(this.previewItem11, "HA");
            this.previewGroup5.ItemLinks.Add(this.previewItem12, "MG");
            this.previewGroup5.ItemLinks.Add(this.previewItem20, "MN");
            this.previewGroup5.ItemLinks.Add(this.previewItem13, "ZM");
            this.previewGroup5.ItemLinks.Add(this.previewItem15, "ZOM");
            this.previewGroup5.ItemLinks.Add(this.previewItem14, "ZI");
            this.previewGroup5.KeyTip = "ZOO";
            this.previewGroup5.Kind = PrintPreviewRibbonPageGroupKind.Zoom;
            this.previewGroup5.Name = "printPreviewRibbonPageGroup5";
            this.previewGroup5.ShowCaptionButton = false;
            this.previewGroup5.Text = "Zoom";

            // previewGroup7
            this.previewGroup7.ContextSpecifier = this.ribbonController;
            this.previewGroup7.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_ExportFile;
            this.previewGroup7.ItemLinks.Add(this.previewItem23, "EP");
            this.previewGroup7.ItemLinks.Add(this.previewItem24, "E-");
            this.previewGroup7.KeyTip = "EX";
            this.previewGroup7.Kind = PrintPreviewRibbonPageGroupKind.Export;
            this.previewGroup7.Name = "printPreviewRibbonPageGroup7";
            this.previewGroup7.ShowCaptionButton = false;
            this.previewGroup7.Text = "Export";

            // ribbonPageAppearance
            this.ribbonPageAppearance.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
                this.ribbonPageGroupFraming,
                this.previewGroup3,
                this.previewGroup6});
            this.ribbonPageAppearance.Name = "ribbonPageAppearance";
            this.ribbonPageAppearance.Text = "Appearance";

            // ribbonPageGroupFraming
            this.ribbonPageGroupFraming.ItemLinks.Add(this.previewItem08);
            this.ribbonPageGroupFraming.ItemLinks.Add(this.btnDocumentHeader);
            this.ribbonPageGroupFraming.ItemLinks.Add(this.btnDocumentFooter);
            this.ribbonPageGroupFraming.Name = "ribbonPageGroupFraming";
            this.ribbonPageGroupFraming.ShowCaptionButton = false;
            this.ribbonPageGroupFraming.Text = "Framing";

            // previewGroup3
            this.previewGroup3.ContextSpecifier = this.ribbonController;
            this.previewGroup3.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_PageMargins;
            this.previewGroup3.ItemLinks.Add(this.previewItem09, "SC");
            this.previewGroup3.ItemLinks.Add(this.previewItem28, "MA");
            this.previewGroup3.ItemLinks.Add(this.previewItem26, "OR");
            this.previewGroup3.ItemLinks.Add(this.previewItem27, "SI");
            this.previewGroup3.KeyTip = "PA";
            this.previewGroup3.Kind = PrintPreviewRibbonPageGroupKind.PageSetup;
            this.previewGroup3.Name = "printPreviewRibbonPageGroup3";
            DevExpress.Utils.SuperToolTip pageSetupSuperTip = CreateImageSuperTip("Page Setup",
                "Show the Page Setup dialog.", PrintRibbonControllerResources.RibbonPrintPreview_PageSetupDialog);
            pageSetupSuperTip.FixedTooltipWidth = true;
            pageSetupSuperTip.MaxWidth = 318;
            this.previewGroup3.SuperTip = pageSetupSuperTip;
            this.previewGroup3.Text = "Page Setup";

            // previewGroup6
            this.previewGroup6.ContextSpecifier = this.ribbonController;
            this.previewGroup6.Glyph = PrintRibbonControllerResources.RibbonPrintPreview_Watermark;
            this.previewGroup6.ItemLinks.Add(this.previewItem21, "PC");
            this.previewGroup6.ItemLinks.Add(this.previewItem22, "W");
            this.previewGroup6.KeyTip = "PG";
            this.previewGroup6.Kind = PrintPreviewRibbonPageGroupKind.Background;
            this.previewGroup6.Name = "printPreviewRibbonPageGroup6";
            this.previewGroup6.ShowCaptionButton = false;
            this.previewGroup6.Text = "Page Background";

            // clientPanel
            this.clientPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.clientPanel.Controls.Add(this.PrintControl);
            this.clientPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clientPanel.Location = new System.Drawing.Point(0, 150);
            this.clientPanel.Name = "clientPanel";
            this.clientPanel.Size = new System.Drawing.Size(992, 576);
            this.clientPanel.TabIndex = 2;

            // PrintPreviewForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 749);
            this.Controls.Add(this.clientPanel);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.MinimizeBox = false;
            this.Name = "PrintPreviewForm";
            this.Opacity = 0.9D;
            this.Ribbon = this.ribbon;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Print Preview";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarRepository)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackRepository)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).EndInit();
            this.clientPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private static DevExpress.Utils.SuperToolTip CreatePlainSuperTip(string title, string text) {
            SuperToolTip superToolTip = new DevExpress.Utils.SuperToolTip();
            superToolTip.Items.Add(new ToolTipTitleItem() { Text = title });
            superToolTip.Items.Add(new ToolTipItem() { LeftIndent = 6, Text = text });
            return superToolTip;
        }

        /// <summary>
        /// A fixed width of 210 makes long descriptions wrap instead of widening the tooltip.
        /// </summary>
        private static DevExpress.Utils.SuperToolTip CreateSuperTip(string title, string text) {
            SuperToolTip superToolTip = CreatePlainSuperTip(title, text);
            superToolTip.FixedTooltipWidth = true;
            superToolTip.MaxWidth = 210;
            return superToolTip;
        }

        /// <summary>
        /// Same title and indented body as the plain tip, plus an image. The width is not fixed
        /// unless the caller sets it, as the Page Setup group does with 318.
        /// </summary>
        private static DevExpress.Utils.SuperToolTip CreateImageSuperTip(string title, string text, System.Drawing.Image image) {
            SuperToolTip superToolTip = new DevExpress.Utils.SuperToolTip();
            ToolTipTitleItem titleItem = new ToolTipTitleItem();
            titleItem.Text = title;
            ToolTipItem item = new ToolTipItem();
            item.Appearance.Image = image;
            item.Appearance.Options.UseImage = true;
            item.Image = image;
            item.LeftIndent = 6;
            item.Text = text;
            superToolTip.Items.Add(titleItem);
            superToolTip.Items.Add(item);
            return superToolTip;
        }
        #endregion
    }
}
