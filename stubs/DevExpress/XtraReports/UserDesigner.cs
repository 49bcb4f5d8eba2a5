// Stand-in for DevExpress.XtraReports.UserDesigner (DevExpress WinForms suite, XtraReports): the
// end-user report designer. It is plain: the design panel holds the report it is given, its file name
// and command settings, and shows an empty panel; dock panels, ribbon parts and controllers hold what
// the code sets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner
{
    public enum ReportState { None, Opened, Changed, Saved }
    public enum CommandVisibility { None, Verb, Toolbar, All }

    public enum ReportCommand
    {
        None, NewReport, NewReportWizard, OpenFile, SaveFile, SaveFileAs, SaveAll, Close, Exit, Undo, Redo, Cut, Copy, Paste, Delete,
        SelectAll, AlignLeft, AlignVerticalCenters, AlignRight, AlignTop, AlignHorizontalCenters, AlignBottom, AlignToGrid,
        SizeToControlWidth, SizeToControlHeight, SizeToControl, SizeToGrid, HorizSpaceMakeEqual, HorizSpaceIncrease,
        HorizSpaceDecrease, HorizSpaceConcatenate, VertSpaceMakeEqual, VertSpaceIncrease, VertSpaceDecrease, VertSpaceConcatenate,
        CenterHorizontally, CenterVertically, BringToFront, SendToBack, FontName, FontSize, FontBold, FontItalic, FontUnderline,
        ForeColor, BackColor, JustifyLeft, JustifyCenter, JustifyRight, JustifyJustify, Zoom, ZoomIn, ZoomOut,
        ShowDesignerTab, ShowPreviewTab, ShowHTMLViewTab, ShowScriptsTab, HtmlHome, HtmlBackward, HtmlForward, HtmlRefresh, HtmlFind,
        ShowTabbedInterface, ShowWindowInterface, Windows, AddNewDataSource, Scripts
    }

    public enum XRDesignRibbonPageGroupKind { Report, Edit, Font, Alignment, SizeAndLayout, Zoom, View, Scripts, HtmlNavigation }

    public partial class ReportStateEventArgs : EventArgs
    {
        public ReportStateEventArgs(ReportState reportState) { ReportState = reportState; }
        public ReportState ReportState { get; }
    }
    public delegate void ReportStateEventHandler(object sender, ReportStateEventArgs e);

    public partial class DesignerLoadedEventArgs : EventArgs
    {
        public DesignerLoadedEventArgs(IDesignerHost designerHost) { DesignerHost = designerHost; }
        public IDesignerHost DesignerHost { get; }
    }
    public delegate void DesignerLoadedEventHandler(object sender, DesignerLoadedEventArgs e);

    /// <summary>The properties that the designer's property grid shows for a component, by name.</summary>
    public partial class FilterControlPropertiesEventArgs : EventArgs
    {
        public FilterControlPropertiesEventArgs(IDictionary properties) { Properties = properties; }
        public IDictionary Properties { get; }
    }
    public delegate void FilterControlPropertiesEventHandler(object sender, FilterControlPropertiesEventArgs e);

    /// <summary>The design surface: holds the open report; a designer host is never loaded here.</summary>
    public partial class XRDesignPanel : Panel, ISupportInitialize
    {
        readonly Dictionary<ReportCommand, CommandVisibility> commandVisibility = new Dictionary<ReportCommand, CommandVisibility>();

        /// <summary>
        /// This stub never raises DesignerHostLoaded, because it never loads a designer host. The
        /// DevExpress design panel raises it once it has loaded the designer host for an opened
        /// report.
        /// </summary>
        public event DesignerLoadedEventHandler DesignerHostLoaded;
        public event ReportStateEventHandler ReportStateChanged;

        public string FileName { get; set; } = "";
        public XtraReport Report { get; private set; }
        public bool ShowComponentTray { get; set; } = true;

        public void OpenReport(XtraReport report)
        {
            Report = report;
            if (ReportStateChanged != null) ReportStateChanged(this, new ReportStateEventArgs(ReportState.Opened));
        }

        /// <summary>
        /// The setting is only recorded in the dictionary and nothing reads it back. In DevExpress
        /// the setting shows or hides the command in the designer's menus and toolbars.
        /// </summary>
        public void SetCommandVisibility(ReportCommand command, CommandVisibility visibility) { commandVisibility[command] = visibility; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A dock panel (property grid, field list, toolbox) tied to a design panel.</summary>
    public partial class DesignDockPanel : DockPanel
    {
        public XRDesignPanel XRDesignPanel { get; set; }
    }

    public partial class XRDesignRibbonController : RibbonControllerBase
    {
        public XRDesignPanel XRDesignPanel { get; set; }
    }

    public partial class XRDesignMdiController : Component, ISupportInitialize
    {
        public XRDesignMdiController() { }
        public XRDesignMdiController(IContainer container) { if (container != null) container.Add(this); }
        public Form Form { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class XRDesignRibbonPageGroup : RibbonPageGroup
    {
        public XRDesignRibbonPageGroupKind Kind { get; set; }
    }

    /// <summary>A bar button bound to a designer command.</summary>
    public partial class CommandBarItem : BarButtonItem
    {
        public ReportCommand Command { get; set; }
    }

    /// <summary>The designer commands' images; the stand-in's are blank 16 and 32 pixel images.</summary>
    public static partial class XRDesignRibbonControllerResources
    {
        static Image small, large;
        /// <summary>
        /// Every small image property returns one shared blank 16 by 16 bitmap, and every large one
        /// returns one shared blank 32 by 32 bitmap. DevExpress gives each command its own icon.
        /// </summary>
        static Image Small { get { return small ?? (small = new Bitmap(16, 16)); } }
        static Image Large { get { return large ?? (large = new Bitmap(32, 32)); } }
        public static Image RibbonUserDesigner_AlignLeft { get { return Small; } }
        public static Image RibbonUserDesigner_AlignBottom { get { return Small; } }
        public static Image RibbonUserDesigner_SizeToControlWidth { get { return Small; } }
        public static Image RibbonUserDesigner_SizeToControlHeight { get { return Small; } }
        public static Image RibbonUserDesigner_VertSpaceIncrease { get { return Small; } }
        public static Image RibbonUserDesigner_VertSpaceConcatenate { get { return Small; } }
        public static Image RibbonUserDesigner_SendToBack { get { return Small; } }
        public static Image RibbonUserDesigner_FontBold { get { return Small; } }
        public static Image RibbonUserDesigner_JustifyCenter { get { return Small; } }
        public static Image RibbonUserDesigner_JustifyJustify { get { return Small; } }
        public static Image RibbonUserDesigner_Copy { get { return Small; } }
        public static Image RibbonUserDesigner_ZoomOut { get { return Small; } }
        public static Image RibbonUserDesigner_Windows { get { return Small; } }
        public static Image RibbonUserDesigner_NewReportWizardLarge { get { return Large; } }
        public static Image RibbonUserDesigner_OpenFileLarge { get { return Large; } }
        public static Image RibbonUserDesigner_SaveFileLarge { get { return Large; } }
        public static Image RibbonUserDesigner_CopyLarge { get { return Large; } }
        public static Image RibbonUserDesigner_RedoLarge { get { return Large; } }
        public static Image RibbonUserDesigner_ZoomLarge { get { return Large; } }
        public static Image RibbonUserDesigner_HtmlRefreshLarge { get { return Large; } }
    }
}
