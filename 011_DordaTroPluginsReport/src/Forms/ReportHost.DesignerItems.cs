/*
 * Wraps single property assignments, collection adds and resource lookups on ribbon,
 * print-preview, bar, tooltip and repository-item objects, plus a few WinForms layout calls,
 * behind static methods that take untyped object arguments. Each method casts its arguments to the
 * concrete type it needs and then does one set, add or get, and no method keeps state between
 * calls. An argument of the wrong type throws InvalidCastException at the cast. A null target
 * throws NullReferenceException when its member is used, while null image, text, hint or name
 * values pass through the reference casts unchanged. The image getters hand back the library's own
 * ribbon resources as object, and callers feed them back through setters such as SetGroupGlyph or
 * SetToolTipImage.
 */
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraReports.UserDesigner;

using DordaTro.Common;
using DordaTro.Plugins.Base.Forms;

namespace DordaTro.Plugins.Report.Forms {
    /// <summary>
    /// Report Host Window
    /// </summary>
    public partial class ReportHost : BaseFrame {

        // Ribbon page groups
        internal static void SetGroupGlyph(object group, object image) {
            ((RibbonPageGroup)group).Glyph = (Image)image;
        }

        /// <summary>
        /// The string cast accepts null, but a boxed non-string value such as a number throws
        /// instead of being converted to text.
        /// </summary>
        internal static void SetGroupText(object group, object text) {
            ((RibbonPageGroup)group).Text = (string)text;
        }

        /// <summary>
        /// Like the other group setters, this requires a RibbonPageGroup or a subclass of it.
        /// </summary>
        internal static void SetShowCaptionButton(object group, bool value) {
            ((RibbonPageGroup)group).ShowCaptionButton = value;
        }

        // Designer images
        internal static object GetDesignerWindowsImage() {
            // The resource is returned typed as object, so a caller must cast it to Image or pass
            // it to a setter that does.
            return XRDesignRibbonControllerResources.RibbonUserDesigner_Windows;
        }

        // Print preview bar items
        internal static void SetBarItemContextSpecifier(object item, object specifier) {
            ((PrintPreviewBarItem)item).ContextSpecifier = specifier;
        }

        /// <summary>
        /// Only PrintPreviewBarItem instances accept a command here; a plain BarItem fails the
        /// cast.
        /// </summary>
        internal static void SetBarItemCommand(object item, PrintingSystemCommand command) {
            ((PrintPreviewBarItem)item).Command = command;
        }

        /// <summary>
        /// The cast is to BarBaseButtonItem rather than PrintPreviewBarItem, so this works for any
        /// button-derived bar item.
        /// </summary>
        internal static void SetGroupIndex(object item, int index) {
            ((BarBaseButtonItem)item).GroupIndex = index;
        }

        // Print preview images
        internal static object GetDocumentMapImage() {
            // Each print-preview image getter reads one static property of
            // PrintRibbonControllerResources and returns it as object. Nothing is cached or copied
            // in this class.
            return PrintRibbonControllerResources.RibbonPrintPreview_DocumentMap;
        }

        /// <summary>
        /// Same pattern: a single static resource read with no arguments and no side effects.
        /// </summary>
        internal static object GetFindImage() {
            return PrintRibbonControllerResources.RibbonPrintPreview_Find;
        }

        internal static object GetPrintLargeImage() {
            return PrintRibbonControllerResources.RibbonPrintPreview_PrintLarge;
        }

        internal static object GetPrintDirectImage() {
            return PrintRibbonControllerResources.RibbonPrintPreview_PrintDirect;
        }

        internal static object GetScaleImage() {
            return PrintRibbonControllerResources.RibbonPrintPreview_Scale;
        }

        internal static object GetPointerImage() {
            return PrintRibbonControllerResources.RibbonPrintPreview_Pointer;
        }

        internal static object GetZoomInImage() {
            return PrintRibbonControllerResources.RibbonPrintPreview_ZoomIn;
        }

        internal static object GetZoomImage() {
            return PrintRibbonControllerResources.RibbonPrintPreview_Zoom;
        }

        internal static object GetPreviewZoomLargeImage() {
            return PrintRibbonControllerResources.RibbonPrintPreview_ZoomLarge;
        }

