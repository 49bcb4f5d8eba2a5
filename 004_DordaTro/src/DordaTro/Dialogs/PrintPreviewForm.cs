/*
 * A modal ribbon dialog that wraps a DevExpress PrintControl, rebuilds the printing system's
 * documents from its links, and applies a PrintPreviewTemplate's page setup, headers, footers and
 * watermark. The PrintingSystem property reads and writes through the public PrintControl, and
 * every method returns early when it yields null. CreateDocumentFromLinks is the only place
 * documents are built, and it is reached from the refresh handler and the preview-shown handler.
 * The isBuildingDocument flag guards it against nested builds. UpdateItemStates then enables
 * ribbon buttons from the link count and the document's page count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraPrinting.Preview;
using DordaTro.Common;

namespace DordaTro.Dialogs
{
	public partial class PrintPreviewForm : BaseRibbonForm
	{
		/// <summary>
		/// Reentrancy guard that is true only while CreateDocumentFromLinks is looping over links.
		/// Both that method and OnPreviewShown return at once when it is set, so a preview event
		/// raised in the middle of a build cannot start a second, nested build.
		/// </summary>
		bool isBuildingDocument;

		private System.ComponentModel.IContainer components = null;

		private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
		private DevExpress.XtraBars.Ribbon.ApplicationMenu applicationMenu;
		private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;

		private DevExpress.XtraEditors.PanelControl clientPanel;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem btnBookmarks;
		private DevExpress.XtraPrinting.Preview.PrintRibbonController ribbonController;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem btnFind;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem04;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem05;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem06;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem07;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem08;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem09;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem10;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem11;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem12;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem13;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem14;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem15;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem btnFirstPage;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem btnPreviousPage;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem btnNextPage;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem btnLastPage;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem20;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem21;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem22;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem23;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem24;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem25;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem26;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem27;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem28;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem29;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem30;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem31;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem32;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem33;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem34;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem35;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem36;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem37;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem38;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem39;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem40;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem41;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem42;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem43;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem44;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem45;
		private DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPage printPreviewPage;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageAppearance;
		private DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup previewGroup1;
		private DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup previewGroup2;
		private DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup previewGroup3;
		private DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup previewGroup4;
		private DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup previewGroup5;
		private DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup previewGroup6;
		private DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup previewGroup7;
		private DevExpress.XtraBars.BarButtonItem btnRefresh;

		/// <summary>
		/// Backing store for the PrintingSystem property, so it must be assigned before any member
		/// that reads PrintingSystem runs.
		/// </summary>
		public DevExpress.XtraPrinting.Control.PrintControl PrintControl;
		private DevExpress.XtraPrinting.Preview.PrintPreviewStaticItem staticItem;
		private DevExpress.XtraBars.BarStaticItem statusItem;
		private DevExpress.XtraPrinting.Preview.ProgressBarEditItem progressItem;
		private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar progressBarRepository;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previewItem46;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupFraming;
		private DevExpress.XtraBars.BarButtonItem btnDocumentHeader;
		private DevExpress.XtraBars.BarButtonItem btnDocumentFooter;
		private DevExpress.XtraBars.BarButtonItem btnTemplate;
		private DevExpress.XtraBars.BarButtonItem btnClose;
		private DevExpress.XtraBars.BarButtonItem actionItem1;
		private DevExpress.XtraBars.BarButtonItem btnCloseAndSave;
		private DevExpress.XtraPrinting.Preview.PrintPreviewStaticItem staticItem2;
		private DevExpress.XtraPrinting.Preview.ZoomTrackBarEditItem zoomTrackItem;
		private DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar zoomTrackRepository;
		private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem parametersItem;

		public PrintPreviewForm()
		{
			InitializeComponent();
		}

		#region Properties
		/// <summary>
		/// The getter uses an 'as' cast, so a printing system of any other type reads as null.
		/// Every method here treats null as nothing to build, update or load.
		/// </summary>
		public DevExpress.XtraPrinting.PrintingSystem PrintingSystem {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return PrintControl.PrintingSystem as DevExpress.XtraPrinting.PrintingSystem; }
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { PrintControl.PrintingSystem = value; }
		}

		/// <summary>
		/// The getter checks only btnFind, so it reports true only for Always, whatever state the
		/// linked items are in.
		/// </summary>
		public bool FindVisible {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return btnFind.Visibility == BarItemVisibility.Always; }
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				btnFind.Visibility = value ? BarItemVisibility.Always : BarItemVisibility.Never;
				// Keeps the linked find command in step with btnFind in both directions.
				btnBookmarks.Visibility = btnFind.Visibility;

				// btnFirstPage may have no links yet. When it has some, only its first link follows
				// the find visibility.
				if (btnFirstPage.Links.Count > 0)
					btnFirstPage.Links[0].Visible = value;
			}
		}

		/// <summary>
		/// Like ParametersVisible and CanCloseAndSave, the getter is true only for Always, so a
		/// visibility set elsewhere to any other value reads as false, and setting false always
		/// yields Never.
		/// </summary>
		public bool TemplateVisible {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return btnTemplate.Visibility == BarItemVisibility.Always; }
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { btnTemplate.Visibility = value ? BarItemVisibility.Always : BarItemVisibility.Never; }
		}

		public bool ParametersVisible {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return parametersItem.Visibility == BarItemVisibility.Always; }
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { parametersItem.Visibility = value ? BarItemVisibility.Always : BarItemVisibility.Never; }
		}

		/// <summary>
		/// Only shows or hides btnCloseAndSave. No click handling for it appears here.
		/// </summary>
		public bool CanCloseAndSave {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return btnCloseAndSave.Visibility == BarItemVisibility.Always; }
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { btnCloseAndSave.Visibility = value ? BarItemVisibility.Always : BarItemVisibility.Never; }
		}

		#endregion

		/// <summary>
		/// Sets the parent look and feel before the modal loop starts so the dialog's skin follows
		/// the caller's, then returns the result of the standard ShowDialog(owner).
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DialogResult ShowDialog(IWin32Window owner, DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel)
		{
			LookAndFeel.ParentLookAndFeel = lookAndFeel;
			return ShowDialog(owner);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void CreateDocumentFromLinks()
		{
			// Second entry while a build is running is dropped, not queued.
			if (isBuildingDocument)
				return;
			PrintingSystem printingSystem = PrintingSystem;
			if (printingSystem == null)
				return;
			// The flag is set before any link builds and is cleared in finally, so an exception
			// from CreateDocument cannot leave it stuck at true and block every later refresh.
			isBuildingDocument = true;
			try {
				// The wait cursor is scoped by using, so it is restored even when a link throws.
				using (new WaitCursor()) {
					// Links build in collection order into the same printing system. With zero
					// links the loop does nothing and the flag is simply set and cleared.
					foreach (LinkBase link in printingSystem.Links)
						link.CreateDocument(printingSystem);
				}
			} finally {
				isBuildingDocument = false;
			}
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void UpdateItemStates()
		{
			PrintingSystem printingSystem = PrintingSystem;
			// Only whether a first link exists matters below. With no printing system or an empty
			// Links collection, link is null and the template, header and footer buttons are
			// disabled.
			LinkBase link = (printingSystem != null && printingSystem.Links.Count > 0) ? printingSystem.Links[0] : null;
			// Needs a non-null document with at least one page. An empty document leaves
			// btnRefresh disabled.
			bool hasPages = printingSystem != null && printingSystem.Document != null && printingSystem.Document.PageCount > 0;
			btnRefresh.Enabled = hasPages;
			// The template, header and footer buttons depend on links, not pages. They stay
			// enabled for a link whose document has not been built yet.
			btnTemplate.Enabled = link != null;
			btnDocumentHeader.Enabled = link != null;
			btnDocumentFooter.Enabled = link != null;
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void OnRefreshClick(object sender, ItemClickEventArgs e)
		{
			// Unlike OnPreviewShown, this handler does not call UpdateItemStates after rebuilding.
			CreateDocumentFromLinks();
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void OnPreviewShown(object sender, EventArgs e)
		{
			// Ignores preview events raised while CreateDocumentFromLinks is running.
			if (this.isBuildingDocument)
				return;
			// Runs before the early return so the buttons reflect the current document even when
			// no printing system is set or no rebuild follows.
			UpdateItemStates();
			PrintingSystem printingSystem = PrintingSystem;
			if (printingSystem == null)
				return;
			// Automatic building happens only for exactly one link that is a RichTextBoxLink. For
			// example, two links where the first is a RichTextBoxLink fail the Count == 1 test and
			// are not built here.
			if ((printingSystem.Links.Count == 1) && (printingSystem.Links[0] is DevExpress.XtraPrintingLinks.RichTextBoxLink))
			{
				CreateDocumentFromLinks();
				// Runs a second time because the build just changed the page count that btnRefresh
				// depends on.
				UpdateItemStates();
			}
		}

		/// <summary>
		/// A null font becomes a new 8.25-point generic serif font. Otherwise Clone returns a
		/// separate Font object, so the link or watermark gets its own Font instead of sharing the
		/// template's.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		Font CloneFontOrDefault(Font font)
		{
			if (font == null)
				return new Font(FontFamily.GenericSerif, 8.25f);
			return (Font)font.Clone();
		}

		/// <summary>
		/// Copies the template onto every link, then onto the printing system's single watermark.
		/// It does not call CreateDocumentFromLinks. template, its PageHeader, PageFooter,
		/// Watermark and Margins are dereferenced without null checks. The watermark lines still
		/// run when there are no links.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void LoadTemplate(PrintPreviewTemplate template)
		{
			PrintingSystem printingSystem = PrintingSystem;
			if (printingSystem == null)
				return;
			foreach (LinkBase link in printingSystem.Links) {
				link.PaperKind = template.PaperKind;
				link.Landscape = template.Landscape;
				// Header and footer settings apply only when the link's PageHeaderFooter is a
				// PageHeaderFooter instance. Otherwise this block is skipped, while paper,
				// orientation, RTF sections and margins are still applied.
				PageHeaderFooter phf = link.PageHeaderFooter as PageHeaderFooter;
				if (phf != null) {
					// Clearing first makes the template replace the content rather than append to
					// it. The three strings go in left, center, right order.
					phf.Header.Content.Clear();
					phf.Header.Content.AddRange(new string[]{
									template.PageHeader.ContentLeft,template.PageHeader.ContentCenter,template.PageHeader.ContentRight});
					phf.Header.Font = CloneFontOrDefault(template.PageHeader.Font);
					phf.Footer.Content.Clear();
					phf.Footer.Content.AddRange(new string[]{
									template.PageFooter.ContentLeft,template.PageFooter.ContentCenter,template.PageFooter.ContentRight});
					phf.Footer.Font = CloneFontOrDefault(template.PageFooter.Font);
					phf.Footer.LineAlignment = template.PageFooter.LineAlignment;
					phf.Header.LineAlignment = template.PageHeader.LineAlignment;
				}
				link.RtfReportHeader = template.RtfReportHeader;
				link.RtfReportFooter = template.RtfReportFooter;
				// Each link receives its own Margins clone, so the links and the template do not
				// share one Margins object.
				link.Margins = (Margins)template.Margins.Clone();

			}
			printingSystem.Watermark.Font = CloneFontOrDefault(template.Watermark.Font);
			printingSystem.Watermark.ForeColor = template.Watermark.ForeColor;
			// A template image is cloned, and a null image clears the watermark image.
			printingSystem.Watermark.Image = template.Watermark.Image == null ?
				null : (Image)template.Watermark.Image.Clone();
			printingSystem.Watermark.ImageAlign = template.Watermark.ImageAlign;
			printingSystem.Watermark.ShowBehind = template.Watermark.ShowBehind;
			// Text and PageRange pass through Utils.NonNullString, while the other watermark
			// members are assigned directly from the template.
			printingSystem.Watermark.Text = Utils.NonNullString(template.Watermark.Text);
			printingSystem.Watermark.TextDirection = template.Watermark.TextDirection;
			printingSystem.Watermark.TextTransparency = template.Watermark.TextTransparency;
			printingSystem.Watermark.ImageViewMode = template.Watermark.ImageViewMode;
			printingSystem.Watermark.PageRange = Utils.NonNullString(template.Watermark.PageRange);
			printingSystem.Watermark.ImageTiling = template.Watermark.ImageTiling;
			printingSystem.Watermark.ImageTransparency = template.Watermark.ImageTransparency;
		}
	}
}
