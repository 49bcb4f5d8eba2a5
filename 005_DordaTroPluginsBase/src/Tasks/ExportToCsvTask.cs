/*
 * Exports a printable document to a CSV file through DevExpress printing. One CsvExportOptions
 * object holds the settings, and the Encoding, QuoteStringsWithSeparators and Separator properties
 * read and write it directly. At run time ExportToFile takes the path from CleanupOutputFile,
 * builds a PrintingSystem for the printable and exports with a copy of those options. Assign
 * carries settings over between tasks of this type.
 */
using System.Text;

using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using System.ComponentModel;
using DordaTro.DataStorage;

namespace DordaTro.Plugins.Base.Tasks
{
    public class ExportToCsvTask : ExportTask
    {
        /// <summary>
        /// Sole store for the CSV settings: the public option properties keep no values of their
        /// own, so whatever is set through them lives here and is what Assign copies.
        /// </summary>
        protected CsvExportOptions _Options;

        public ExportToCsvTask()
        {
            // Created in the constructor so the forwarding properties never dereference a null
            // options object.
            _Options = new CsvExportOptions();
        }

        public override string Name
        {
            get { return "Export to CSV"; }
        }

        public override string Description
        {
            get { return "Export to CSV."; }
        }

        public override string OutputFileNameTitle
        {
            get { return "Export to CSV"; }
        }

        public override string OutputFileNameFilter
        {
            get { return "CSV files (*.csv)|*.csv|All files (*.*)|*.*"; }
        }

        public override string OutputFileDefaultExt
        {
            get { return string.Empty; }
        }

        [Category("Options"), Description("Encoding of the text-based file to which a is exported."), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden), TypeConverter(typeof(EncodingConverter)), XmlStorageProperty()]
        public System.Text.Encoding Encoding
        {
            get { return _Options.Encoding; }
            set { _Options.Encoding = value; }
        }

        [Category("Options"), DisplayName("Quote strings with separators"), Description("Value indicating whether a string with separators should be placed in quotation marks when a document is exported to a Text-based file."), TypeConverter(typeof(QuoteStringsWithSeparatorsConverter)), XmlStorageProperty()]
        public bool QuoteStringsWithSeparators
        {
            get { return _Options.QuoteStringsWithSeparators; }
            set { _Options.QuoteStringsWithSeparators = value; }
        }

        [Category("Options"), Description("Symbol(s) to separate text elements when a document is exported to a Text-based file."), RefreshProperties(RefreshProperties.Repaint), Localizable(true), XmlStorageProperty()]
        public string Separator
        {
            get { return _Options.Separator; }
            set { _Options.Separator = value; }
        }

        /// <summary>
        /// Builds a new CsvExportOptions and fills it from _Options via Assign, so an override can
        /// change the per-run copy without altering the configured settings; unlike the Excel
        /// tasks, no text here goes through define replacement.
        /// </summary>
        public virtual CsvExportOptions ExpandOptions(TaskExecutionContext context)
        {
            CsvExportOptions options = new CsvExportOptions();
            options.Assign(_Options);

            return options;
        }

        public override void ExportToFile(TaskExecutionContext context, IPrintable printable)
        {
            // The output path is resolved before the printing system is built, and the export
            // writes to exactly the string this call returns.
            string outputFile = CleanupOutputFile(context);

            // The using block disposes the printing system once the export ends, including when
            // ExportToCsv throws.
            using (PrintingSystem printingSystem = CreatePrintingSystem(printable))
            {
                CsvExportOptions options = ExpandOptions(context);

                printingSystem.ExportToCsv(outputFile, options);
            }
        }


        public override void Assign(Task task)
        {
            // Base state is copied first; CSV options follow only when the source is an
            // ExportToCsvTask or a subclass, so any other task type leaves _Options as it was.
            base.Assign(task);

            if (task is ExportToCsvTask)
                _Options.Assign(((ExportToCsvTask)task)._Options);
        }
    }
}
