using DordaTro.Plugins.Base;

namespace DordaTro.Plugins.Report.Tasks
{
    /// <summary>
    /// Task for exporting report to HTML format
    /// </summary>
    public class ExportReportToHtmlTask : Base.Tasks.ExportToHtmlTask
    {
        /// <summary>
        /// Task name
        /// </summary>
        public override string Name { get { return "Export to HTML"; } }
        /// <summary>
        /// Task description
        /// </summary>
        public override string Description { get { return "Export report to HTML."; } }

        /// <summary>
        /// Executes the task with specified context.
        /// </summary>
        /// <param name="context">Input \ output task context</param>
        public override void Execute(TaskExecutionContext context)
        {
            // The base export runs first, before the template is checked, so it still runs even
            // when the report export below is skipped or throws.
            base.Execute(context);

            var report = (Template as ReportTemplate);

            // A template that is not a report leaves only the base export's result and ends
            // without error.
            if (report == null) { return; }
            // A report template whose report has not been built fails loudly here instead of
            // writing an empty file.
            if (report._Report == null) { throw new System.Exception("Report is not prepared."); }

            var outputFilePath = CleanupOutputFile(context);
            var options = ExpandOptions(context);

            // The path and options come from the two calls above, which run only after both checks
            // pass.
            report._Report.ExportToHtml(outputFilePath, options);
        }
    }
}
