using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout;
using DordaTro.Common;
using DordaTro.Dialogs;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;
using DevExpress.Utils;
using DordaTro.Dialogs.InfoBoxDialogs;

namespace DordaTro.Plugins.Cards.Forms
{
    /// <summary>
    /// Inherits <see cref="BaseFrame"/>. Allows user to edit the cards described by 
    /// <see cref="CardsTemplate"/> object.
    /// </summary>
    public partial class CardsHost : BaseFrame
    {
        #region Some support stuff

        /// <summary>
        /// Way to manage some GridView properties as a single object
        /// </summary>
        private partial class GridProperties
        {
            /// <summary>
            /// Every property reads and writes this view directly and keeps no copy. An edit in the
            /// property grid therefore changes the live view at once, and reading always shows the
            /// view's current state.
            /// </summary>
            private LayoutView _View;

            /// <summary>
            /// DefaultValue lets the property grid tell changed values from the default and reset
            /// them; it matches the value set in the designer. For example, on the 3rd of 10
            /// records, "{0}" and "{1}" give "Card N 3 of 10", and "{2}" shows the first field.
            /// </summary>
            [DefaultValue("Card N {0} of {1}")]
            [Category("Options")]
            [DisplayName("Card caption format")]
            [Description("Card caption text patterns.\r\nUse '{0}' for record number, '{1}' - for record count, '{X}' and higher - for value of field X-2.")]
            /// <summary>
            /// Card caption text patterns. See <see cref="LayoutView.CardCaptionFormat"/>
            /// </summary>
            public string CardCaptionFormat
            {
                get { return _View.CardCaptionFormat; }
                set { _View.CardCaptionFormat = value; }
            }

            [DefaultValue(2)]
            [Category("Options")]
            [DisplayName("Horizontal interval")]
            [Description("Minimum horizontal interval between adjacent cards.")]
            /// <summary>
            /// Minimum horizontal interval between adjacent cards. See <see cref="LayoutView.CardHorzInterval"/>
            /// </summary>
            public int CardHorzInterval
            {
                get { return _View.CardHorzInterval; }
                set { _View.CardHorzInterval = value; }
            }

            [DefaultValue(2)]
            [Category("Options")]
            [DisplayName("Vertical interval")]
            [Description("Minimum vertical interval between adjacent cards displayed.")]
            /// <summary>
            /// Minimum vertical interval between adjacent cards. See <see cref="LayoutView.CardVertInterval"/>
            /// </summary>
            public int CardVertInterval
            {
                get { return _View.CardVertInterval; }
                set { _View.CardVertInterval = value; }
            }

            /// <summary>
            /// With "{0}:", a column captioned Name is labelled "Name:".
            /// </summary>
            [DefaultValue("{0}:")]
            [Category("Options")]
            [DisplayName("Field caption format")]
            [Description("Pattern used to generate field captions.\r\nUse '{0}' for column caption and '{1}' for field name (almost always they are equal).")]
            /// <summary>
            /// Pattern used to generate field captions. See <see cref="LayoutView.FieldCaptionFormat"/>
            /// </summary>
            public string FieldCaptionFormat
            {
                get { return _View.FieldCaptionFormat; }
                set { _View.FieldCaptionFormat = value; }
            }

            [Category("Options")]
            [DisplayName("Card minimal size")]
            [Description("Minimum size of a card within the current LayoutView.")]
            /// <summary>
            /// Minimum size of a card within the current LayoutView. See <see cref="LayoutView.CardMinSize"/>
            /// </summary>
            public Size CardMinSize
            {
                get { return _View.CardMinSize; }
                set { _View.CardMinSize = value; }
            }

