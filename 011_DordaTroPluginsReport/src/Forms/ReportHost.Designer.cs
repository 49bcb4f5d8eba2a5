using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DordaTro.Plugins.Base.Forms;

namespace DordaTro.Plugins.Report.Forms
{
    public partial class ReportHost : BaseFrame
    {
        private IContainer K9sTu3JRH;
        private XtraReport d34Yh5aab;
        private XRDesignPanel ReportDesignPanel;
        private PrintControl printControl;
        private XRDesignRibbonController designRibbonController;
        private PrintRibbonController printRibbonController;
        private DockManager dockManager;
        private DockPanel panelContainer;
        private DesignDockPanel panelFieldList;
        private DesignDockPanel panelProperties;
        private DesignDockPanel panelToolbox;
        private RibbonPageCategory ribbonPageCategoryReport;
        private RibbonPage ribbonPageDesigner;
        private PrintPreviewRibbonPage ribbonPagePreview;
        private BarButtonItem btnFileSave;
        private BarButtonItem btnFileOpen;
        private BarButtonItem btnFileSaveAs;
        private CommandBarItem btnPreview;
        private BarButtonItem btnClosePreview;
        private int itemId;

        private CommandBarItem NewCommandItem(string caption, ReportCommand command, object glyph, object largeGlyph)
        {
            CommandBarItem item = new CommandBarItem();
            SetItemCaption(item, caption);
            SetCommandBarItemCommand(item, command);
            SetItemGlyph(item, glyph);
            SetItemLargeGlyph(item, largeGlyph);
            SetItemName(item, "cmd" + command);
            SetItemId(item, itemId++);
            ribbon.Items.Add(item);
            return item;
        }

        private PrintPreviewBarItem NewPreviewItem(string caption, PrintingSystemCommand command, object glyph)
        {
            PrintPreviewBarItem item = new PrintPreviewBarItem();
            SetItemCaption(item, caption);
            SetBarItemContextSpecifier(item, printRibbonController);
            SetBarItemCommand(item, command);
            SetItemGlyph(item, glyph);
            SetItemName(item, "preview" + command);
            SetItemId(item, itemId++);
            ribbon.Items.Add(item);
            return item;
        }

        private XRDesignRibbonPageGroup NewDesignGroup(string text, XRDesignRibbonPageGroupKind kind, params BarItem[] items)
        {
            XRDesignRibbonPageGroup group = new XRDesignRibbonPageGroup();
            SetPageGroupKind(group, kind);
            SetGroupText(group, text);
            SetPageGroupName(group, "designGroup" + kind);
            SetShowCaptionButton(group, false);
            foreach (BarItem item in items)
                AddItemLink(GetPageGroupItemLinks(group), item);
            return group;
        }

        private PrintPreviewRibbonPageGroup NewPreviewGroup(string text, PrintPreviewRibbonPageGroupKind kind, params BarItem[] items)
        {
            PrintPreviewRibbonPageGroup group = new PrintPreviewRibbonPageGroup();
            SetPageGroupContextSpecifier(group, printRibbonController);
            SetPageGroupKind(group, kind);
            SetGroupText(group, text);
            SetPageGroupName(group, "previewGroup" + kind);
            SetShowCaptionButton(group, false);
            foreach (BarItem item in items)
                AddItemLink(GetPageGroupItemLinks(group), item);
            return group;
        }

