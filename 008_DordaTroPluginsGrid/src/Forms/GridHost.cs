/*
 * Shows a data grid inside a ribbon frame, bound to the frame's DataSet, and routes the ribbon's
 * commands to that grid. Stream loading and saving chain the base frame's state and the grid's own
 * state through one stream in a fixed order, base part first. The grid's IsModifiedChanged event
 * marks the frame unsaved. Persistence buttons move grid properties between the grid and the
 * DataSet, and the store buttons also write the DataSet back when a project is set. A
 * GridProperties object wrapping the grid's main view is edited through a property grid shown in a
 * drop-down popup.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.IO;

using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;

using DordaTro.Common;
using DordaTro.Plugins.Base.Forms;
using DordaTro.Plugins.Base;
using DordaTro.Dialogs;
using System.Drawing;
using DordaTro.Dialogs.InfoBoxDialogs;

namespace DordaTro.Plugins.Grid.Forms
{
    public class GridHost : BaseFrame
    {
        /// <summary>
        /// Wraps the grid's main view as a GridView; the `as` cast passes null to the constructor
        /// if the main view is some other view type.
        /// </summary>
        private GridProperties gridProperties;
        private System.ComponentModel.IContainer components;
        private Grid grid;
        private DevExpress.XtraBars.BarButtonItem btnFileImport;
        private DevExpress.XtraBars.Ribbon.RibbonPageCategory ribbonPageCategoryGrid;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageGrid;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupFile;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupPersist;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupTools;
        private DevExpress.XtraBars.BarButtonItem btnFileExport;
        private DevExpress.XtraBars.BarButtonItem btnPersistLoadTable;
        private DevExpress.XtraBars.BarButtonItem btnPersistStoreTable;
        private DevExpress.XtraBars.BarButtonItem btnFormatConditions;
        private DevExpress.XtraBars.RibbonGalleryBarItem galleryExport;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupExport;
        private DevExpress.Utils.ImageCollection ImagesExport;
        private DevExpress.Utils.ImageCollection ImagesExportHover;
        private DevExpress.XtraBars.BarButtonItem btnPreview;
        private DevExpress.XtraBars.BarButtonItem btnPersistLoadDataSet;
        private DevExpress.XtraBars.BarButtonItem btnPersistStoreDataSet;
        private DevExpress.XtraBars.BarButtonItem btnReport;
        private DevExpress.XtraBars.BarButtonItem btnFileSave;
        private DevExpress.XtraBars.BarButtonItem btnGridProperties;
        private DevExpress.XtraBars.PopupControlContainer popupGridProperties;
        private DordaTro.Dialogs.PropertyGridEx propertyGridProperties;

        public GridHost()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because grid is created there and is null before
            // it.
            gridProperties = new GridProperties(grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView);
            propertyGridProperties.SelectedObject = gridProperties;
        }

        public override ItemTemplate DefaultTemplate
        {
            get
            {
                return GridTemplate.DefaultTemplate;
            }
        }

        /// <summary>
        /// Reads the base frame's part of the stream first and ensures the DataSet exists, then
        /// binds the grid to it before the grid reads its own state from the rest of the same
        /// stream; the read order must match SaveToStream.
        /// </summary>
        public override void LoadFromStream(Stream stream)
        {
            base.LoadFromStream(stream);
            base.CheckDataSet();
            grid.DataSource = this.DataSet;
            grid.LoadFromStream(stream);

            // Content now matches what was just read, so the frame starts unmodified.
            IsSaved = true;
        }

        public override void SaveToStream(Stream stream)
        {
            // Base state is written before grid state, the same order LoadFromStream reads them
            // in.
            base.SaveToStream(stream);
            grid.SaveToStream(stream);
        }

        void btnFileSave_ItemClick(object e, ItemClickEventArgs o)
        {
            try
            {
                // Saves to the frame's current FileName with true as the second argument, where
                // Import and Export pass false; any exception is shown in an error box and not
                // rethrown.
                SaveToFile(FileName, true);
            }
            catch (Exception x)
            {
                InfoBox.Show(this, Solution.ProgramName, "Can not save file.", x.Message, InfoBoxIcon.Error, InfoBoxButtons.OK);
            }
        }

        void btnFileImport_ItemClick(object e, ItemClickEventArgs o)
        {
            string filename;

            // The dialog is disposed before loading starts; cancelling returns without touching
            // the frame.
            using (OpenFileDialog dialog = this.CreateOpenFileDialog())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                filename = dialog.FileName;
            }

            try
            {
                // Resets the frame with a null argument before loading, so the imported file is
                // applied to a freshly initialized frame.
                InitializeFrame(null);

                this.LoadFromFile(filename, false);
            }
            catch (Exception x)
            {
                InfoBox.Show(this, Solution.ProgramName, "Can not load file.", x.Message, InfoBoxIcon.Error, InfoBoxButtons.OK);
            }
        }

        void btnFileExport_ItemClick(object e, ItemClickEventArgs o)
        {
            try
            {
                // Unlike Save, the target path comes from a dialog rather than FileName, and a
                // cancelled dialog returns inside the try without saving.
                string filename = null;

                using (System.Windows.Forms.SaveFileDialog dialog = this.CreateSaveFileDialog())
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                        return;

                    filename = dialog.FileName;
                }

                this.SaveToFile(filename, false);
            }
            catch (Exception ex)
            {
                InfoBox.Show(this, Solution.ProgramName, "Can not save file.", ex.Message, InfoBoxIcon.Error, InfoBoxButtons.OK);
            }
        }

        void btnFormatConditions_ItemClick(object e, ItemClickEventArgs o)
        {
            grid.FormatConditions();
        }

        void btnPreview_ItemClick(object e, ItemClickEventArgs o)
        {
            grid.PrintGrid(this);
        }

        void btnPersistLoadTable_ItemClick(object e, ItemClickEventArgs o)
        {
            // Loading properties from the DataSet changes the grid, so the frame is marked
            // unsaved.
            grid.LoadFromDataTable();
            this.IsSaved = false;
        }

        void btnPersistLoadDataSet_ItemClick(object e, ItemClickEventArgs o)
        {
            this.grid.LoadFromDataSet();
            this.IsSaved = false;
        }

        void btnPersistStoreTable_ItemClick(object e, ItemClickEventArgs o)
        {
            using (new WaitCursor())
            {
                grid.SaveToDataTable();

                // The DataSet is only written back through the project when one is attached;
                // without a project only the in-memory DataSet is updated.
                if (this.Project != null)
                    BaseFrame.SaveDataSet(this.Project, this.DataSet);
            }
        }

        void btnPersistStoreDataSet_ItemClick(object e, ItemClickEventArgs o)
        {
            using (new WaitCursor())
            {
                grid.SaveToDataSet();

                if (this.Project != null)
                    BaseFrame.SaveDataSet(this.Project, this.DataSet);
            }
        }

        /// <summary>
        /// Maps the clicked gallery item's Tag string to a printing-system export command; the
        /// strings must equal the Tags set in InitializeComponent.
        /// </summary>
        void galleryExport_GalleryItemClick(object e, DevExpress.XtraBars.Ribbon.GalleryItemClickEventArgs o)
        {
            // Items without a Tag are ignored; a Tag that matches no case also falls through with
            // no action.
            if (o.Item.Tag == null)
                return;

            switch ((string)o.Item.Tag)
            {
                // "Excel (old)" maps to the XLS command and "Excel" below maps to XLSX, matching
                // the tooltips for 2000-2003 and 2007-or-later files.
                case "Excel (old)":
                    {
                        grid.ExecutePrintCommand(PrintingSystemCommand.ExportXls);
                        break;
                    }
                case "Excel":
                    {
                        grid.ExecutePrintCommand(PrintingSystemCommand.ExportXlsx);
                        break;
                    }
                case "PDF":
                    {
                        grid.ExecutePrintCommand(PrintingSystemCommand.ExportPdf);
                        break;
                    }
                case "Text":
                    {
                        grid.ExecutePrintCommand(PrintingSystemCommand.ExportTxt);
                        break;
                    }
                case "CSV":
                    {
                        grid.ExecutePrintCommand(PrintingSystemCommand.ExportCsv);
                        break;
                    }
                case "RTF":
                    {
                        grid.ExecutePrintCommand(PrintingSystemCommand.ExportRtf);
                        break;
                    }
                case "HTML":
                    {
                        grid.ExecutePrintCommand(PrintingSystemCommand.ExportHtm);
                        break;
                    }
                case "MHT":
                    {
                        grid.ExecutePrintCommand(PrintingSystemCommand.ExportMht);
                        break;
                    }
                case "Image":
                    {
                        grid.ExecutePrintCommand(PrintingSystemCommand.ExportGraphic);
                        break;
                    }
            }
        }

        void btnReport_ItemClick(object e, ItemClickEventArgs o)
        {
            grid.ShowReport();
        }

        /// <summary>
        /// Ensures the DataSet exists, then rebinds the grid only when its source is a different
        /// object, so an unchanged DataSet is not reassigned.
        /// </summary>
        public override void DataSourceChanged()
        {
            base.DataSourceChanged();

            base.CheckDataSet();

            if (grid.DataSource != this.DataSet)
            {
                grid.DataSource = this.DataSet;
            }
        }

        public override void UpdateParameters()
        {
            base.UpdateParameters();
            grid.UpdateParameters();
        }

        /// <summary>
        /// Returned without a leading dot; it matches the pattern used in OpenSaveFilter.
        /// </summary>
        public override string OpenSaveDefaultExtension
        {
            get
            {
                return "pythiagrid";
            }
        }

        public override string OpenSaveFilter
        {
            get
            {
                // Two filter pairs: grid files first, then all files.
                return "Grid files (*.pythiagrid)|*.pythiagrid|All files (*.*)|*.*";
            }
        }

        #region Modification

        /// <summary>
        /// Only a change to modified marks the frame unsaved; a change back to unmodified leaves
        /// IsSaved as it was.
        /// </summary>
        void grid_IsModifiedChanged( object e, EventArgs o )
        {
            if ( this.grid.IsModified )
                this.IsSaved = false;
        }

        public override bool ShowHelp()
        {
            HelpUtils.ShowHelp( this, "GridEditor.htm" );
            return true;
        }

        #endregion

        #region other

        public override void ProjectFileChanged()
        {
            base.ProjectFileChanged();

            // Keeps the grid's ProjectFile in step with the frame's after the base class handles
            // the change.
            this.grid.ProjectFile = this.ProjectFile;
        }

        #endregion

        #region Clean up

        protected override void Dispose( bool disposing )
        {
            // The base class disposal runs whether or not disposing is true.
            if ( disposing )
            {
                if ( components != null )
                    components.Dispose();
            }

            base.Dispose( disposing );
        }

     

     

      

     

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Builds one ribbon category holding a Grid page with File, Persistence, Tools and Export
        /// groups, wires each button's click handler, and fills the export gallery with nine items
        /// whose Tag strings drive galleryExport_GalleryItemClick. The grid starts read-only and
        /// unmodified, and its IsModifiedChanged event is hooked to grid_IsModifiedChanged. The
        /// Properties button opens popupGridProperties as its drop-down, and that popup hosts the
        /// property grid given gridProperties in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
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
            DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup1 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem1 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem2 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem3 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem14 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem4 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem15 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem5 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem16 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem6 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem17 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem7 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem18 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem8 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip19 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem19 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem19 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem9 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.Utils.SuperToolTip superToolTip20 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem20 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem20 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridHost));
            this.grid = new Grid();
            this.ribbonPageCategoryGrid = new DevExpress.XtraBars.Ribbon.RibbonPageCategory();
            this.ribbonPageGrid = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupFile = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.btnFileSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnFileImport = new DevExpress.XtraBars.BarButtonItem();
            this.btnFileExport = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupPersist = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.btnPersistLoadDataSet = new DevExpress.XtraBars.BarButtonItem();
            this.btnPersistStoreDataSet = new DevExpress.XtraBars.BarButtonItem();
            this.btnPersistLoadTable = new DevExpress.XtraBars.BarButtonItem();
            this.btnPersistStoreTable = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupTools = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.btnGridProperties = new DevExpress.XtraBars.BarButtonItem();
            this.popupGridProperties = new DevExpress.XtraBars.PopupControlContainer();
            this.propertyGridProperties = new DordaTro.Dialogs.PropertyGridEx();
            this.btnFormatConditions = new DevExpress.XtraBars.BarButtonItem();
            this.btnPreview = new DevExpress.XtraBars.BarButtonItem();
            this.btnReport = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupExport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.galleryExport = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.ImagesExportHover = new DevExpress.Utils.ImageCollection();
            this.ImagesExport = new DevExpress.Utils.ImageCollection();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupGridProperties)).BeginInit();
            this.popupGridProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImagesExportHover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImagesExport)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.ExpandCollapseItem.Name = "";
            this.ribbon.ExpandCollapseItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                this.btnFileImport,
                this.btnFileExport,
                this.btnPersistLoadTable,
                this.btnPersistStoreTable,
                this.btnFormatConditions,
                this.galleryExport,
                this.btnPreview,
                this.btnPersistLoadDataSet,
                this.btnPersistStoreDataSet,
                this.btnReport,
                this.btnFileSave,
                this.btnGridProperties});
            this.ribbon.MaxItemId = 13;
            this.ribbon.PageCategories.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageCategory[] {
                this.ribbonPageCategoryGrid});
            this.ribbon.SelectedPage = this.ribbonPageGrid;
            this.ribbon.Size = new System.Drawing.Size(834, 150);
            // 
            // grid
            // 
            this.grid.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.grid.DataMember = null;
            this.grid.DataSource = null;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.IsModified = false;
            this.grid.LeftBarExpanded = true;
            this.grid.Location = new System.Drawing.Point(0, 150);
            this.grid.Name = "Grid";
            this.grid.ReadOnly = true;
            this.grid.RightBarExpanded = false;
            this.grid.Size = new System.Drawing.Size(834, 381);
            this.grid.TabIndex = 2;
            this.grid.IsModifiedChanged += new System.EventHandler(this.grid_IsModifiedChanged);
            // 
            // ribbonPageCategoryGrid
            // 
            this.ribbonPageCategoryGrid.Color = System.Drawing.Color.Empty;
            this.ribbonPageCategoryGrid.Name = "ribbonPageCategoryGrid";
            this.ribbonPageCategoryGrid.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
                this.ribbonPageGrid});
            this.ribbonPageCategoryGrid.Text = "Grid";
            // 
            // ribbonPageGrid
            // 
            this.ribbonPageGrid.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
                this.ribbonPageGroupFile,
                this.ribbonPageGroupPersist,
                this.ribbonPageGroupTools,
                this.ribbonPageGroupExport});
            this.ribbonPageGrid.Name = "ribbonPageGrid";
            this.ribbonPageGrid.Text = "Grid";
            // 
            // ribbonPageGroupFile
            // 
            this.ribbonPageGroupFile.ItemLinks.Add(this.btnFileSave);
            this.ribbonPageGroupFile.ItemLinks.Add(this.btnFileImport);
            this.ribbonPageGroupFile.ItemLinks.Add(this.btnFileExport);
            this.ribbonPageGroupFile.Name = "ribbonPageGroupFile";
            this.ribbonPageGroupFile.ShowCaptionButton = false;
            this.ribbonPageGroupFile.Text = "File";
            // 
            // btnFileSave
            // 
            this.btnFileSave.Caption = "&Save";
            this.btnFileSave.Description = "Save current file";
            this.btnFileSave.Glyph = GridHostResources.diskette_16;
            this.btnFileSave.Id = 10;
            this.btnFileSave.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
            this.btnFileSave.LargeGlyph = GridHostResources.diskette_32;
            this.btnFileSave.Name = "btnFileSave";
            toolTipTitleItem1.Text = "Save";
            toolTipItem1.Appearance.Image = GridHostResources.diskette_32;
            toolTipItem1.Appearance.Options.UseImage = true;
            toolTipItem1.Image = GridHostResources.diskette_32;
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Save current file";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.btnFileSave.SuperTip = superToolTip1;
            this.btnFileSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFileSave_ItemClick);
            // 
            // btnFileImport
            // 
            this.btnFileImport.Caption = "Import";
            this.btnFileImport.Glyph = GridHostResources.files_16;
            this.btnFileImport.Id = 0;
            this.btnFileImport.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O));
            this.btnFileImport.LargeGlyph = GridHostResources.files_32;
            this.btnFileImport.Name = "btnFileImport";
            this.btnFileImport.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            toolTipTitleItem2.Text = "Import";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Import grid from another file.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.btnFileImport.SuperTip = superToolTip2;
            this.btnFileImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFileImport_ItemClick);
            // 
            // btnFileExport
            // 
            this.btnFileExport.Caption = "Export";
            this.btnFileExport.Glyph = GridHostResources.floppy_disk_16;
            this.btnFileExport.Id = 1;
            this.btnFileExport.LargeGlyph = GridHostResources.floppy_disk_32;
            this.btnFileExport.Name = "btnFileExport";
            this.btnFileExport.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            toolTipTitleItem3.Text = "Export";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Export grid into another file.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.btnFileExport.SuperTip = superToolTip3;
            this.btnFileExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFileExport_ItemClick);
            // 
            // ribbonPageGroupPersist
            // 
            this.ribbonPageGroupPersist.ItemLinks.Add(this.btnPersistLoadDataSet);
            this.ribbonPageGroupPersist.ItemLinks.Add(this.btnPersistStoreDataSet);
            this.ribbonPageGroupPersist.ItemLinks.Add(this.btnPersistLoadTable, true);
            this.ribbonPageGroupPersist.ItemLinks.Add(this.btnPersistStoreTable);
            this.ribbonPageGroupPersist.Name = "ribbonPageGroupPersist";
            this.ribbonPageGroupPersist.ShowCaptionButton = false;
            this.ribbonPageGroupPersist.Text = "Persistence";
            // 
            // btnPersistLoadDataSet
            // 
            this.btnPersistLoadDataSet.Caption = "Load";
            this.btnPersistLoadDataSet.Glyph = GridHostResources.database_reload_16;
            this.btnPersistLoadDataSet.Id = 7;
            this.btnPersistLoadDataSet.LargeGlyph = GridHostResources.database_reload_32;
            this.btnPersistLoadDataSet.Name = "btnPersistLoadDataSet";
            toolTipTitleItem4.Text = "Load all tables";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Load properties for all tables from DataSet.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.btnPersistLoadDataSet.SuperTip = superToolTip4;
            this.btnPersistLoadDataSet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPersistLoadDataSet_ItemClick);
            // 
            // btnPersistStoreDataSet
            // 
            this.btnPersistStoreDataSet.Caption = "Store";
            this.btnPersistStoreDataSet.Glyph = GridHostResources.database_save_16;
            this.btnPersistStoreDataSet.Id = 8;
            this.btnPersistStoreDataSet.LargeGlyph = GridHostResources.database_save_32;
            this.btnPersistStoreDataSet.Name = "btnPersistStoreDataSet";
            toolTipTitleItem5.Text = "Store all tables";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "Store properties for all tables in DataSet.";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.btnPersistStoreDataSet.SuperTip = superToolTip5;
            this.btnPersistStoreDataSet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPersistStoreDataSet_ItemClick);
            // 
            // btnPersistLoadTable
            // 
            this.btnPersistLoadTable.Caption = "Load";
            this.btnPersistLoadTable.Glyph = GridHostResources.table_reload_16;
            this.btnPersistLoadTable.Id = 2;
            this.btnPersistLoadTable.LargeGlyph = GridHostResources.table_reload_32;
            this.btnPersistLoadTable.Name = "btnPersistLoadTable";
            toolTipTitleItem6.Text = "Load current table";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "Load properties for current table from DataSet.";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.btnPersistLoadTable.SuperTip = superToolTip6;
            this.btnPersistLoadTable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPersistLoadTable_ItemClick);
            // 
            // btnPersistStoreTable
            // 
            this.btnPersistStoreTable.Caption = "Store";
            this.btnPersistStoreTable.Glyph = GridHostResources.table_save_16;
            this.btnPersistStoreTable.Id = 3;
            this.btnPersistStoreTable.LargeGlyph = GridHostResources.table_save_32;
            this.btnPersistStoreTable.Name = "btnPersistStoreTable";
            toolTipTitleItem7.Text = "Store current table";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "Store properties for current table in DataSet.";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.btnPersistStoreTable.SuperTip = superToolTip7;
            this.btnPersistStoreTable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPersistStoreTable_ItemClick);
            // 
            // ribbonPageGroupTools
            // 
            this.ribbonPageGroupTools.ItemLinks.Add(this.btnGridProperties);
            this.ribbonPageGroupTools.ItemLinks.Add(this.btnFormatConditions, true);
            this.ribbonPageGroupTools.ItemLinks.Add(this.btnPreview);
            this.ribbonPageGroupTools.ItemLinks.Add(this.btnReport, true);
            this.ribbonPageGroupTools.Name = "ribbonPageGroupTools";
            this.ribbonPageGroupTools.ShowCaptionButton = false;
            this.ribbonPageGroupTools.Text = "Tools";
            // 
            // btnGridProperties
            // 
            this.btnGridProperties.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnGridProperties.Caption = "Properties";
            this.btnGridProperties.DropDownControl = this.popupGridProperties;
            this.btnGridProperties.Glyph = GridHostResources.table_properties_16;
            this.btnGridProperties.Hint = "View or modify grid properties.";
            this.btnGridProperties.Id = 12;
            this.btnGridProperties.LargeGlyph = GridHostResources.table_properties_32;
            this.btnGridProperties.Name = "btnGridProperties";
            toolTipTitleItem8.Text = "Properties";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "View or modify grid properties.";
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem8);
            this.btnGridProperties.SuperTip = superToolTip8;
            // 
            // popupGridProperties
            // 
            this.popupGridProperties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupGridProperties.CloseOnOuterMouseClick = false;
            this.popupGridProperties.Controls.Add(this.propertyGridProperties);
            this.popupGridProperties.Location = new System.Drawing.Point(280, 168);
            this.popupGridProperties.Name = "popupGridProperties";
            this.popupGridProperties.Size = new System.Drawing.Size(288, 320);
            this.popupGridProperties.TabIndex = 19;
            this.popupGridProperties.Visible = false;
            // 
            // propertyGridProperties
            // 
            this.propertyGridProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGridProperties.Location = new System.Drawing.Point(0, 0);
            this.propertyGridProperties.Name = "propertyGridProperties";
            this.propertyGridProperties.SelectedObject = null;
            this.propertyGridProperties.SelectedObjects = new object[0];
            this.propertyGridProperties.Size = new System.Drawing.Size(288, 320);
            this.propertyGridProperties.TabIndex = 0;
            // 
            // btnFormatConditions
            // 
            this.btnFormatConditions.Caption = "Format";
            this.btnFormatConditions.Glyph = GridHostResources.palette_16;
            this.btnFormatConditions.Id = 4;
            this.btnFormatConditions.LargeGlyph = GridHostResources.palette_32;
            this.btnFormatConditions.Name = "btnFormatConditions";
            toolTipTitleItem9.Text = "Format conditions";
            toolTipItem9.LeftIndent = 6;
            toolTipItem9.Text = "View or modify format conditions.";
            superToolTip9.Items.Add(toolTipTitleItem9);
            superToolTip9.Items.Add(toolTipItem9);
            this.btnFormatConditions.SuperTip = superToolTip9;
            this.btnFormatConditions.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFormatConditions_ItemClick);
            // 
            // btnPreview
            // 
            this.btnPreview.Caption = "Print preview";
            this.btnPreview.Glyph = GridHostResources.preview_16;
            this.btnPreview.Id = 6;
            this.btnPreview.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P));
            this.btnPreview.LargeGlyph = GridHostResources.preview_32;
            this.btnPreview.Name = "btnPreview";
            toolTipTitleItem10.Text = "Print preview";
            toolTipItem10.LeftIndent = 6;
            toolTipItem10.Text = "Print preview or print grid.";
            superToolTip10.Items.Add(toolTipTitleItem10);
            superToolTip10.Items.Add(toolTipItem10);
            this.btnPreview.SuperTip = superToolTip10;
            this.btnPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPreview_ItemClick);
            // 
            // btnReport
            // 
            this.btnReport.Caption = "Report";
            this.btnReport.Glyph = GridHostResources.catalog_16;
            this.btnReport.Id = 9;
            this.btnReport.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R));
            this.btnReport.LargeGlyph = GridHostResources.catalog_32;
            this.btnReport.Name = "btnReport";
            toolTipTitleItem11.Text = "Report";
            toolTipItem11.LeftIndent = 6;
            toolTipItem11.Text = "Generate report for current table.";
            superToolTip11.Items.Add(toolTipTitleItem11);
            superToolTip11.Items.Add(toolTipItem11);
            this.btnReport.SuperTip = superToolTip11;
            this.btnReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnReport_ItemClick);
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
            galleryItem1.Caption = "Excel";
            galleryItem1.Hint = "Export to Excel";
            galleryItem1.HoverImageIndex = 1;
            galleryItem1.ImageIndex = 1;
            toolTipTitleItem12.Text = "Export to Excel";
            toolTipItem12.LeftIndent = 6;
            toolTipItem12.Text = "Export current table to Excel 2007 or later file.";
            superToolTip12.Items.Add(toolTipTitleItem12);
            superToolTip12.Items.Add(toolTipItem12);
            galleryItem1.SuperTip = superToolTip12;
            galleryItem1.Tag = "Excel";
            galleryItem2.Caption = "Excel (old)";
            galleryItem2.Hint = "Export to Excel (old)";
            galleryItem2.HoverImageIndex = 1;
            galleryItem2.ImageIndex = 1;
            toolTipTitleItem13.Text = "Export to Excel (old)";
            toolTipItem13.LeftIndent = 6;
            toolTipItem13.Text = "Export current table to Excel 2000-2003 file.";
            superToolTip13.Items.Add(toolTipTitleItem13);
            superToolTip13.Items.Add(toolTipItem13);
            galleryItem2.SuperTip = superToolTip13;
            galleryItem2.Tag = "Excel (old)";
            galleryItem3.Caption = "PDF";
            galleryItem3.Hint = "Export to PDF";
            galleryItem3.HoverImageIndex = 0;
            galleryItem3.ImageIndex = 0;
            toolTipTitleItem14.Text = "Export to PDF";
            toolTipItem14.LeftIndent = 6;
            toolTipItem14.Text = "Export current table to PDF file.";
            superToolTip14.Items.Add(toolTipTitleItem14);
            superToolTip14.Items.Add(toolTipItem14);
            galleryItem3.SuperTip = superToolTip14;
            galleryItem3.Tag = "PDF";
            galleryItem4.Caption = "Text";
            galleryItem4.Hint = "Export to text";
            galleryItem4.HoverImageIndex = 6;
            galleryItem4.ImageIndex = 6;
            toolTipTitleItem15.Text = "Export to text";
            toolTipItem15.LeftIndent = 6;
            toolTipItem15.Text = "Export current table to text file.";
            superToolTip15.Items.Add(toolTipTitleItem15);
            superToolTip15.Items.Add(toolTipItem15);
            galleryItem4.SuperTip = superToolTip15;
            galleryItem4.Tag = "Text";
            galleryItem5.Caption = "CSV";
            galleryItem5.Hint = "Export to CSV";
            galleryItem5.HoverImageIndex = 6;
            galleryItem5.ImageIndex = 6;
            toolTipTitleItem16.Text = "Export to CSV";
            toolTipItem16.LeftIndent = 6;
            toolTipItem16.Text = "Export current table to CSV file.";
            superToolTip16.Items.Add(toolTipTitleItem16);
            superToolTip16.Items.Add(toolTipItem16);
            galleryItem5.SuperTip = superToolTip16;
            galleryItem5.Tag = "CSV";
            galleryItem6.Caption = "RTF";
            galleryItem6.Hint = "Export to RTF";
            galleryItem6.HoverImageIndex = 3;
            galleryItem6.ImageIndex = 3;
            toolTipTitleItem17.Text = "Export to RTF";
            toolTipItem17.LeftIndent = 6;
            toolTipItem17.Text = "Export current table to RTF (Word) file.";
            superToolTip17.Items.Add(toolTipTitleItem17);
            superToolTip17.Items.Add(toolTipItem17);
            galleryItem6.SuperTip = superToolTip17;
            galleryItem6.Tag = "RTF";
            galleryItem7.Caption = "HTML";
            galleryItem7.Hint = "Export to HTML";
            galleryItem7.HoverImageIndex = 2;
            galleryItem7.ImageIndex = 2;
            toolTipTitleItem18.Text = "Export to HTML";
            toolTipItem18.LeftIndent = 6;
            toolTipItem18.Text = "Export current table to HTML file.";
            superToolTip18.Items.Add(toolTipTitleItem18);
            superToolTip18.Items.Add(toolTipItem18);
            galleryItem7.SuperTip = superToolTip18;
            galleryItem7.Tag = "HTML";
            galleryItem8.Caption = "MHT";
            galleryItem8.Hint = "Export to MHT";
            galleryItem8.HoverImageIndex = 2;
            galleryItem8.ImageIndex = 2;
            toolTipTitleItem19.Text = "Export to MHT";
            toolTipItem19.LeftIndent = 6;
            toolTipItem19.Text = "Export current table to MHT file.";
            superToolTip19.Items.Add(toolTipTitleItem19);
            superToolTip19.Items.Add(toolTipItem19);
            galleryItem8.SuperTip = superToolTip19;
            galleryItem8.Tag = "MHT";
            galleryItem9.Caption = "Image";
            galleryItem9.Hint = "Export to image";
            galleryItem9.HoverImageIndex = 5;
            galleryItem9.ImageIndex = 5;
            toolTipTitleItem20.Text = "Export to image";
            toolTipItem20.LeftIndent = 6;
            toolTipItem20.Text = "Export current table to image file.";
            superToolTip20.Items.Add(toolTipTitleItem20);
            superToolTip20.Items.Add(toolTipItem20);
            galleryItem9.SuperTip = superToolTip20;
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
            this.galleryExport.Gallery.HoverImages = this.ImagesExportHover;
            this.galleryExport.Gallery.Images = this.ImagesExport;
            this.galleryExport.Gallery.RowCount = 2;
            this.galleryExport.Gallery.ShowItemText = true;
            this.galleryExport.Id = 5;
            this.galleryExport.Name = "galleryExport";
            this.galleryExport.GalleryItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.galleryExport_GalleryItemClick);
            // 
            // ImagesExportHover
            // 
            this.ImagesExportHover.ImageSize = new System.Drawing.Size(32, 32);
            this.ImagesExportHover.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ImagesExportHover.ImageStream")));
            // 
            // ImagesExport
            // 
            this.ImagesExport.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ImagesExport.ImageStream")));
            // 
            // GridHost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 554);
            this.Controls.Add(this.popupGridProperties);
            this.Controls.Add(this.grid);
            this.Name = "GridHost";
            this.Text = "Grid";
            this.Controls.SetChildIndex(this.ribbon, 0);
            this.Controls.SetChildIndex(this.ribbonStatusBar, 0);
            this.Controls.SetChildIndex(this.grid, 0);
            this.Controls.SetChildIndex(this.popupGridProperties, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupGridProperties)).EndInit();
            this.popupGridProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ImagesExportHover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImagesExport)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
