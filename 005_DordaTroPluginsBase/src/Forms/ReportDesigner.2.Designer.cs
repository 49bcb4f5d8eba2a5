using DevExpress.XtraPrinting.Preview;

namespace DordaTro.Plugins.Base.Forms {
    public partial class ReportDesigner : global::DordaTro.Dialogs.BaseRibbonForm {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPreviewSaveResource() {
            return PrintRibbonControllerResources.RibbonPrintPreview_Save;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object e, object o) {
            return ((global::System.Resources.ResourceManager)(e)).GetObject(((string)(o)));
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStaticItemLeftIndent(object e, int o) {
            ((global::DevExpress.XtraBars.BarStaticItem)(e)).LeftIndent = o;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStaticItemTextAlignment(object e, global::System.Drawing.StringAlignment o) {
            ((global::DevExpress.XtraBars.BarStaticItem)(e)).TextAlignment = o;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarItemVisibility(object e, global::DevExpress.XtraBars.BarItemVisibility o) {
            ((global::DevExpress.XtraBars.BarItem)(e)).Visibility = o;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProgressBarContextSpecifier(object e, object o) {
            ((global::DevExpress.XtraPrinting.Preview.ProgressBarEditItem)(e)).ContextSpecifier = o;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetZoomTrackBarContextSpecifier(object e, object o) {
            ((global::DevExpress.XtraPrinting.Preview.ZoomTrackBarEditItem)(e)).ContextSpecifier = o;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetZoomTrackBarRange(object e, object o) {
            ((global::DevExpress.XtraPrinting.Preview.ZoomTrackBarEditItem)(e)).Range = ((int[])(o));
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTrackBarAlignment(object e, global::DevExpress.Utils.VertAlignment o) {
            ((global::DevExpress.XtraEditors.Repository.RepositoryItemTrackBar)(e)).Alignment = o;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemAllowFocused(object e, bool o) {
            ((global::DevExpress.XtraEditors.Repository.RepositoryItem)(e)).AllowFocused = o;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemUseParentBackground(object e, bool o) {
            ((global::DevExpress.XtraEditors.Repository.RepositoryItem)(e)).UseParentBackground = o;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRibbonPageGroups(object e) {
            return ((global::DevExpress.XtraBars.Ribbon.RibbonPage)(e)).Groups;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddRibbonPageGroups(object e, object o) {
            ((global::DevExpress.XtraBars.Ribbon.RibbonPageGroupCollection)(e)).AddRange(((global::DevExpress.XtraBars.Ribbon.RibbonPageGroup[])(o)));
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPageGroupItemLinks(object e) {
            return ((global::DevExpress.XtraBars.Ribbon.RibbonPageGroup)(e)).ItemLinks;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPageGroupName(object e, object o) {
            ((global::DevExpress.XtraBars.Ribbon.RibbonPageGroup)(e)).Name = ((string)(o));
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddBarItemLink(object e, object o, bool x, object y, object af, bool ag) {
            return ((global::DevExpress.XtraBars.BarItemLinkCollection)(e)).Add(((global::DevExpress.XtraBars.BarItem)(o)), ((bool)(x)), ((string)(y)), ((string)(af)), ((bool)(ag)));
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDesignRibbonPageGroupKind(object e, global::DevExpress.XtraReports.UserDesigner.XRDesignRibbonPageGroupKind o) {
            ((global::DevExpress.XtraReports.UserDesigner.XRDesignRibbonPageGroup)(e)).Kind = o;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPageGroupShowCaptionButton(object e, bool o) {
            ((global::DevExpress.XtraBars.Ribbon.RibbonPageGroup)(e)).ShowCaptionButton = o;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPrintPreviewGroupContextSpecifier(object e, object o) {
            ((global::DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup)(e)).ContextSpecifier = o;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPreviewDocumentResource() {
            return PrintRibbonControllerResources.RibbonPrintPreview_Document;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPrintPreviewGroupKind(object e, global::DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroupKind o) {
            ((global::DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup)(e)).Kind = o;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPageGroupText(object e, object o) {
            ((global::DevExpress.XtraBars.Ribbon.RibbonPageGroup)(e)).Text = ((string)(o));
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAppearanceOptions(object e) {
            return ((global::DevExpress.Utils.AppearanceObject)(e)).Options;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolTipImage(object e, object o) {
            ((global::DevExpress.Utils.ToolTipItem)(e)).Image = ((global::System.Drawing.Image)(o));
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPageGroupGlyph(object e, object o) {
            ((global::DevExpress.XtraBars.Ribbon.RibbonPageGroup)(e)).Glyph = ((global::System.Drawing.Image)(o));
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTrackBarMaximum(object e, int o) {
            ((global::DevExpress.XtraEditors.Repository.RepositoryItemTrackBar)(e)).Maximum = o;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStatusBarItemLinks(object e) {
            return ((global::DevExpress.XtraBars.Ribbon.RibbonStatusBar)(e)).ItemLinks;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetContainerAutoScaleMode(object e, global::System.Windows.Forms.AutoScaleMode o) {
            ((global::System.Windows.Forms.ContainerControl)(e)).AutoScaleMode = o;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlCollection(object e) {
            return ((global::System.Windows.Forms.Control)(e)).Controls;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormShowInTaskbar(object e, bool o) {
            ((global::System.Windows.Forms.Form)(e)).ShowInTaskbar = o;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormStartPosition(object e, global::System.Windows.Forms.FormStartPosition o) {
            ((global::System.Windows.Forms.Form)(e)).StartPosition = o;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndComponentInit(object e) {
            ((global::System.ComponentModel.ISupportInitialize)(e)).EndInit();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object e, bool o) {
            ((global::System.Windows.Forms.Control)(e)).ResumeLayout(o);
        }
    }
}