        internal static object GetShowFirstPageImage() {
            return PrintRibbonControllerResources.RibbonPrintPreview_ShowFirstPage;
        }

        internal static object GetShowNextPageImage() {
            return PrintRibbonControllerResources.RibbonPrintPreview_ShowNextPage;
        }

        internal static object GetExportFileImage() {
            return PrintRibbonControllerResources.RibbonPrintPreview_ExportFile;
        }

        /// <summary>
        /// The Large variants are separate resources from the small ones, so pick the getter that
        /// matches the item's display size.
        /// </summary>
        internal static object GetExportFileLargeImage() {
            return PrintRibbonControllerResources.RibbonPrintPreview_ExportFileLarge;
        }

        internal static object GetSendFileLargeImage() {
            return PrintRibbonControllerResources.RibbonPrintPreview_SendFileLarge;
        }

        internal static object GetPaperSizeLargeImage() {
            return PrintRibbonControllerResources.RibbonPrintPreview_PaperSizeLarge;
        }

        internal static object GetSendPdfImage() {
            return PrintRibbonControllerResources.RibbonPrintPreview_SendPdf;
        }

        internal static object GetSendCsvLargeImage() {
            return PrintRibbonControllerResources.RibbonPrintPreview_SendCsvLarge;
        }

        internal static object GetSendXlsImage() {
            return PrintRibbonControllerResources.RibbonPrintPreview_SendXls;
        }

        internal static object GetSendXlsLargeImage() {
            return PrintRibbonControllerResources.RibbonPrintPreview_SendXlsLarge;
        }

        internal static object GetSendXlsxImage() {
            return PrintRibbonControllerResources.RibbonPrintPreview_SendXlsx;
        }

        /// <summary>
        /// The Xlsx send image is a different resource from the Xls images above; the two are not
        /// interchangeable names for one image.
        /// </summary>
        internal static object GetSendXlsxLargeImage() {
            return PrintRibbonControllerResources.RibbonPrintPreview_SendXlsxLarge;
        }

        internal static object GetExportPdfImage() {
            return PrintRibbonControllerResources.RibbonPrintPreview_ExportPdf;
        }

        internal static object GetExportTxtImage() {
            return PrintRibbonControllerResources.RibbonPrintPreview_ExportTxt;
        }

        internal static object GetExportXlsxImage() {
            return PrintRibbonControllerResources.RibbonPrintPreview_ExportXlsx;
        }

        internal static object GetExportRtfImage() {
            return PrintRibbonControllerResources.RibbonPrintPreview_ExportRtf;
        }

        internal static object GetExportGraphicImage() {
            return PrintRibbonControllerResources.RibbonPrintPreview_ExportGraphic;
        }

        internal static object GetOpenLargeImage() {
            return PrintRibbonControllerResources.RibbonPrintPreview_OpenLarge;
        }

        /// <summary>
        /// Last of the print-preview image getters; the remaining methods set or read members on
        /// existing objects.
        /// </summary>
        internal static object GetWatermarkImage() {
            return PrintRibbonControllerResources.RibbonPrintPreview_Watermark;
        }

        // Print preview ribbon pages
        internal static void SetPageContextSpecifier(object page, object specifier) {
            ((PrintPreviewRibbonPage)page).ContextSpecifier = specifier;
        }

        /// <summary>
        /// Returns the page's live group collection, not a copy, so groups added through the result
        /// appear on the page itself.
        /// </summary>
        internal static object GetPageGroups(object page) {
            return ((RibbonPage)page).Groups;
        }

        /// <summary>
        /// Needs a PrintPreviewRibbonPageGroup, unlike the earlier group setters, which accept any
        /// RibbonPageGroup.
        /// </summary>
        internal static void SetPageGroupContextSpecifier(object group, object specifier) {
            ((PrintPreviewRibbonPageGroup)group).ContextSpecifier = specifier;
        }

        internal static void SetPageGroupKind(object group, PrintPreviewRibbonPageGroupKind kind) {
            ((PrintPreviewRibbonPageGroup)group).Kind = kind;
        }

        /// <summary>
        /// As with GetPageGroups, this is the category's own page collection, so changes made
        /// through it affect the category.
        /// </summary>
        internal static object GetCategoryPages(object category) {
            return ((RibbonPageCategory)category).Pages;
        }