            [DefaultValue(false)]
            [Category("View")]
            [DisplayName("Stretch card to height")]
            [Description("Whether cards are stretched vertically to fully fill the View's height. This option is in effect when cards are arranged in rows.")]
            /// <summary>
            /// Whether cards are stretched vertically to fill the view's height.
            /// </summary>
            public bool StretchCardToViewHeight
            {
                get { return (_View.OptionsMultiRecordMode.StretchCardToViewHeight); }
                // Both the multi-record and single-record options are set, so switching view mode
                // keeps the same stretch. The getter reads only the multi-record value, which is
                // why the two must be written together.
                set { _View.OptionsMultiRecordMode.StretchCardToViewHeight = _View.OptionsSingleRecordMode.StretchCardToViewHeight = value; }
            }

            [DefaultValue(false)]
            [Category("View")]
            [DisplayName("Stretch card to width")]
            [Description("Whether cards are stretched horizontally to fully fill the View's width. This option is in effect when cards are arranged in columns.")]
            /// <summary>
            /// Whether cards are stretched horizontally to fill the view's width.
            /// </summary>
            public bool StretchCardToViewWidth
            {
                get { return _View.OptionsMultiRecordMode.StretchCardToViewWidth; }
                // As for the height, both modes are written and only the multi-record value is
                // read back.
                set { _View.OptionsMultiRecordMode.StretchCardToViewWidth = _View.OptionsSingleRecordMode.StretchCardToViewWidth = value; }
            }

            [Category("View")]
            [DisplayName("Arrange rule")]
            [Description("Whether only entire cards can be displayed at the same time, or allow cards to be partially displayed.")]
            /// <summary>
            /// Card arrangement pattern
            /// </summary>
            public LayoutCardArrangeRule CardArrangeRule
            {
                get { return _View.OptionsView.CardArrangeRule; }
                set { _View.OptionsView.CardArrangeRule = value; }
            }

            [Category("View")]
            [DisplayName("Alignment")]
            [Description("Whether the top, center or bottom of cards are aligned when they have different heights.")]
            /// <summary>
            /// Controls how Layout View cards should be aligned within a view's client area.
            /// </summary>
            public CardsAlignment CardsAlignment
            {
                get { return _View.OptionsView.CardsAlignment; }
                set { _View.OptionsView.CardsAlignment = value; }
            }

            [Category("View")]
            [DisplayName("Show caption")]
            [Description("Whether a card's caption bar is visible.")]
            [DefaultValue(true)]
            /// <summary>
            /// Whether card capton is visible. See <see cref="LayoutView.OptionsView"/>.
            /// </summary>
            public bool ShowCardCaption
            {
                get { return _View.OptionsView.ShowCardCaption; }
                set { _View.OptionsView.ShowCardCaption = value; }
            }
        }
        #endregion

        private GridProperties _GridProperties;

        /// <summary>
        /// Default constructor
        /// </summary>
        public CardsHost()
        {
            // Main initialization stuff
            InitializeComponent();

            // This must come after InitializeComponent, which creates _View. It must also come
            // before InitializeParameters, which writes through this wrapper.
            _GridProperties = new GridProperties(_View);
            // Property grid init
            _PropertyGrid.SelectedObject = _GridProperties;

            // Setup parameters
            InitializeParameters();
        }

        /// <summary>
        /// CardsTemplate is necessary to save the state of a CardsHost.
        /// </summary>
        public override ItemTemplate DefaultTemplate { get { return CardsTemplate.DefaultTemplate; } }

        /// <summary>
        /// Load cards into the specified <see cref="CardsHost"/>. Layout and data are loaded.
        /// </summary>
        /// <param name="cards">CardsHost instance where data and cards layout is loaded</param>
        /// <param name="stream">Stream containing layout layer. If it is empty, only data will be loaded.</param>
        /// <param name="dataView">DataView containing data. If it is null, only layout
        /// will be loaded.</param>
        public static void LoadCardsFromStream(CardsHost cards, Stream stream, DataView dataView)
        {
            // The stream is shared with the frame loader, so the cards layout is restored only
            // when bytes remain after the frame part has been read. A stream that is empty or
            // fully consumed leaves columns to be generated instead. Stream.Length needs a
            // seekable stream; a non-seekable one throws NotSupportedException.
            if (stream.Length > 0 && stream.Length > stream.Position)
                cards._View.RestoreLayoutFromStream(stream, OptionsLayoutBase.FullLayout);
            else
            {
                // This branch binds the new dataView first, so the refresh and the generated
                // columns come from it.
                cards._GridControl.DataSource = dataView;
                cards._GridControl.RefreshDataSource();
                cards._View.PopulateColumns();
            }
            // Data is bound after the layout, so restored columns meet the new data by field name.
            // A null dataView leaves the grid with a layout and no rows.
            cards._GridControl.DataSource = dataView;
        }

