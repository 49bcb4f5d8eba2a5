/*
 * Exports a printable document to a legacy XLS workbook through DevExpress printing. The
 * SheetName, ShowGridLines, TextExportMode and ExportHyperlinks properties forward to a single
 * XlsExportOptions object. ExportToFile resolves the output path, builds a PrintingSystem, then
 * asks ExpandOptions for a per-run copy in which defines in the sheet name are replaced and the
 * row and column limit warnings are switched off. Assign copies base state and, for the same task
 * type, these options.
 */
using System.ComponentModel;
using DordaTro.DataStorage;
using DevExpress.XtraPrinting;

namespace DordaTro.Plugins.Base.Tasks
{
    public class ExportToExcelTask : ExportTask
    {
        /// <summary>
        /// Backing store for every option property below; Assign and ExpandOptions both read from
        /// it.
        /// </summary>
        protected XlsExportOptions _Options;

        public ExportToExcelTask()
        {
            // Allocated up front so the property getters and setters always have an object to
            // forward to.
            _Options = new XlsExportOptions();
        }

        public override string Name
        {
            get { return "Export to Excel (old)"; }
        }

        public override string Description
        {
            get { return "Export to Excel (old)."; }
        }

        public override string OutputFileNameTitle
        {
            get { return "Export to Excel (old)"; }
        }

        public override string OutputFileNameFilter
        {
            get { return "Microsoft Excel files (*.xls)|*.xls|All files (*.*)|*.*"; }
        }

        public override string OutputFileDefaultExt
        {
            get { return "xls"; }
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
        /// Returns a copy rather than _Options itself, so define replacement and warning
        /// suppression never overwrite the stored sheet name or flags that the user configured.
        /// </summary>
        public virtual XlsExportOptions ExpandOptions(TaskExecutionContext context)
        {
            XlsExportOptions options = new XlsExportOptions();
            options.Assign(_Options);

            // Defines are expanded from the stored sheet name into the copy, so a sheet name
            // containing defines is resolved anew on each run while _Options keeps the unexpanded
            // text.
            options.SheetName = ReplaceDefinesInLine(_Options.SheetName, context.Defines);

            // Both warning flags are forced on the copy only; a stored value of false survives in
            // _Options but never reaches the export.
            options.Suppress65536RowsWarning = true;
            options.Suppress256ColumnsWarning = true;

            return options;
        }

        public override void ExportToFile(TaskExecutionContext context, IPrintable printable)
        {
            // Path comes from CleanupOutputFile before the printing system exists, so the export
            // targets the string it returns.
            string outputFile = CleanupOutputFile(context);

            // Disposed by the using block after ExportToXls, on success or exception.
            using (PrintingSystem printingSystem = CreatePrintingSystem(printable))
            {
                XlsExportOptions options = ExpandOptions(context);

                printingSystem.ExportToXls(outputFile, options);
            }
        }

        public override void Assign(Task task)
        {
            // Only an ExportToExcelTask source brings its XLS options along; ExportToExcelXTask is
            // a separate ExportTask subclass, so assigning one to the other copies base state
            // alone.
            base.Assign(task);

            if (task is ExportToExcelTask)
                _Options.Assign(((ExportToExcelTask)task)._Options);
        }
    }
}
