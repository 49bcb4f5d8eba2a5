using System;
using System.Linq;
using DordaTro.DataStorage;
using System.ComponentModel;
using DevExpress.XtraPrinting;
using DordaTro.Common;
using DevExpress.XtraPrinting.Native;

namespace DordaTro.Plugins.Base.Tasks {
    /// <summary>
    /// Exports a document to XPS.
    /// </summary>
    public class ExportToXpsTask:ExportTask {
        /// <summary>
        /// Field with XPS export options.
        /// </summary>
        protected XpsExportOptions _Options;

        public ExportToXpsTask()
        {
            _Options = new XpsExportOptions();
        }
        /// <summary>
        /// Name of the task.
        /// </summary>
        public override string Name {
            get {
                return "Export to XPS";
            }
        }
        /// <summary>
        /// Description of the task.
        /// </summary>
        public override string Description {
            get {
                return "Export to XPS.";
            }
        }
        /// <summary>
        /// Title for FileNameControl dialog.
        /// </summary>
        public override string OutputFileNameTitle {
            get {
                return "Export to XPS";
            }
        }
        /// <summary>
        /// Filter for FileNameControl dialog.
        /// </summary>
        public override string OutputFileNameFilter {
            get {
                return "XPS files (*.xps)|*.xps|All files (*.*)|*.*";
            }
        }
        /// <summary>
        /// Default extension for the <see cref="OutputFileName"/> property.
        /// </summary>
        public override string OutputFileDefaultExt {
            get {
                return "xps";
            }
        }
        /// <summary>
        /// Gets or sets the range of pages to be exported.
        /// </summary>
        [XmlStorageProperty()]
        [Category("Options")]
        [Description("Range of pages to be exported.")]
        [DisplayName("Page range")]
        public string PageRange {
            get { return _Options.PageRange; }
            set { _Options.PageRange = value; }
        }
        /// <summary>
        /// Converts export options to the XPS export options.
        /// </summary>
        /// <param name="context"><see cref="TaskExecutionContext"/> for this task.</param>
        /// <returns><see cref="XpsExportOptions"/> that corresponds to this <see cref="ExportTask"/>.</returns>
        public virtual XpsExportOptions ExpandOptions(TaskExecutionContext context) {
            // A fresh copy is handed to the printing system, so the export never changes the
            // stored _Options.
            XpsExportOptions options = new XpsExportOptions();
            options.Assign(_Options);
            return options;
        }
        /// <summary>
        /// Exports a <see cref="IPrintable"/> to file.
        /// </summary>
        /// <param name="context"><see cref="TaskExecutionContext"/> for this task.</param>
        /// <param name="printable"><see cref="IPrintable"/> object to export.</param>
        public override void ExportToFile(TaskExecutionContext context, IPrintable printable) {
            // The output file is cleaned up before the export runs, so no file from an earlier run
            // is left in place.
            string outputFileName = CleanupOutputFile(context);
            // The printing system is disposed even if the export throws.
            using (PrintingSystem printingSystem = CreatePrintingSystem(printable)) {
                XpsExportOptions options = ExpandOptions(context);
                printingSystem.ExportToXps(outputFileName,options);
            }
        }
        /// <summary>
        /// Assigns file export options from the specified <see cref="Task"/>.
        /// </summary>
        /// <param name="task"><see cref="Task"/> to be assigned.</param>
        public override void Assign(Task task) {
            base.Assign(task);

            // Options are copied only from another XPS export task; for any other task type only
            // the base settings are copied.
            if (task is ExportToXpsTask) {
                _Options.Assign((task as ExportToXpsTask)._Options);
                return;
            }
        }
    }
}