        /// <summary>
        /// Load cards from file. Layout and data are loaded.
        /// </summary>
        /// <param name="cards">CardsHost instance where data and cards layout is loaded</param>
        /// <param name="fileName">file to load</param>
        /// <param name="dataView">DataView containing data. If null, only layout is loaded.</param>
        public static void LoadCardsFromFile(CardsHost cards, string fileName, DataView dataView)
        {
            // FileMode.Open throws if the file does not exist. The finally block closes the file
            // even when restoring the layout throws.
            Stream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            try
            {
                LoadCardsFromStream(cards, stream, dataView);
            }
            finally
            {
                stream.Dispose();
            }
        }
        
        /// <summary>
        /// Load a previously saved cards layout.
        /// </summary>
        /// <param name="stream">Stream with template</param>
        public override void LoadFromStream(Stream stream)
        {
            // First we load the frame layout from stream
            base.LoadFromStream(stream);

            // Then check and refresh DataView
            CheckDataView();

            // This must follow base.LoadFromStream: the cards layout starts where the frame part
            // ends. The same order, frame first and view second, is used by SaveToStream, and the
            // two must stay in step.
            LoadCardsFromStream(this, stream, DataView);

            // The document has just been loaded from its saved form, so it starts out unchanged.
            IsSaved = true;
        }

        /// <summary>
        /// Save cards as template to specified stream. Saved layout can be loaded
        /// in the standard way (<see cref="CardsHost.LoadFromStream"/> method).
        /// </summary>
        /// <param name="stream">Stream to save to</param>
        public override void SaveToStream(Stream stream)
        {
            // First, save frame layout
            base.SaveToStream(stream);
            // Then - save cards layout
            _View.SaveLayoutToStream(stream);
        }

        /// <summary>
        /// Printable interface of the cards grid.
        /// </summary>
        public DevExpress.XtraPrinting.IPrintable PrintableInterface
        {
            // GridControl implements IPrintable, which is what the print and export commands work
            // with.
            get { return (DevExpress.XtraPrinting.IPrintable)_GridControl; }
        }

        /// <summary>
        /// Gets or sets the data source for displaying cards.
        /// </summary>
        public object DataSource
        {
            get { return _GridControl.DataSource; }
            set { _GridControl.DataSource = value; }
        }

        /// <summary>
        /// Gets or sets the specific table or list that binds to the data source, if the <b>DataSource</b>
        /// is a multi member object, such as a DataSet.
        /// </summary>
        /// <value>The data member.</value>
        public string DataMember
        {
            get { return _GridControl.DataMember; }
            set { _GridControl.DataMember = value; }
        }

        /// <summary>
        /// Default extension of cards files.
        /// </summary>
        public override string OpenSaveDefaultExtension
        {
            // The extension is given without a leading dot and matches the pattern in
            // OpenSaveFilter.
            get { return "pythiacards"; }
        }

        /// <summary>
        /// Filter used in open and save dialogs.
        /// </summary>
        public override string OpenSaveFilter
        {
            // The filter is made of description|pattern pairs; the first pair is the one
            // preselected in the dialogs.
            get { return "Cards files (*.pythiacards)|*.pythiacards|All files (*.*)|*.*"; }
        }

        #region Dialog-boxes handlers

