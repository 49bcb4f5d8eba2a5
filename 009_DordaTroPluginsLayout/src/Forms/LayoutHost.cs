/*
 * Shows the rows of a data view in a data layout control, with a navigator bar for moving between
 * records, and stores the control's arrangement in the same stream as the base frame's own data.
 * Loading reads the base frame's part first and then rebinds the shared binding source. It then
 * either restores the arrangement from the bytes left in the stream or builds fields from the
 * bound data. Saving writes the two parts in that same order. The inherited IsSaved flag is set
 * after a load and cleared by layout changes or by opening customization. Ribbon items save,
 * import, export, toggle customization, preview, and export through printing commands picked by a
 * gallery item's Tag.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;

using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;
using DordaTro.Common;
using DordaTro.Dialogs;
using DordaTro.Dialogs.InfoBoxDialogs;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPrinting;
using DevExpress.XtraDataLayout;

#endregion

namespace DordaTro.Plugins.Layout.Forms
{
    #region Layout host

    /// <summary>
    /// Gets its ribbon and status bar from BaseFrame and adds one "Layout" ribbon page with File,
    /// Tools and Export groups.
    /// </summary>
    public class LayoutHost : BaseFrame
    {
        #region Designer generated code

        /// <summary>
        /// Holds designer components, which Dispose releases when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Supplies the gallery's hover images at 32 by 32; a gallery item's HoverImageIndex
        /// indexes into this collection.
        /// </summary>
        private DevExpress.Utils.ImageCollection ImagesBarM24;
        /// <summary>
        /// Supplies the gallery's normal images, indexed by each gallery item's ImageIndex.
        /// </summary>
        private DevExpress.Utils.ImageCollection ImagesBar;
        /// <summary>
        /// Is bound to bindingSource and fills the form; its Changed event clears IsSaved.
        /// </summary>
        private DevExpress.XtraDataLayout.DataLayoutControl DataLayout;
        private DevExpress.XtraLayout.LayoutControlGroup layoutRoot;
        private DevExpress.XtraBars.Ribbon.RibbonPageCategory ribbonPageCategoryLayout;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageLayout;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupFile;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupTools;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupExport;
        private DevExpress.XtraBars.BarButtonItem btnFileImport;
        private DevExpress.XtraBars.BarButtonItem btnFileExport;
        private DevExpress.XtraBars.BarButtonItem btnToolsCustomize;
        private DevExpress.XtraBars.BarButtonItem btnToolsPrintPreview;
        private DevExpress.XtraBars.RibbonGalleryBarItem galleryExport;
        private DevExpress.XtraEditors.DataNavigator dataNavigator;
        /// <summary>
        /// The layout control and the navigator share this source, so moving in the navigator
        /// changes the record the layout shows.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource;
        private DevExpress.XtraBars.BarButtonItem btnFileSave;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LayoutHost()
        {
            InitializeComponent();
        }

        public override ItemTemplate DefaultTemplate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return LayoutTemplate.DefaultTemplate;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            // The view is checked before it is handed to the binding source, which is the same
            // order DataSourceChanged uses.
            CheckDataView();
            bindingSource.DataSource = DataView;
            // The base load leaves the position after its own data, so only the remaining bytes
            // belong to the layout. If a 200-byte stream has been read up to 200, or the stream is
            // empty, no layout is stored and fields are generated instead.
            if (stream.Length > 0 && stream.Length > stream.Position)
            {
                DataLayout.RestoreLayoutFromStream(stream);
            }
            else
            {
                // Creates layout items from the fields of the bound data, so a frame with no
                // stored layout still shows every field.
                DataLayout.RetrieveFields();
            }
            // Set last, so any Changed events raised while restoring or generating fields do not
            // leave the frame marked unsaved.
            IsSaved = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void SaveToStream(Stream stream)
        {
            // Must stay in the same order as LoadFromStream, because the load treats everything
            // after the base data as layout.
            base.SaveToStream(stream);
            DataLayout.SaveLayoutToStream(stream);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnFileSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Uses the frame's current FileName with true, while import and export pass false.
                // Errors are shown to the user and are not rethrown.
                SaveToFile(FileName, true);
            }
            catch (Exception ex)
            {
                InfoBox.Show(this, Solution.ProgramName, "Can not save file.", ex.Message, InfoBoxIcon.Error, InfoBoxButtons.OK);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnFileImport_ItemClick(object sender, ItemClickEventArgs e)
        {
            string fileName = null;
            using (OpenFileDialog dialog = CreateOpenFileDialog())
            {
                // Cancelling the dialog returns before the frame is touched.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    fileName = dialog.FileName;
                else return;
            }
            try
            {
                // The frame is reinitialised before the chosen file is loaded. An exception from
                // either step is reported in the same message box.
                InitializeFrame(null);
                LoadFromFile(fileName, false);
            }
            catch (Exception ex)
            {
                InfoBox.Show(this, Solution.ProgramName, "Can not load file.", ex.Message, InfoBoxIcon.Error, InfoBoxButtons.OK);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnFileExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                string fileName;
                using (SaveFileDialog dialog = CreateSaveFileDialog())
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        fileName = dialog.FileName;
                    else return;
                }
                SaveToFile(fileName, false);
            }
            catch (Exception ex)
            {
                InfoBox.Show(this, Solution.ProgramName, "Can not save file.", ex.Message, InfoBoxIcon.Error, InfoBoxButtons.OK);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnToolsCustomize_ItemClick(object sender, ItemClickEventArgs e)
        {
            // CustomizationForm is checked for null before Visible is read, so the first click
            // shows the form. Showing the form marks the frame unsaved even if nothing is then
            // edited, while hiding it leaves the flag alone.
            if (DataLayout.CustomizationForm != null && DataLayout.CustomizationForm.Visible) DataLayout.HideCustomizationForm();
            else
            {
                DataLayout.ShowCustomizationForm();
                IsSaved = false;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnToolsPrintPreview_ItemClick(object sender, ItemClickEventArgs e)
        {
            Printing.PrintControl(this, DataLayout);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void galleryExport_GalleryItemClick(object sender, GalleryItemClickEventArgs e)
        {
            // The gallery items created in InitializeComponent carry the tags Excel, Excel (old),
            // PDF, RTF, HTML and Image. A tag that matches no case does nothing.
            string tag = (string)e.Item.Tag;

            switch (tag)
            {
                case "Excel":
                    Printing.ExecutePrintCommand(DataLayout, PrintingSystemCommand.ExportXlsx);
                    return;
                case "Excel (old)":
                    Printing.ExecutePrintCommand(DataLayout, PrintingSystemCommand.ExportXls);
                    return;
                case "PDF":
                    Printing.ExecutePrintCommand(DataLayout, PrintingSystemCommand.ExportPdf);
                    return;
                case "Text":
                    Printing.ExecutePrintCommand(DataLayout, PrintingSystemCommand.ExportTxt);
                    return;
                case "CSV":
                    Printing.ExecutePrintCommand(DataLayout, PrintingSystemCommand.ExportCsv);
                    return;
                case "RTF":
                    Printing.ExecutePrintCommand(DataLayout, PrintingSystemCommand.ExportRtf);
                    return;
                case "HTML":
                    Printing.ExecutePrintCommand(DataLayout, PrintingSystemCommand.ExportHtm);
                    return;
                case "MHT":
                    Printing.ExecutePrintCommand(DataLayout, PrintingSystemCommand.ExportMht);
                    return;
                case "Image":
                    Printing.ExecutePrintCommand(DataLayout, PrintingSystemCommand.ExportGraphic);
                    return;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void DataSourceChanged()
        {
            // Rebinds to the new view the same way LoadFromStream does, but leaves the current
            // layout in place.
            base.DataSourceChanged();
            CheckDataView();
            bindingSource.DataSource = DataView;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wraps the setup in BeginInit/EndInit and SuspendLayout/ResumeLayout so the controls
        /// apply their settings together. The six ribbon items take Ids 0 through 5, which is why
        /// MaxItemId is 6. Gallery ImageIndex and HoverImageIndex values refer to ImagesBar and
        /// ImagesBarM24.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LayoutHost));
            ribbonPageCategoryLayout = new DevExpress.XtraBars.Ribbon.RibbonPageCategory();
            ribbonPageLayout = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroupFile = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            btnFileSave = new DevExpress.XtraBars.BarButtonItem();
            btnFileImport = new DevExpress.XtraBars.BarButtonItem();
            btnFileExport = new DevExpress.XtraBars.BarButtonItem();
            ribbonPageGroupTools = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            btnToolsCustomize = new DevExpress.XtraBars.BarButtonItem();
            btnToolsPrintPreview = new DevExpress.XtraBars.BarButtonItem();
            ribbonPageGroupExport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            galleryExport = new DevExpress.XtraBars.RibbonGalleryBarItem();
            DataLayout = new DevExpress.XtraDataLayout.DataLayoutControl();
            bindingSource = new BindingSource();
            layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            ImagesBarM24 = new DevExpress.Utils.ImageCollection();
            ImagesBar = new DevExpress.Utils.ImageCollection();
            dataNavigator = new DevExpress.XtraEditors.DataNavigator();
            ((System.ComponentModel.ISupportInitialize)ribbon).BeginInit();
            ((System.ComponentModel.ISupportInitialize)DataLayout).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutRoot).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ImagesBarM24).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ImagesBar).BeginInit();
            SuspendLayout();
            // 
            // ribbon
            // 
            ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] { btnFileImport, btnFileExport, btnToolsCustomize, btnToolsPrintPreview, galleryExport, btnFileSave });
            ribbon.MaxItemId = 6;
            ribbon.PageCategories.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageCategory[] { ribbonPageCategoryLayout });
            ribbon.Size = new System.Drawing.Size(834, 148);
            ribbon.SelectedPage = ribbonPageLayout;
            // 
            // ribbonPageCategoryLayout
            // 
            ribbonPageCategoryLayout.Color = System.Drawing.Color.Empty;
            ribbonPageCategoryLayout.Name = "ribbonPageCategoryLayout";
            ribbonPageCategoryLayout.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPageLayout });
            ribbonPageCategoryLayout.Text = "Layout";
            // 
            // ribbonPageLayout
            // 
            ribbonPageLayout.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroupFile, ribbonPageGroupTools, ribbonPageGroupExport });
            ribbonPageLayout.Name = "ribbonPageLayout";
            ribbonPageLayout.Text = "Layout";
            // 
            // ribbonPageGroupFile
            // 
            ribbonPageGroupFile.ItemLinks.Add(btnFileSave);
            ribbonPageGroupFile.ItemLinks.Add(btnFileImport);
            ribbonPageGroupFile.ItemLinks.Add(btnFileExport);
            ribbonPageGroupFile.Name = "ribbonPageGroupFile";
            ribbonPageGroupFile.ShowCaptionButton = false;
            ribbonPageGroupFile.Text = "File";
            // 
            // btnFileSave
            // 
            btnFileSave.Caption = "&Save";
            btnFileSave.Description = "Save current file";
            btnFileSave.Glyph = LayoutHostResources.DisketteIcon16;
            btnFileSave.Id = 5;
            btnFileSave.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
            btnFileSave.LargeGlyph = LayoutHostResources.DisketteIcon32;
            btnFileSave.Name = "btnFileSave";
            SuperToolTip superToolTip4 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem4 = new ToolTipTitleItem();
            ToolTipItem toolTipItem5 = new ToolTipItem();
            toolTipTitleItem4.Text = "Save";
            toolTipItem5.Appearance.Image = LayoutHostResources.DisketteIcon32;
            toolTipItem5.Appearance.Options.UseImage = true;
            toolTipItem5.Image = LayoutHostResources.DisketteIcon32;
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "Save current file";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem5);
            btnFileSave.SuperTip = superToolTip4;
            btnFileSave.ItemClick += btnFileSave_ItemClick;
            // 
            // btnFileImport
            // 
            btnFileImport.Caption = "Import";
            btnFileImport.Glyph = LayoutHostResources.FilesIcon16;
            btnFileImport.Id = 0;
            btnFileImport.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O));
            btnFileImport.LargeGlyph = LayoutHostResources.FilesIcon32;
            btnFileImport.Name = "btnFileImport";
            btnFileImport.RibbonStyle = (DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText);
            SuperToolTip superToolTip1 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem8 = new ToolTipTitleItem();
            ToolTipItem toolTipItem13 = new ToolTipItem();
            toolTipTitleItem8.Text = "Import";
            toolTipItem13.LeftIndent = 6;
            toolTipItem13.Text = "Import layout from another file.";
            superToolTip1.Items.Add(toolTipTitleItem8);
            superToolTip1.Items.Add(toolTipItem13);
            btnFileImport.SuperTip = superToolTip1;
            btnFileImport.ItemClick += btnFileImport_ItemClick;
            // 
            // btnFileExport
            // 
            btnFileExport.Caption = "Export";
            btnFileExport.Glyph = LayoutHostResources.floppy_disk_16;
            btnFileExport.Id = 1;
            btnFileExport.LargeGlyph = LayoutHostResources.floppy_disk_32;
            btnFileExport.Name = "btnFileExport";
            btnFileExport.RibbonStyle = (DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText);
            SuperToolTip superToolTip2 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem9 = new ToolTipTitleItem();
            ToolTipItem toolTipItem14 = new ToolTipItem();
            toolTipTitleItem9.Text = "Export";
            toolTipItem14.LeftIndent = 6;
            toolTipItem14.Text = "Export layout to another file.";
            superToolTip2.Items.Add(toolTipTitleItem9);
            superToolTip2.Items.Add(toolTipItem14);
            btnFileExport.SuperTip = superToolTip2;
            btnFileExport.ItemClick += btnFileExport_ItemClick;
            // 
            // ribbonPageGroupTools
            // 
            ribbonPageGroupTools.ItemLinks.Add(btnToolsCustomize);
            ribbonPageGroupTools.ItemLinks.Add(btnToolsPrintPreview);
            ribbonPageGroupTools.Name = "ribbonPageGroupTools";
            ribbonPageGroupTools.ShowCaptionButton = false;
            ribbonPageGroupTools.Text = "Tools";
            // 
            // btnToolsCustomize
            // 
            btnToolsCustomize.Caption = "Customize";
            btnToolsCustomize.Glyph = LayoutHostResources.window_config_16;
            btnToolsCustomize.Id = 2;
            btnToolsCustomize.LargeGlyph = LayoutHostResources.window_config_32;
            btnToolsCustomize.Name = "btnToolsCustomize";
            SuperToolTip superToolTip3 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem10 = new ToolTipTitleItem();
            ToolTipItem toolTipItem15 = new ToolTipItem();
            toolTipTitleItem10.Text = "Customize";
            toolTipItem15.LeftIndent = 6;
            toolTipItem15.Text = "Customize layout.";
            superToolTip3.Items.Add(toolTipTitleItem10);
            superToolTip3.Items.Add(toolTipItem15);
            btnToolsCustomize.SuperTip = superToolTip3;
            btnToolsCustomize.ItemClick += btnToolsCustomize_ItemClick;
            // 
            // btnToolsPrintPreview
            // 
            btnToolsPrintPreview.Caption = "Preview";
            btnToolsPrintPreview.Glyph = LayoutHostResources.PreviewIcon16;
            btnToolsPrintPreview.Id = 3;
            btnToolsPrintPreview.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P));
            btnToolsPrintPreview.LargeGlyph = LayoutHostResources.PreviewIcon32;
            btnToolsPrintPreview.Name = "btnToolsPrintPreview";
            SuperToolTip superToolTip17 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem25 = new ToolTipTitleItem();
            ToolTipItem toolTipItem42 = new ToolTipItem();
            toolTipTitleItem25.Text = "Preview";
            toolTipItem42.LeftIndent = 6;
            toolTipItem42.Text = "Print preview or print layout frame.";
            superToolTip17.Items.Add(toolTipTitleItem25);
            superToolTip17.Items.Add(toolTipItem42);
            btnToolsPrintPreview.SuperTip = superToolTip17;
            btnToolsPrintPreview.ItemClick += btnToolsPrintPreview_ItemClick;
            // 
            // ribbonPageGroupExport
            // 
            ribbonPageGroupExport.ItemLinks.Add(galleryExport);
            ribbonPageGroupExport.Name = "ribbonPageGroupExport";
            ribbonPageGroupExport.ShowCaptionButton = false;
            ribbonPageGroupExport.Text = "Export";
            // 
            // galleryExport
            // 
            galleryExport.Caption = "Export";
            galleryExport.Gallery.AllowHoverImages = true;
            galleryExport.Gallery.ColumnCount = 3;
            DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryGroupExport = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            DevExpress.XtraBars.Ribbon.GalleryItem itemExcel = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem itemExcelOld = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem itemPdf = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem itemRtf = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem itemHtml = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem itemImage = new DevExpress.XtraBars.Ribbon.GalleryItem();
            galleryGroupExport.Caption = "Export";
            // 
            // itemExcel
            // 
            itemExcel.Caption = "Excel";
            SuperToolTip toolTipExcel = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItemExcel = new ToolTipTitleItem();
            ToolTipItem toolTipItemExcel = new ToolTipItem();
            toolTipTitleItemExcel.Text = "Export to Excel";
            toolTipItemExcel.LeftIndent = 6;
            toolTipItemExcel.Text = "Export layout to Excel 2007 file.";
            toolTipExcel.Items.Add(toolTipTitleItemExcel);
            toolTipExcel.Items.Add(toolTipItemExcel);
            itemExcel.SuperTip = toolTipExcel;
            itemExcel.Tag = "Excel";
            itemExcel.Hint = "Export to Excel";
            itemExcel.HoverImageIndex = 1;
            itemExcel.ImageIndex = 1;
            // 
            // itemExcelOld
            // 
            itemExcelOld.Caption = "Excel (old)";
            SuperToolTip toolTipExcelOld = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItemExcelOld = new ToolTipTitleItem();
            ToolTipItem toolTipItemExcelOld = new ToolTipItem();
            toolTipTitleItemExcelOld.Text = "Export to Excel (old)";
            toolTipItemExcelOld.LeftIndent = 6;
            toolTipItemExcelOld.Text = "Export layout to Excel 2000-2003 file.";
            toolTipExcelOld.Items.Add(toolTipTitleItemExcelOld);
            toolTipExcelOld.Items.Add(toolTipItemExcelOld);
            itemExcelOld.SuperTip = toolTipExcelOld;
            itemExcelOld.Tag = "Excel (old)";
            itemExcelOld.Hint = "Export to Excel (old)";
            itemExcelOld.HoverImageIndex = 1;
            itemExcelOld.ImageIndex = 1;
            // 
            // itemPdf
            // 
            itemPdf.Caption = "PDF";
            SuperToolTip toolTipPdf = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItemPdf = new ToolTipTitleItem();
            ToolTipItem toolTipItemPdf = new ToolTipItem();
            toolTipTitleItemPdf.Text = "Export to PDF";
            toolTipItemPdf.LeftIndent = 6;
            toolTipItemPdf.Text = "Export layout to PDF file.";
            toolTipPdf.Items.Add(toolTipTitleItemPdf);
            toolTipPdf.Items.Add(toolTipItemPdf);
            itemPdf.SuperTip = toolTipPdf;
            itemPdf.Tag = "PDF";
            itemPdf.Hint = "Export to PDF";
            itemPdf.HoverImageIndex = 0;
            itemPdf.ImageIndex = 0;
            // 
            // itemRtf
            // 
            itemRtf.Caption = "RTF";
            SuperToolTip toolTipRtf = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItemRtf = new ToolTipTitleItem();
            ToolTipItem toolTipItemRtf = new ToolTipItem();
            toolTipTitleItemRtf.Text = "Export to RTF";
            toolTipItemRtf.LeftIndent = 6;
            toolTipItemRtf.Text = "Export layout to RTF (Word) file.";
            toolTipRtf.Items.Add(toolTipTitleItemRtf);
            toolTipRtf.Items.Add(toolTipItemRtf);
            itemRtf.SuperTip = toolTipRtf;
            itemRtf.Tag = "RTF";
            itemRtf.ImageIndex = 3;
            itemRtf.Hint = "Export to RTF";
            itemRtf.HoverImageIndex = 3;
            // 
            // itemHtml
            // 
            itemHtml.Caption = "HTML";
            SuperToolTip toolTipHtml = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItemHtml = new ToolTipTitleItem();
            ToolTipItem toolTipItemHtml = new ToolTipItem();
            toolTipTitleItemHtml.Text = "Export to HTML";
            toolTipItemHtml.LeftIndent = 6;
            toolTipItemHtml.Text = "Export layout to HTML file.";
            toolTipHtml.Items.Add(toolTipTitleItemHtml);
            toolTipHtml.Items.Add(toolTipItemHtml);
            itemHtml.SuperTip = toolTipHtml;
            itemHtml.Tag = "HTML";
            itemHtml.ImageIndex = 2;
            itemHtml.Hint = "Export to HTML";
            itemHtml.HoverImageIndex = 2;
            // 
            // itemImage
            // 
            itemImage.Caption = "Image";
            SuperToolTip toolTipImage = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItemImage = new ToolTipTitleItem();
            ToolTipItem toolTipItemImage = new ToolTipItem();
            toolTipTitleItemImage.Text = "Export to image";
            toolTipItemImage.LeftIndent = 6;
            toolTipItemImage.Text = "Export layout to image file.";
            toolTipImage.Items.Add(toolTipTitleItemImage);
            toolTipImage.Items.Add(toolTipItemImage);
            itemImage.SuperTip = toolTipImage;
            itemImage.Tag = "Image";
            itemImage.Hint = "Export to Image";
            itemImage.HoverImageIndex = 5;
            itemImage.ImageIndex = 5;
            galleryGroupExport.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] { itemExcel, itemExcelOld, itemPdf, itemRtf, itemHtml, itemImage });
            galleryExport.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] { galleryGroupExport });
            galleryExport.Gallery.HoverImages = ImagesBarM24;
            galleryExport.Gallery.Images = ImagesBar;
            galleryExport.Gallery.ShowItemText = true;
            galleryExport.Id = 4;
            galleryExport.Name = "galleryExport";
            galleryExport.GalleryItemClick += galleryExport_GalleryItemClick;
            // 
            // DataLayout
            // 
            DataLayout.DataSource = bindingSource;
            DataLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            DataLayout.Location = new System.Drawing.Point(0, 148);
            DataLayout.Name = "DataLayout";
            DataLayout.OptionsCustomizationForm.ShowPropertyGrid = true;
            DataLayout.OptionsView.AllowHotTrack = true;
            DataLayout.Root = layoutRoot;
            DataLayout.Size = new System.Drawing.Size(834, 359);
            DataLayout.TabIndex = 2;
            DataLayout.Changed += DataLayout_Changed;
            // 
            // layoutRoot
            // 
            layoutRoot.CustomizationFormText = "Customize layout";
            layoutRoot.Location = new System.Drawing.Point(0, 0);
            layoutRoot.Name = "layoutRoot";
            layoutRoot.Size = new System.Drawing.Size(834, 359);
            layoutRoot.Text = "Root";
            layoutRoot.TextVisible = false;
            // 
            // ImagesBarM24
            // 
            ImagesBarM24.ImageSize = new System.Drawing.Size(32, 32);
            ImagesBarM24.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("ImagesExportHover.ImageStream");
            // 
            // ImagesBar
            // 
            ImagesBar.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("ImagesExport.ImageStream");
            // 
            // dataNavigator
            // 
            dataNavigator.Buttons.Append.Visible = false;
            dataNavigator.Buttons.CancelEdit.Visible = false;
            dataNavigator.Buttons.EndEdit.Visible = false;
            dataNavigator.Buttons.Remove.Visible = false;
            dataNavigator.DataSource = bindingSource;
            dataNavigator.Dock = System.Windows.Forms.DockStyle.Bottom;
            dataNavigator.Location = new System.Drawing.Point(0, 507);
            dataNavigator.Name = "dataNavigator";
            dataNavigator.Size = new System.Drawing.Size(834, 24);
            dataNavigator.TabIndex = 3;
            dataNavigator.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.End;
            // 
            // LayoutHost
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(834, 554);
            Controls.Add(DataLayout);
            Controls.Add(dataNavigator);
            Name = "LayoutHost";
            Text = "Layout";
            Controls.SetChildIndex(ribbon, 0);
            Controls.SetChildIndex(ribbonStatusBar, 0);
            Controls.SetChildIndex(dataNavigator, 0);
            Controls.SetChildIndex(DataLayout, 0);
            ((System.ComponentModel.ISupportInitialize)ribbon).EndInit();
            ((System.ComponentModel.ISupportInitialize)DataLayout).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutRoot).EndInit();
            ((System.ComponentModel.ISupportInitialize)ImagesBarM24).EndInit();
            ((System.ComponentModel.ISupportInitialize)ImagesBar).EndInit();
            ResumeLayout(false);
        }

        #endregion

        #region Open, save filter

        /// <summary>
        /// Uses the Windows Forms filter format of description and pattern pairs separated by bars;
        /// the second pair lets any file be chosen.
        /// </summary>
        public override string OpenSaveFilter
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Layout files (*.pythialayout)|*.pythialayout|All files (*.*)|*.*"; }
        }

        /// <summary>
        /// Given without a leading dot, as file dialogs expect for DefaultExt.
        /// </summary>
        public override string OpenSaveDefaultExtension
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "pythialayout"; }
        }

        #endregion

        #region Save flag

        /// <summary>
        /// Any change reported by the layout control marks the frame unsaved until the next load.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DataLayout_Changed(object sender, System.EventArgs e)
        {
            IsSaved = false;
        }

        #endregion
    }

    #endregion
}