        private DesignDockPanel NewDesignDockPanel(string name, string text, string id)
        {
            DesignDockPanel panel = new DesignDockPanel();
            SetControlName(panel, name);
            SetControlText(panel, text);
            SetDockPanelId(panel, new System.Guid(id));
            SetDockPanelDesignPanel(panel, ReportDesignPanel);
            return panel;
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportHost));
            K9sTu3JRH = new Container();
            ReportDesignPanel = new XRDesignPanel();
            printControl = new PrintControl();
            designRibbonController = new XRDesignRibbonController();
            printRibbonController = new PrintRibbonController(K9sTu3JRH);
            dockManager = new DockManager(K9sTu3JRH);
            panelContainer = new DockPanel();
            panelFieldList = NewDesignDockPanel("panelFieldList", "Field List", "{6E6A2F1C-2C2B-4F6E-9A4C-0D1B6F0E5A11}");
            panelProperties = NewDesignDockPanel("panelProperties", "Properties", "{B1C9A0E4-7D3F-4B8E-8E2A-5A4D3C2B1F22}");
            panelToolbox = NewDesignDockPanel("panelToolbox", "Toolbox", "{3F5E7A9B-1C2D-4E6F-8A0B-C1D2E3F4A533}");
            ribbonPageCategoryReport = new RibbonPageCategory();
            ribbonPageDesigner = new RibbonPage();
            ribbonPagePreview = new PrintPreviewRibbonPage();
            btnFileSave = new BarButtonItem();
            btnFileOpen = new BarButtonItem();
            btnFileSaveAs = new BarButtonItem();
            btnClosePreview = new BarButtonItem();
            BeginInit(ribbon);
            BeginInit(ReportDesignPanel);
            BeginInit(printRibbonController);
            SuspendLayout();
            // 
            // ReportDesignPanel
            // 
            SetControlName(ReportDesignPanel, "ReportDesignPanel");
            SetControlDock(ReportDesignPanel, DockStyle.Fill);
            SetShowComponentTray(ReportDesignPanel, false);
            SetCommandVisibility(ReportDesignPanel, ReportCommand.NewReport, CommandVisibility.None);
            SetCommandVisibility(ReportDesignPanel, ReportCommand.NewReportWizard, CommandVisibility.None);
            SetCommandVisibility(ReportDesignPanel, ReportCommand.OpenFile, CommandVisibility.None);
            SetCommandVisibility(ReportDesignPanel, ReportCommand.SaveFile, CommandVisibility.None);
            SetCommandVisibility(ReportDesignPanel, ReportCommand.SaveFileAs, CommandVisibility.None);
            SetCommandVisibility(ReportDesignPanel, ReportCommand.Close, CommandVisibility.None);
            SetControlTabIndex(ReportDesignPanel, 2);
            AddDesignerHostLoadedHandler(ReportDesignPanel, new DesignerLoadedEventHandler(ReportHost_DesignerHostLoaded));
            ReportDesignPanel.ReportStateChanged += ReportDesignPanel_ReportStateChanged;
            // 
            // printControl
            // 
            SetControlName(printControl, "printControl");
            SetControlDock(printControl, DockStyle.Fill);
            SetControlTabIndex(printControl, 3);
            printControl.Visible = false;
            // 
            // controllers
            // 
            designRibbonController.XRDesignPanel = ReportDesignPanel;
            SetControllerRibbonControl(designRibbonController, ribbon);
            printRibbonController.PrintControl = printControl;
            printRibbonController.RibbonControl = ribbon;
            // 
            // dock panels: the toolbox on the left, field list and properties tabbed on the right
            // 
            dockManager.Form = this;
            SetDockPanelDock(panelToolbox, DockingStyle.Left);
            SetDockPanelOriginalSize(panelToolbox, new Size(180, 200));
            SetDockPanelSize(panelToolbox, new Size(180, 380));
            SetControlName(panelContainer, "panelContainer");
            SetDockPanelDock(panelContainer, DockingStyle.Right);
            SetDockPanelId(panelContainer, new System.Guid("{9D8C7B6A-5F4E-4D3C-2B1A-0F9E8D7C6B44}"));
            SetDockPanelOriginalSize(panelContainer, new Size(220, 200));
            SetDockPanelSize(panelContainer, new Size(220, 380));
            SetDockPanelTabbed(panelContainer, true);
            AddControl(GetControls(panelContainer), panelFieldList);
            AddControl(GetControls(panelContainer), panelProperties);
            SetDockPanelActiveChild(panelContainer, panelFieldList);
            // 
            // designer page
            // 
            SetItemCaption(btnFileSave, "&Save");
            SetItemDescription(btnFileSave, "Save current file");
            SetItemGlyph(btnFileSave, GetResourceObject(resources, "btnFileSave.Glyph"));
            SetItemLargeGlyph(btnFileSave, GetResourceObject(resources, "btnFileSave.LargeGlyph"));
            SetItemShortcut(btnFileSave, new BarShortcut(Keys.Control | Keys.S));
            SetItemName(btnFileSave, "btnFileSave");
            SetItemId(btnFileSave, itemId++);
            AddItemClickHandler(btnFileSave, new ItemClickEventHandler(SaveItem_ItemClick));
            SetItemCaption(btnFileOpen, "Import");
            SetItemHint(btnFileOpen, "Import report from another file.");
            SetItemLargeGlyph(btnFileOpen, GetOpenFileLargeImage());
            SetItemName(btnFileOpen, "btnFileOpen");
            SetItemId(btnFileOpen, itemId++);
            AddItemClickHandler(btnFileOpen, new ItemClickEventHandler(OpenFileItem_ItemClick));
            SetItemCaption(btnFileSaveAs, "Export");
            SetItemHint(btnFileSaveAs, "Export report into another file.");
            SetItemLargeGlyph(btnFileSaveAs, GetSaveFileLargeImage());
            SetItemName(btnFileSaveAs, "btnFileSaveAs");
            SetItemId(btnFileSaveAs, itemId++);
            AddItemClickHandler(btnFileSaveAs, new ItemClickEventHandler(SaveFileItem_ItemClick));
            btnPreview = NewCommandItem("Preview", ReportCommand.ShowPreviewTab, GetZoomImage(), GetPreviewZoomLargeImage());
            AddItemClickHandler(btnPreview, new ItemClickEventHandler(PreviewItem_ItemClick));
            AddPageGroups(GetPageGroups(ribbonPageDesigner), new RibbonPageGroup[] {
                NewDesignGroup("Report", XRDesignRibbonPageGroupKind.Report, btnFileSave, btnFileOpen, btnFileSaveAs),
                NewDesignGroup("Edit", XRDesignRibbonPageGroupKind.Edit,
                    NewCommandItem("Copy", ReportCommand.Copy, GetCopyImage(), GetCopyLargeImage()),
                    NewCommandItem("Redo", ReportCommand.Redo, null, GetRedoLargeImage())),
                NewDesignGroup("Font", XRDesignRibbonPageGroupKind.Font,
                    NewCommandItem("Bold", ReportCommand.FontBold, GetFontBoldImage(), null)),
                NewDesignGroup("Alignment", XRDesignRibbonPageGroupKind.Alignment,
                    NewCommandItem("Align Left", ReportCommand.AlignLeft, GetAlignLeftImage(), null),
                    NewCommandItem("Align Bottom", ReportCommand.AlignBottom, GetAlignBottomImage(), null),
                    NewCommandItem("Center", ReportCommand.JustifyCenter, GetJustifyCenterImage(), null),
                    NewCommandItem("Justify", ReportCommand.JustifyJustify, GetJustifyJustifyImage(), null)),
                NewDesignGroup("Layout", XRDesignRibbonPageGroupKind.SizeAndLayout,
                    NewCommandItem("Same Width", ReportCommand.SizeToControlWidth, GetSizeToControlWidthImage(), null),
                    NewCommandItem("Same Height", ReportCommand.SizeToControlHeight, GetSizeToControlHeightImage(), null),
                    NewCommandItem("Increase Spacing", ReportCommand.VertSpaceIncrease, GetVertSpaceIncreaseImage(), null),
                    NewCommandItem("Remove Spacing", ReportCommand.VertSpaceConcatenate, GetVertSpaceConcatenateImage(), null),
                    NewCommandItem("Send to Back", ReportCommand.SendToBack, GetSendToBackImage(), null)),
                NewDesignGroup("Zoom", XRDesignRibbonPageGroupKind.Zoom,
                    NewCommandItem("Zoom Out", ReportCommand.ZoomOut, GetZoomOutImage(), null),
                    NewCommandItem("Zoom", ReportCommand.Zoom, null, GetZoomLargeImage())),
                NewDesignGroup("View", XRDesignRibbonPageGroupKind.View, btnPreview,
                    NewCommandItem("Windows", ReportCommand.Windows, GetDesignerWindowsImage(), null)) });
            ribbonPageDesigner.Name = "ribbonPageDesigner";
            ribbonPageDesigner.Text = "Report Designer";
            // 
            // preview page: its items run their commands on the preview control
            // 
            SetItemCaption(btnClosePreview, "Close Preview");
            SetItemLargeGlyph(btnClosePreview, GetDocumentMapImage());
            SetItemName(btnClosePreview, "btnClosePreview");
            SetItemId(btnClosePreview, itemId++);
            AddItemClickHandler(btnClosePreview, new ItemClickEventHandler(DesignerItem_ItemClick));
            SetPageContextSpecifier(ribbonPagePreview, printRibbonController);
            AddPageGroups(GetPageGroups(ribbonPagePreview), new RibbonPageGroup[] {
                NewPreviewGroup("Print", PrintPreviewRibbonPageGroupKind.Print,
                    NewPreviewItem("Print", PrintingSystemCommand.Print, GetPrintLargeImage()),
                    NewPreviewItem("Quick Print", PrintingSystemCommand.PrintDirect, GetPrintDirectImage())),
                NewPreviewGroup("Navigation", PrintPreviewRibbonPageGroupKind.Navigation,
                    NewPreviewItem("First Page", PrintingSystemCommand.ShowFirstPage, GetShowFirstPageImage()),
                    NewPreviewItem("Next Page", PrintingSystemCommand.ShowNextPage, GetShowNextPageImage())),
                NewPreviewGroup("Zoom", PrintPreviewRibbonPageGroupKind.Zoom,
                    NewPreviewItem("Zoom In", PrintingSystemCommand.ZoomIn, GetZoomInImage())),
                NewPreviewGroup("Export", PrintPreviewRibbonPageGroupKind.Export,
                    NewPreviewItem("PDF File", PrintingSystemCommand.ExportPdf, GetExportPdfImage()),
                    NewPreviewItem("Excel File", PrintingSystemCommand.ExportXlsx, GetExportXlsxImage()),
                    NewPreviewItem("RTF File", PrintingSystemCommand.ExportRtf, GetExportRtfImage()),
                    NewPreviewItem("Text File", PrintingSystemCommand.ExportTxt, GetExportTxtImage()),
                    NewPreviewItem("Image File", PrintingSystemCommand.ExportGraphic, GetExportGraphicImage())),
                NewPreviewGroup("Close", PrintPreviewRibbonPageGroupKind.Close, btnClosePreview) });
            ribbonPagePreview.Name = "ribbonPagePreview";
            ribbonPagePreview.Text = "Print Preview";
            // 
            // ribbon
            // 
            ribbonPageCategoryReport.Name = "ribbonPageCategoryReport";
            ribbonPageCategoryReport.Text = "Report";
            ribbonPageCategoryReport.Pages.AddRange(new RibbonPage[] { ribbonPageDesigner, ribbonPagePreview });
            ribbon.Items.AddRange(new BarItem[] { btnFileSave, btnFileOpen, btnFileSaveAs, btnClosePreview });
            ribbon.MaxItemId = itemId;
            SetControlSize(ribbon, new Size(834, 148));
            ribbon.PageCategories.AddRange(new RibbonPageCategory[] { ribbonPageCategoryReport });
            ribbon.SelectedPage = ribbonPageDesigner;
            ribbon.SelectedPageChanged += Ribbon_SelectedPageChanged;
            // 
            // ReportHost
            // 
            SetAutoScaleDimensions(this, new SizeF(6F, 13F));
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(834, 554);
            AddControl(GetControls(this), ReportDesignPanel);
            AddControl(GetControls(this), printControl);
            AddControl(GetControls(this), panelToolbox);
            AddControl(GetControls(this), panelContainer);
            IsBackupSaved = true;
            Name = "ReportHost";
            Text = "Report";
            SetChildIndex(GetControls(this), ribbon, 0);
            SetChildIndex(GetControls(this), ribbonStatusBar, 0);
            SetChildIndex(GetControls(this), panelToolbox, 0);
            SetChildIndex(GetControls(this), panelContainer, 0);
            SetChildIndex(GetControls(this), printControl, 0);
            SetChildIndex(GetControls(this), ReportDesignPanel, 0);
            EndComponentInit(ribbon);
            EndComponentInit(ReportDesignPanel);
            EndComponentInit(printRibbonController);
            ResumeControlLayout(this, false);
        }
    }
}
