using System;
using System.Linq;
using DordaTro.DataStorage;
using System.ComponentModel;
using DevExpress.XtraPrinting;
using DordaTro.Common;
using System.Drawing.Imaging;
using System.Drawing;
using System.IO;

namespace DordaTro.Plugins.Base.Tasks {
    /// <summary>
    /// Exports a document to Image.
    /// </summary>
    public class ExportToImageTask:ExportTask {
        /// <summary>
        /// Field with Image export options.
        /// </summary>
        protected ImageExportOptions _Options;

        public ExportToImageTask()
        {
            _Options = new ImageExportOptions();
        }
        /// <summary>
        /// Name of the task.
        /// </summary>
        public override string Name {
            get {
                return "Export to Image";
            }
        }
        /// <summary>
        /// Description of the task.
        /// </summary>
        public override string Description {
            get {
                return "Export to Image.";
            }
        }
        /// <summary>
        /// Title for FileNameControl dialog.
        /// </summary>
        public override string OutputFileNameTitle {
            get {
                return "Export to image";
            }
        }
        /// <summary>
        /// Filter for FileNameControl dialog.
        /// </summary>
        public override string OutputFileNameFilter {
            get {
                // Filter entries come in description/pattern pairs separated by '|', and the
                // dialog's filter index counts these pairs from 1.
                return "Bitmap images (*.bmp)|*.bmp|Tagged image files (*.tiff)|*.tiff|Portable Network Graphics (*.png)|*.png|Joint Photographic Experts Group images (*.jpeg)|*.jpeg|Graphics Interchange Format images (*.gif)|*.gif|Windows metafile (*.wmf)|*.wmf|Enhanced metafile (*.emf)|*.emf|Exchangeable Image File images (*.exif)|*.exif|All files (*.*)|*.*";
            }
        }
        /// <summary>
        /// Default extension for the <see cref="OutputFileName"/> property.
        /// </summary>
        public override string OutputFileDefaultExt {
            get {
                // An empty default extension adds no suffix, so the file type comes only from the
                // name the user enters or picks through the filter.
                return string.Empty;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating how a document is exported to Image.
        /// </summary>
        [XmlStorageProperty()]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Category("Options")]
        [Description("Value indicating how a document is exported to Image.")]
        [DisplayName("Export mode")]
        public ImageExportMode ExportMode {
            get {
                // The setting is kept only in _Options, so it is stored, copied by Assign and
                // passed to the export together with the other options.
                return _Options.ExportMode;
            }
            set {
                _Options.ExportMode = value;
            }
        }
        /// <summary>
        /// Gets or sets the Image format in which the document is exported.
        /// </summary>
        [XmlStorageProperty()]
        [Category("Options")]
        [Description("Image format in which the document is exported.")]
        [TypeConverter(typeof(DevExpress.XtraPrinting.Native.PSImageFormatConverter))]
        public ImageFormat Format {
            get {
                return _Options.Format;
            }
            set {
                _Options.Format = value;
            }
        }

        /// <summary>
        /// Gets or sets the color of page borders when a document is exported to Image 
        /// page-by-page.
        /// </summary>
        [XmlStorageProperty()]
        [Category("Options")]
        [Description("Color of page borders when a document is exported to Image page-by-page.")]
        [TypeConverter(typeof(ImagePageBorderColorConverter))]
        [DisplayName("Page border color")]
        public Color PageBorderColor {
            get {
                return _Options.PageBorderColor;
            }
            set {
                _Options.PageBorderColor = value;
            }
        }
        /// <summary>
        /// Gets or sets the width (in pixels) of page borders when a document is exported to Image 
        /// page-by-page.
        /// </summary>
        [XmlStorageProperty()]
        [DefaultValue(1)]
        [Category("Options")]
        [Description("Width (in pixels) of page borders when a document is exported to Image page-by-page.")]
        [TypeConverter(typeof(ImagePageBorderWidthConverter))]
        [DisplayName("Page border width")]
        public Int32 PageBorderWidth {
            get {
                return _Options.PageBorderWidth;
            }
            set {
                _Options.PageBorderWidth = value;
            }
        }
        /// <summary>
        /// Gets or sets the range of pages to be exported.
        /// </summary>
        [XmlStorageProperty()]
        [Category("Options")]
        [Description("Range of pages to be exported.")]
        [TypeConverter(typeof(ImagePageRangeConverter))]
        [DisplayName("Page range")]
        public string PageRange {
            get {
                return _Options.PageRange;
            }
            set {
                _Options.PageRange = value;
            }
        }
        /// <summary>
        /// Gets or sets the resolution, which should be used to create a resulting image from the current 
        /// document.
        /// </summary>
        [XmlStorageProperty()]
        [DefaultValue(96)]
        [Category("Options")]
        [Description("Resolution, which should be used to create a resulting image from the current document.")]
        public Int32 Resolution {
            get {
                return _Options.Resolution;
            }
            set {
                _Options.Resolution = value;
            }
        }
        /// <summary>
        /// Converts export options to the image export options.
        /// </summary>
        /// <param name="context"><see cref="TaskExecutionContext"/> for this task.</param>
        /// <returns><see cref="ImageExportOptions"/> that corresponds to this <see cref="ExportTask"/>.</returns>
        public virtual ImageExportOptions ExpandOptions(TaskExecutionContext context) {
            // A fresh copy is handed to the printing system, so changes made during export never
            // reach the stored _Options.
            ImageExportOptions options = new ImageExportOptions();
            // Assign copies every option, including page range and borders, so the copy matches
            // the task's settings at the time of the call.
            options.Assign(_Options);
            return options;

        }
        /// <summary>
        /// Exports a <see cref="IPrintable"/> to file.
        /// </summary>
        /// <param name="context"><see cref="TaskExecutionContext"/> for this task.</param>
        /// <param name="printable"><see cref="IPrintable"/> object to export.</param>
        public override void ExportToFile(TaskExecutionContext context, IPrintable printable) {
            // The output file is cleaned up before the printing system is built, so a failure in
            // the export can leave no stale file behind from an earlier run.
            string outputFileName = CleanupOutputFile(context);
            // The printing system is disposed even when the export throws, which releases the
            // document it built from the printable.
            using (PrintingSystem printingSystem = CreatePrintingSystem(printable)) {
                ImageExportOptions options = ExpandOptions(context);
                // The output name is passed unchanged, and the format written is chosen by the
                // Format option, not by the file's extension.
                printingSystem.ExportToImage(outputFileName,options);
            }
        }
        /// <summary>
        /// Assigns file export options from the specified <see cref="Task"/>.
        /// </summary>
        /// <param name="task"><see cref="Task"/> to be assigned.</param>
        public override void Assign(Task task) {
            base.Assign(task);

            // Options are copied only from another image export task; for any other task type only
            // the base settings are copied.
            if (task is ExportToImageTask) {
                _Options.Assign((task as ExportToImageTask)._Options);
                return;
            }
        }
    }
}