        /// <summary>
        /// Handle File Save button click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFileSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Save writes to the document's current file name. Any failure is shown in a
                // message box instead of being passed on.
                SaveToFile((string)this.FileName, true);
            }
            catch (Exception ex)
            {
                InfoBox.Show(this, Solution.ProgramName, "Can not save file.", ex.Message.ToString(), InfoBoxIcon.Error, InfoBoxButtons.OK);
            }
        }

        /// <summary>
        /// Handle File Import button click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFileImport_ItemClick(object sender, ItemClickEventArgs e)
        {
            string fileName = null;
            using (OpenFileDialog openFileDialog = CreateOpenFileDialog())
            {
                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                    fileName = openFileDialog.FileName;
                else
                    return;
            }

            // The frame is reset only after the user confirms a file, since Cancel returns before
            // this point. The dialog is already disposed, and only its file name is kept.
            try
            {
                InitializeFrame(null);

                LoadFromFile(fileName, false);
            }
            catch (Exception ex)
            {
                InfoBox.Show(this, Solution.ProgramName, "Can not load file.", ex.Message, InfoBoxIcon.Error, InfoBoxButtons.OK);
            }
        }

        /// <summary>
        /// Handle File Export button click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFileExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                string fileName = null;
                using (SaveFileDialog saveFileDialog = CreateSaveFileDialog())
                {
                    if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                        fileName = saveFileDialog.FileName;
                    else
                        return;
                }

                // Export writes to the name chosen in the dialog, passing false where Save passes
                // true. Cancel returns without writing anything.
                SaveToFile(fileName, false);
            }
            catch (Exception ex)
            {
                InfoBox.Show(this, Solution.ProgramName, "Can not save file.", ex.Message.ToString(), InfoBoxIcon.Error, InfoBoxButtons.OK);
            }
        }

        /// <summary>
        /// Handle "Customize" button: toggle the cards customization form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ToogleGridProperties_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This button toggles the form. Hiding it returns early and leaves the saved state as
            // it is; only showing it marks the document as changed.
            if (_View.IsCustomizationMode)
            {
                _View.HideCustomizationForm();
                return;
            }
            _View.ShowCustomizationForm();

            IsSaved = false;
        }

        /// <summary>
        /// Handle "Print Control" button clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnToolsPreview_ItemClick(object sender, ItemClickEventArgs e)
        {
            Dialogs.Printing.PrintControl(this, _GridControl);
        }

        /// <summary>
        /// Any change in the property grid makes the document unsaved.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _PropertyGrid_PropertyValueChanged(object sender, PropertyGridEx.PropertyValueChangedEventArgs e)
        {
            // Every accepted edit in the property grid marks the document as needing a save.
            IsSaved = false;
        }

        /// <summary>
        /// Showing the customization form makes the document unsaved.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _View_ShowCustomization(object sender, EventArgs e)
        {
            // Opening the customization form counts as a change even if nothing is edited, so
            // closing without edits still leaves the document unsaved.
            IsSaved = false;
        }
        #endregion

        #region Exports handlers and initialization

        /// <summary>
        /// Handle click on export gallery item.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ribbonGalleryExport_GalleryItemClick(object sender, GalleryItemClickEventArgs e)
        {
            // The tags are the strings set on the gallery items in the designer and must match
            // exactly. A null or unknown tag falls through the switch and does nothing.
            string tag = e.Item.Tag as string;

            switch (tag)
            {
                case "Excel":
                    // "Excel" writes the newer xlsx format; "Excel (old)" below writes xls.
                    Dialogs.Printing.ExecutePrintCommand(_GridControl, DevExpress.XtraPrinting.PrintingSystemCommand.ExportXlsx); break;
                case "Excel (old)":
                    Dialogs.Printing.ExecutePrintCommand(_GridControl, DevExpress.XtraPrinting.PrintingSystemCommand.ExportXls); break;
                case "PDF":
                    Dialogs.Printing.ExecutePrintCommand(_GridControl, DevExpress.XtraPrinting.PrintingSystemCommand.ExportPdf); break;
                case "Text":
                    Dialogs.Printing.ExecutePrintCommand(_GridControl, DevExpress.XtraPrinting.PrintingSystemCommand.ExportTxt); break;
                case "CSV":
                    Dialogs.Printing.ExecutePrintCommand(_GridControl, DevExpress.XtraPrinting.PrintingSystemCommand.ExportCsv); break;
                case "RTF":
                    Dialogs.Printing.ExecutePrintCommand(_GridControl, DevExpress.XtraPrinting.PrintingSystemCommand.ExportRtf); break;
                case "HTML":
                    Dialogs.Printing.ExecutePrintCommand(_GridControl, DevExpress.XtraPrinting.PrintingSystemCommand.ExportHtm); break;
                case "MHT":
                    Dialogs.Printing.ExecutePrintCommand(_GridControl, DevExpress.XtraPrinting.PrintingSystemCommand.ExportMht); break;
                case "Image":
                    Dialogs.Printing.ExecutePrintCommand(_GridControl, DevExpress.XtraPrinting.PrintingSystemCommand.ExportGraphic); break;
            }
        }

        #endregion

        /// <summary>
        /// If popup menu is opened, then close it.
        /// </summary>
        private void ClosePopupMenuIfPossible()
        {
            // The popup is set not to close on outer clicks, so a click on the grid closes it
            // explicitly here.
            if (_PropertyPopup.Visible)
                _PropertyPopup.HidePopup();
        }

        /// <summary>
        /// Close the properties popup when the grid is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _GridControl_MouseDown(object sender, MouseEventArgs e)
        {
            ClosePopupMenuIfPossible();
        }

        /// <summary>
        /// When DataSource changed we must take care about changes <see cref="GridControl"/> uses
        /// these data in different manner.
        /// </summary>
        public override void DataSourceChanged()
        {
            // The base class updates the frame's data first. CheckDataView then makes DataView
            // usable, and only after that is the grid rebound, because it binds to DataView rather
            // than to the raw source.
            base.DataSourceChanged();

            // Check that DataView is valid (actual instance of DataView, not sample of DataSet etc.).
            CheckDataView();

            // Now update the DataSource.
            _GridControl.DataSource = DataView;
        }

        #region Parameters support

        /// <summary>
        /// Initialize parameters from <see cref="CardsParametersObject"/> and from saved values
        /// </summary>
        public void InitializeParameters()
        {
            CardsParametersObject objects = new CardsParametersObject() ;

            // Saved values are loaded before they are applied. They go through _GridProperties, so
            // the same setter rules apply, including writing stretch for both modes.
            objects.Load();

            this._GridProperties.CardCaptionFormat = (string)objects.CardCaptionFormat;
            this._GridProperties.CardHorzInterval = objects.CardHorzInterval;
            this._GridProperties.CardVertInterval = objects.CardVertInterval;
            this._GridProperties.FieldCaptionFormat = objects.FieldCaptionFormat;
            this._GridProperties.CardMinSize = objects.CardMinSize;
            this._GridProperties.StretchCardToViewHeight = objects.StretchCardToViewHeight;
            this._GridProperties.StretchCardToViewWidth = objects.StretchCardToViewWidth;
            this._GridProperties.CardArrangeRule = objects.CardArrangeRule;
            this._GridProperties.CardsAlignment = objects.CardsAlignment;
            this._GridProperties.ShowCardCaption = (bool)objects.ShowCardCaption;
        }

        #endregion

        /// <summary>
        /// Show help message for the current document.
        /// </summary>
        /// <returns>true for successful operation</returns>
        public override bool ShowHelp()
        {
            // The topic name must exist in the help file. The method reports success whatever the
            // help call does.
            DordaTro.Common.HelpUtils.ShowHelp(this, "CardsEditor.htm");
            return true;
        }

        /// <summary>
        /// Dispose the instance. Clear References.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Clear the components
                if (components != null)
                {
                    // The designer container owns the components created in InitializeComponent,
                    // so disposing it releases them together.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
