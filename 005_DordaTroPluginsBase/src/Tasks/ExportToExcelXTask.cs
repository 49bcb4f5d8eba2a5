/*
 * Exports a printable document to an XLSX workbook through DevExpress printing. Its four option
 * properties store their values in one XlsxExportOptions object. When run, ExportToFile gets the
 * output path, creates a PrintingSystem for the printable and exports with an expanded copy of the
 * options whose sheet name has had defines replaced from the execution context. Assign pulls base
 * state from any task and the options only from another task of this type.
 */
using DordaTro.DataStorage;
using System.ComponentModel;
using DevExpress.XtraPrinting;

namespace DordaTro.Plugins.Base.Tasks
{
    public class ExportToExcelXTask : ExportTask
    {
        /// <summary>
        /// Holds all XLSX settings; the public properties are thin wrappers, so this object is the
        /// state that Assign transfers.
        /// </summary>
        protected XlsxExportOptions _Options;

        public ExportToExcelXTask()
        {
            // Constructed immediately so no property access hits a null options object.
            _Options = new XlsxExportOptions();
        }

        public override string Name
        {
            get { return "Export to Excel"; }
        }

        public override string Description
        {
            get { return "Export to Excel."; }
        }

        public override string OutputFileNameTitle
        {
            get { return "Export to Excel"; }
        }

        public override string OutputFileNameFilter
        {
            get { return "Microsoft Excel files (*.xlsx)|*.xlsx|All files (*.*)|*.*"; }
        }

        public override string OutputFileDefaultExt
        {
            get { return "xlsx"; }
        }

        [Category("Options"), DisplayName("Sheet name"), Description("Name of the sheet in the created XLS file, to which a document is exported."), Localizable(true), DefaultValue("Sheet1"), XmlStorageProperty()]
        public string SheetName
        {
            get { return _Options.SheetName; }
            set { _Options.SheetName = value; }
        }

        [Category("Options"), DisplayName("Show grid lines"), Description("Value indicating whether the grid lines should be visible in the resulting XLS file."), DefaultValue(false), XmlStorageProperty()]
        public bool ShowGridLines
        {
            get { return _Options.ShowGridLines; }
            set { _Options.ShowGridLines = value; }
        }

        [Category("Options"), DisplayName("Use native format"), Description("Value indicating whether the cells in the resulting XLS document should use the same formatting as the original document."), DefaultValue(true), XmlStorageProperty()]
        public TextExportMode TextExportMode
        {
            get { return _Options.TextExportMode; }
            set { _Options.TextExportMode = value; }
        }

        [Category("Options"), Description("Value indicating whether hyperlinks should be exported to XLS."), DefaultValue(true), XmlStorageProperty()]
        public bool ExportHyperlinks
        {
            get { return _Options.ExportHyperlinks; }
            set { _Options.ExportHyperlinks = value; }
        }

        /// <summary>
        /// Copies _Options into a fresh XlsxExportOptions through Assign; unlike the XLS variant it
        /// sets no warning flags, so only the sheet name differs from the stored settings.
        /// </summary>
        public virtual XlsxExportOptions ExpandOptions(TaskExecutionContext context)
        {
            XlsxExportOptions options = new XlsxExportOptions();
            options.Assign(_Options);

            // Replacement reads the stored, unexpanded name and writes only to the copy, so
            // running the task repeatedly starts from the same configured text each time.
            options.SheetName = ReplaceDefinesInLine(_Options.SheetName, context.Defines);

            return options;
        }

        public override void ExportToFile(TaskExecutionContext context, IPrintable printable)
        {
            // The output path is computed first; the export writes to the value CleanupOutputFile
            // returns.
            string outputFile = CleanupOutputFile(context);

            // The using scope releases the printing system after ExportToXlsx, even if the export
            // throws.
            using (PrintingSystem printingSystem = CreatePrintingSystem(printable))
            {
                XlsxExportOptions options = ExpandOptions(context);

                printingSystem.ExportToXlsx(outputFile, options);
            }
        }


        public override void Assign(Task task)
        {
            // Base settings always copy; XLSX options copy only when the source is an
            // ExportToExcelXTask or a subclass, otherwise _Options keeps its current values.
            base.Assign(task);

            if (task is ExportToExcelXTask)
                _Options.Assign(((ExportToExcelXTask)task)._Options);
        }
    }
}