        // Tooltips
        internal static object GetToolTipAppearance(object toolTip) {
            // The cast is to the base tooltip type, so any tooltip object works here, and the
            // returned appearance is the tooltip's own object, so edits made through it apply to
            // the tooltip.
            return ((BaseToolTipObject)toolTip).Appearance;
        }

        /// <summary>
        /// Narrower than GetToolTipAppearance: only a ToolTipItem is accepted.
        /// </summary>
        internal static void SetToolTipImage(object toolTip, object image) {
            ((ToolTipItem)toolTip).Image = (Image)image;
        }

        // Bar items
        internal static object AddItemLink(object links, object item, bool beginGroup) {
            // Returns the new link so the caller can adjust it further; beginGroup true starts a
            // new visual group at this link.
            return ((BarItemLinkCollection)links).Add((BarItem)item, beginGroup);
        }

        internal static void SetItemVisibility(object item, BarItemVisibility visibility) {
            ((BarItem)item).Visibility = visibility;
        }

        /// <summary>
        /// A null edit passes the cast and is assigned as is.
        /// </summary>
        internal static void SetEditItemEdit(object item, object edit) {
            ((BarEditItem)item).Edit = (RepositoryItem)edit;
        }

        /// <summary>
        /// The width goes straight to BarItem.Width, and this method does not check the range.
        /// </summary>
        internal static void SetItemWidth(object item, int width) {
            ((BarItem)item).Width = width;
        }

        internal static void SetItemHint(object item, object hint) {
            ((BarItem)item).Hint = (string)hint;
        }

        /// <summary>
        /// Any BarItem works here, not only print-preview items.
        /// </summary>
        internal static void SetItemAlignment(object item, BarItemLinkAlignment alignment) {
            ((BarItem)item).Alignment = alignment;
        }

        /// <summary>
        /// Only BarStaticItem has this setting, so other bar items fail the cast.
        /// </summary>
        internal static void SetStaticItemAutoSize(object item, BarStaticItemSize size) {
            ((BarStaticItem)item).AutoSize = size;
        }

        // Repository items
        internal static void SetRepositoryItemName(object item, object name) {
            ((RepositoryItem)item).Name = (string)name;
        }

        internal static void SetRepositoryItemBorderStyle(object item, BorderStyles style) {
            ((RepositoryItem)item).BorderStyle = style;
        }

        /// <summary>
        /// Only the maximum changes; the track bar keeps its current minimum.
        /// </summary>
        internal static void SetTrackBarMaximum(object item, int maximum) {
            ((RepositoryItemTrackBar)item).Maximum = maximum;
        }

        internal static void SetUseParentBackground(object item, bool value) {
            ((RepositoryItem)item).UseParentBackground = value;
        }

        /// <summary>
        /// Takes a RepositoryItemTrackBar, the same type as SetTrackBarMaximum.
        /// </summary>
        internal static void SetTrackBarAlignment(object item, VertAlignment alignment) {
            ((RepositoryItemTrackBar)item).Alignment = alignment;
        }

        // Resources
        internal static object GetResourceObject(object resources, object name) {
            // ResourceManager.GetObject returns null for an unknown name, so a misspelled name
            // shows up later as a null image or value, not as an exception here.
            return ((ResourceManager)resources).GetObject((string)name);
        }

        // Layout
        internal static void SetAutoScaleDimensions(object control, SizeF dimensions) {
            ((ContainerControl)control).AutoScaleDimensions = dimensions;
        }

        /// <summary>
        /// SetChildIndex changes the child's position in the collection, which sets its z-order and
        /// the order in which docked controls are laid out.
        /// </summary>
        internal static void SetChildIndex(object controls, object child, int index) {
            ((Control.ControlCollection)controls).SetChildIndex((Control)child, index);
        }

        /// <summary>
        /// Meant to close an earlier ISupportInitialize.BeginInit on the same component; the
        /// component applies the values it deferred only at this call.
        /// </summary>
        internal static void EndComponentInit(object component) {
            ((ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// Pairs with SuspendLayout; passing true runs any pending layout at once, while false
        /// leaves it for the next layout pass.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout) {
            ((Control)control).ResumeLayout(performLayout);
        }

    }
}
