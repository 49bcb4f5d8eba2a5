/*
 * Hosts a DevExpress chart inside a ribbon frame and binds it to the frame's DataView. The
 * constructor, LoadFromStream, DataSourceChanged and UpdateChart all call CheckDataView before
 * pointing chart.DataSource at DataView. UpdateChart then applies the project's ChartTemplate
 * through LoadChart and calls InitializeChart, which turns on runtime interaction for 3D diagrams.
 * SaveToStream writes the base frame state and then the chart layout to one stream, and
 * LoadFromStream reads them back in that same order. The ribbon buttons save, import, export,
 * preview and run the chart wizard, and the gallery maps item tags to export commands.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Wizard;
using DevExpress.XtraPrinting;
using DordaTro.Common;
using DordaTro.Dialogs;
using DordaTro.Dialogs.InfoBoxDialogs;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;

namespace DordaTro.Plugins.Chart.Forms
{
	public class ChartHost : BaseFrame
	{
		private IContainer components;
		private ChartControl chart;
		private BarButtonItem btnImport;
		private BarButtonItem btnExport;
		private BarButtonItem btnPrintPreview;
		private BarButtonItem btnWizard;
		private RibbonGalleryBarItem galleryExport;
		private RibbonPageCategory ribbonPageCategoryChart;
		private RibbonPage ribbonPageChart;
		private RibbonPageGroup ribbonPageGroupFile;
		private RibbonPageGroup ribbonPageGroupTools;
		private RibbonPageGroup ribbonPageGroupExport;
		private ImageCollection imageCollectionHover;
		private ImageCollection imageCollection;
		private BarButtonItem btnFileSave;

		public ChartHost()
		{
			InitializeComponent();

			// Load chart
			try
			{
				CheckDataView();
				UpdateChart();
			}
			catch (Exception ex)
			{
				// Load errors are reported in a box owned by the main form, so a broken chart
				// still leaves a usable, empty frame.
				InfoBox.Show(Solution.MainForm, Solution.ProgramName, "Cannot load chart", ex.Message, InfoBoxIcon.Error, InfoBoxButtons.OK);
			}
		}

        #region ------------------ Properties ---------------------

		public override ItemTemplate DefaultTemplate
		{
			get { return ChartTemplate.DefaultTemplate; }
		}

        #endregion

		/// <summary>
		/// With a null template only the data source changes. Otherwise the value members and all
		/// series are cleared and rebuilt, and empty or null entries are skipped: {"Sales", "",
		/// null, "Cost"} yields value members Sales and Cost.
		/// </summary>
		internal static void LoadChart(ChartControl chart, ChartTemplate template, DataView dataView)
		{
			// DataSource
			chart.DataSource = dataView;

			if (template != null)
			{
				chart.SeriesDataMember = template.SeriesDataMember;
				chart.SeriesTemplate.ArgumentDataMember = template.ArgumentDataMember;

				// Clean value data members
				chart.SeriesTemplate.ValueDataMembers.Clear();

				// Add value data members
				chart.Series.Clear();
				foreach (string valueDataMember in template.ValueDataMembers)
					if (!String.IsNullOrEmpty(valueDataMember))
						chart.SeriesTemplate.ValueDataMembers.AddRange(new[] { valueDataMember });
			}
		}

		private void UpdateChart()
		{
			CheckDataView();
			// A template is passed only when the project file holds a ChartTemplate; any other
			// case binds the data and keeps the current series setup.
			LoadChart(this.chart, this.ProjectFile != null ? this.ProjectFile.Template as ChartTemplate : null, this.DataView);
			InitializeChart();
		}

		/// <summary>
		/// Only Diagram3D gets rotation, scrolling and zooming. A 2D or null diagram is left
		/// untouched, so this must run again after anything that can replace the diagram.
		/// </summary>
		public void InitializeChart()
		{
			// Projection
			if (this.chart.Diagram != null)
			{
				if (chart.Diagram is Diagram3D)
				{
					var diagram = (Diagram3D)this.chart.Diagram;
					diagram.RuntimeRotation = true;
					diagram.RuntimeScrolling = true;
					diagram.RuntimeZooming = true;
				}
			}
		}

		/// <summary>
		/// The format of the file DordaTro is able to load and save.
		/// </summary>
		public override string OpenSaveFilter
		{
			get { return "Chart files (*.pythiachart)|*.pythiachart|All files (*.*)|*.*"; }
		}

		/// <summary>
		/// The default file extension.
		/// </summary>
		public override string OpenSaveDefaultExtension
		{
			get { return "pythiachart"; }
		}

		/// <summary>
		/// Loads the resource from a stream.
		/// </summary>
		/// <param name="stream">The stream.</param>
		public override void LoadFromStream(Stream stream)
		{
			// Create control handle.
			CreateControl();

			// The base part comes first in the stream, so the chart layout that follows lines up
			// with what SaveToStream wrote.
			base.LoadFromStream(stream);
			CheckDataView();

			// The data is bound before the layout loads. The layout is read only if bytes remain
			// after the base part, so a stream holding only frame data still loads.
			this.chart.DataSource = this.DataView;

			// Load chart
			if (stream.Length > 0 && stream.Length > stream.Position)
				this.chart.LoadFromStream(stream);
			
			// The template is reapplied after the stored layout, so its data members override
			// those saved in the layout.
			UpdateChart();

			// The frame now matches the file it came from.
			IsSaved = true;
		}

		/// <summary>
		/// Saves the resource to a stream.
		/// </summary>
		/// <param name="stream">The stream.</param>
		public override void SaveToStream(Stream stream)
		{
			// Save current settings to DocumentFile object.
			base.SaveToStream(stream);

			// Save chart
			this.chart.SaveToStream(stream);
		}

		#region -------------------- Commands -------------------------

		private void OnFileSave(object sender, ItemClickEventArgs e)
		{
			// Save document
			try
			{
				// Save failures are shown to the user and not passed on, so the frame stays open
				// with its unsaved state.
				SaveToFile(FileName, true);
			}
			catch (Exception ex)
			{
				InfoBox.Show(this, Solution.ProgramName, "Can not save file.", ex.Message, InfoBoxIcon.Error, InfoBoxButtons.OK);
			}
		}

		private void OnImport(object sender, ItemClickEventArgs e)
		{
			// .pythiachart
			string fileName;
			var dialog = CreateOpenFileDialog();
			try
			{
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;

				fileName = dialog.FileName;
			}
			finally
			{
				// The dialog is disposed in finally, both after a cancel and after a chosen file.
				if (dialog != null) dialog.Dispose();
			}

			try
			{
				// The frame is reset with no project file before the chosen file is read.
				InitializeFrame((ProjectFile)null);
				LoadFromFile(fileName, false);
			}
			catch (Exception ex)
			{
				InfoBox.Show(this, Solution.ProgramName, "Can not load file.", ex.Message, InfoBoxIcon.Error, InfoBoxButtons.OK);
			}
		}

		private void OnExport(object sender, ItemClickEventArgs e)
		{
			// .pythiachart
			try
			{
				string fileName = null;
				var dialog = CreateSaveFileDialog();
				try
				{
					if (dialog.ShowDialog(this) != DialogResult.OK)
						return;

					fileName = dialog.FileName;
				}
				finally
				{
					if (dialog != null) dialog.Dispose();
				}

				// A cancelled dialog returns before this point, so nothing is written.
				SaveToFile(fileName, false);
			}
			catch (Exception ex)
			{
				InfoBox.Show(this, Solution.ProgramName, "Can not save file.", ex.Message, InfoBoxIcon.Error, InfoBoxButtons.OK);
			}
		}

		/// <summary>
		/// The wizard edits the live chart directly, so the frame is marked unsaved even if the
		/// wizard is cancelled.
		/// </summary>
		private void OnWizard(object sender, ItemClickEventArgs e)
		{
			// Show Wizard
			var wizard = new ChartWizard(chart);

			// Display wizard; the members chosen go to the file's template
			if (wizard.ShowDialog() == DialogResult.OK && ProjectFile != null && ProjectFile.Template is ChartTemplate)
				((ChartTemplate)ProjectFile.Template).AssignDataMembers(chart);

			// Update chart
			InitializeChart();
			this.IsSaved = false;
		}

		private void OnPrintPreview(object sender, ItemClickEventArgs e)
		{
			// Print preview
			DordaTro.Dialogs.Printing.PrintControl(this, chart);
		}

		private void OnGalleryExportItemClick(object sender, GalleryItemClickEventArgs e)
		{
			// The tag must be a string, or the cast throws. The gallery built below only has the
			// tags PDF and Image, and any unmatched tag does nothing.
			string fileExtension = (string)e.Item.Tag;

			switch (fileExtension)
			{
			case "Excel":
				Printing.ExecutePrintCommand(chart, PrintingSystemCommand.ExportXlsx);
				break;
			case "Excel (old)":
				Printing.ExecutePrintCommand(chart, PrintingSystemCommand.ExportXls);
				break;
			case "PDF":
				Printing.ExecutePrintCommand(chart, PrintingSystemCommand.ExportPdf);
				break;
			case "Text":
				Printing.ExecutePrintCommand(chart, PrintingSystemCommand.ExportTxt);
				break;
			case "CSV":
				Printing.ExecutePrintCommand(chart, PrintingSystemCommand.ExportCsv);
				break;
			case "RTF":
				Printing.ExecutePrintCommand(chart, PrintingSystemCommand.ExportRtf);
				break;
			case "HTML":
				Printing.ExecutePrintCommand(chart, PrintingSystemCommand.ExportHtm);
				break;
			case "MHT":
				Printing.ExecutePrintCommand(chart, PrintingSystemCommand.ExportMht);
				break;
			case "Image":
				Printing.ExecutePrintCommand(chart, PrintingSystemCommand.ExportGraphic);
				break;
			default:
				break;
			}
		}

		/// <summary>
		/// The data is rebound without reapplying the template, so the current series setup stays.
		/// </summary>
		public override void DataSourceChanged()
		{
			base.DataSourceChanged();
			CheckDataView();
		
			// Update chart
			this.chart.DataSource = this.DataView;

			// Load chart
			InitializeChart();
		}


		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}


        #region ------------------ IHelp --------------------

		/// <summary>
		/// Always reports the help request as handled.
		/// </summary>
		public override bool ShowHelp()
		{
			HelpUtils.ShowHelp(this, "ChartEditor.htm");
			return true;
		}

        #endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// The ribbon and status bar used here come from the base frame. MaxItemId 7 stays above
		/// the highest item Id, 6, and gallery image indexes 0 and 5 refer to the two image
		/// collections loaded from resources.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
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
			DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup1 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
			DevExpress.XtraBars.Ribbon.GalleryItem galleryItem1 = new DevExpress.XtraBars.Ribbon.GalleryItem();
			DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
			DevExpress.XtraBars.Ribbon.GalleryItem galleryItem2 = new DevExpress.XtraBars.Ribbon.GalleryItem();
			DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartHost));
			this.chart = new DevExpress.XtraCharts.ChartControl();
			this.ribbonPageCategoryChart = new DevExpress.XtraBars.Ribbon.RibbonPageCategory();
			this.ribbonPageChart = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonPageGroupFile = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.btnFileSave = new DevExpress.XtraBars.BarButtonItem();
			this.btnImport = new DevExpress.XtraBars.BarButtonItem();
			this.btnExport = new DevExpress.XtraBars.BarButtonItem();
			this.ribbonPageGroupTools = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.btnWizard = new DevExpress.XtraBars.BarButtonItem();
			this.btnPrintPreview = new DevExpress.XtraBars.BarButtonItem();
			this.ribbonPageGroupExport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.galleryExport = new DevExpress.XtraBars.RibbonGalleryBarItem();
			this.imageCollectionHover = new DevExpress.Utils.ImageCollection(this.components);
			this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
			((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollectionHover)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
			this.SuspendLayout();
			// 
			// ribbon
			// 
			this.ribbon.ExpandCollapseItem.Id = 0;
			this.ribbon.ExpandCollapseItem.Name = "";
			this.ribbon.ExpandCollapseItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
				this.btnImport,
				this.btnExport,
				this.btnWizard,
				this.btnPrintPreview,
				this.galleryExport,
				this.btnFileSave});
			this.ribbon.MaxItemId = 7;
			this.ribbon.PageCategories.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageCategory[] {
				this.ribbonPageCategoryChart});
			this.ribbon.SelectedPage = this.ribbonPageChart;
			this.ribbon.Size = new System.Drawing.Size(834, 150);
			// 
			// chart
			// 
			this.chart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chart.Location = new System.Drawing.Point(0, 150);
			this.chart.Name = "Chart";
			this.chart.RuntimeSelection = true;
			this.chart.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
			sideBySideBarSeriesLabel1.LineVisible = true;
			this.chart.SeriesTemplate.Label = sideBySideBarSeriesLabel1;
			this.chart.Size = new System.Drawing.Size(834, 381);
			this.chart.TabIndex = 2;
			// 
			// ribbonPageCategoryChart
			// 
			this.ribbonPageCategoryChart.Color = System.Drawing.Color.Empty;
			this.ribbonPageCategoryChart.Name = "ribbonPageCategoryChart";
			this.ribbonPageCategoryChart.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
				this.ribbonPageChart});
			this.ribbonPageCategoryChart.Text = "Chart";
			// 
			// ribbonPageChart
			// 
			this.ribbonPageChart.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
				this.ribbonPageGroupFile,
				this.ribbonPageGroupTools,
				this.ribbonPageGroupExport});
			this.ribbonPageChart.Name = "ribbonPageChart";
			this.ribbonPageChart.Text = "Chart";
			// 
			// ribbonPageGroupFile
			// 
			this.ribbonPageGroupFile.ItemLinks.Add(this.btnFileSave);
			this.ribbonPageGroupFile.ItemLinks.Add(this.btnImport);
			this.ribbonPageGroupFile.ItemLinks.Add(this.btnExport);
			this.ribbonPageGroupFile.Name = "ribbonPageGroupFile";
			this.ribbonPageGroupFile.ShowCaptionButton = false;
			this.ribbonPageGroupFile.Text = "File";
			// 
			// btnFileSave
			// 
			this.btnFileSave.Caption = "&Save";
			this.btnFileSave.Description = "Save current file";
			this.btnFileSave.Glyph = ChartHostResources.diskette_16;
			this.btnFileSave.Hint = "Save current file.";
			this.btnFileSave.Id = 6;
			this.btnFileSave.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control);
			this.btnFileSave.LargeGlyph = ChartHostResources.diskette_32;
			this.btnFileSave.Name = "btnFileSave";
			toolTipTitleItem1.Text = "Save";
			toolTipItem1.Appearance.Image = ChartHostResources.diskette_32;
			toolTipItem1.Appearance.Options.UseImage = true;
			toolTipItem1.Image = ChartHostResources.diskette_32;
			toolTipItem1.LeftIndent = 6;
			toolTipItem1.Text = "Save current file.";
			superToolTip1.Items.Add(toolTipTitleItem1);
			superToolTip1.Items.Add(toolTipItem1);
			this.btnFileSave.SuperTip = superToolTip1;
			this.btnFileSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnFileSave);
			// 
			// btnImport
			// 
			this.btnImport.Caption = "Import";
			this.btnImport.Glyph = ChartHostResources.files_16;
			this.btnImport.Hint = "Import chart from another file.";
			this.btnImport.Id = 0;
			this.btnImport.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control);
			this.btnImport.LargeGlyph = ChartHostResources.files_32;
			this.btnImport.Name = "btnImport";
			this.btnImport.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			toolTipTitleItem2.Text = "Import";
			toolTipItem2.LeftIndent = 6;
			toolTipItem2.Text = "Import chart from another file.";
			superToolTip2.Items.Add(toolTipTitleItem2);
			superToolTip2.Items.Add(toolTipItem2);
			this.btnImport.SuperTip = superToolTip2;
			this.btnImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnImport);
			// 
			// btnExport
			// 
			this.btnExport.Caption = "Export";
			this.btnExport.Glyph = ChartHostResources.floppy_disk_16;
			this.btnExport.Hint = "Export chart into another file.";
			this.btnExport.Id = 1;
			this.btnExport.LargeGlyph = ChartHostResources.floppy_disk_32;
			this.btnExport.Name = "btnExport";
			this.btnExport.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			toolTipTitleItem3.Text = "Export";
			toolTipItem3.LeftIndent = 6;
			toolTipItem3.Text = "Export chart into another file.";
			superToolTip3.Items.Add(toolTipTitleItem3);
			superToolTip3.Items.Add(toolTipItem3);
			this.btnExport.SuperTip = superToolTip3;
			this.btnExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnExport);
			// 
			// ribbonPageGroupTools
			// 
			this.ribbonPageGroupTools.ItemLinks.Add(this.btnWizard);
			this.ribbonPageGroupTools.ItemLinks.Add(this.btnPrintPreview);
			this.ribbonPageGroupTools.Name = "ribbonPageGroupTools";
			this.ribbonPageGroupTools.ShowCaptionButton = false;
			this.ribbonPageGroupTools.Text = "Tools";
			// 
			// btnWizard
			// 
			this.btnWizard.Caption = "Wizard";
			this.btnWizard.Glyph = ChartHostResources.wizard_16;
			this.btnWizard.Hint = "Launch chart wizard.";
			this.btnWizard.Id = 2;
			this.btnWizard.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Control);
			this.btnWizard.LargeGlyph = ChartHostResources.wizard_32;
			this.btnWizard.Name = "btnWizard";
			toolTipTitleItem4.Text = "Wizard";
			toolTipItem4.LeftIndent = 6;
			toolTipItem4.Text = "Launch chart wizard.";
			superToolTip4.Items.Add(toolTipTitleItem4);
			superToolTip4.Items.Add(toolTipItem4);
			this.btnWizard.SuperTip = superToolTip4;
			this.btnWizard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnWizard);
			// 
			// btnPrintPreview
			// 
			this.btnPrintPreview.Caption = "Preview";
			this.btnPrintPreview.Glyph = ChartHostResources.preview_16;
			this.btnPrintPreview.Hint = "Print preview or print chart.";
			this.btnPrintPreview.Id = 3;
			this.btnPrintPreview.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control);
			this.btnPrintPreview.LargeGlyph = ChartHostResources.preview_32;
			this.btnPrintPreview.Name = "btnPrintPreview";
			toolTipTitleItem5.Text = "Preview";
			toolTipItem5.LeftIndent = 6;
			toolTipItem5.Text = "Print preview or print chart.";
			superToolTip5.Items.Add(toolTipTitleItem5);
			superToolTip5.Items.Add(toolTipItem5);
			this.btnPrintPreview.SuperTip = superToolTip5;
			this.btnPrintPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPrintPreview);
			// 
			// ribbonPageGroupExport
			// 
			this.ribbonPageGroupExport.ItemLinks.Add(this.galleryExport);
			this.ribbonPageGroupExport.Name = "ribbonPageGroupExport";
			this.ribbonPageGroupExport.ShowCaptionButton = false;
			this.ribbonPageGroupExport.Text = "Export";
			// 
			// galleryExport
			// 
			this.galleryExport.Caption = "Export";
			this.galleryExport.Gallery.AllowHoverImages = true;
			this.galleryExport.Gallery.ColumnCount = 3;
			galleryItemGroup1.Caption = "Export";
			galleryItem1.Caption = "PDF";
			galleryItem1.HoverImageIndex = 0;
			galleryItem1.ImageIndex = 0;
			toolTipTitleItem6.Text = "Export to PDF";
			toolTipItem6.LeftIndent = 6;
			toolTipItem6.Text = "Export chart to PDF file.";
			superToolTip6.Items.Add(toolTipTitleItem6);
			superToolTip6.Items.Add(toolTipItem6);
			galleryItem1.SuperTip = superToolTip6;
			galleryItem1.Tag = "PDF";
			galleryItem2.Caption = "Image";
			galleryItem2.HoverImageIndex = 5;
			galleryItem2.ImageIndex = 5;
			toolTipTitleItem7.Text = "Export to image";
			toolTipItem7.LeftIndent = 6;
			toolTipItem7.Text = "Export chart to image file.";
			superToolTip7.Items.Add(toolTipTitleItem7);
			superToolTip7.Items.Add(toolTipItem7);
			galleryItem2.SuperTip = superToolTip7;
			galleryItem2.Tag = "Image";
			galleryItemGroup1.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
				galleryItem1,
				galleryItem2});
			this.galleryExport.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
				galleryItemGroup1});
			this.galleryExport.Gallery.HoverImages = this.imageCollectionHover;
			this.galleryExport.Gallery.Images = this.imageCollection;
			this.galleryExport.Gallery.ShowItemText = true;
			this.galleryExport.Id = 4;
			this.galleryExport.Name = "galleryExport";
			this.galleryExport.GalleryItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.OnGalleryExportItemClick);
			// 
			// imageCollectionHover
			// 
			this.imageCollectionHover.ImageSize = new System.Drawing.Size(32, 32);
			this.imageCollectionHover.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ImagesExportHover.ImageStream")));
			// 
			// imageCollection
			// 
			this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ImagesExport.ImageStream")));
			// 
			// ChartHost
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(834, 554);
			this.Controls.Add(this.chart);
			this.IsBackupSaved = true;
			this.Name = "ChartHost";
			this.Text = "Chart";
			this.Controls.SetChildIndex(this.ribbon, 0);
			this.Controls.SetChildIndex(this.ribbonStatusBar, 0);
			this.Controls.SetChildIndex(this.chart, 0);
			((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollectionHover)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

	}

}
