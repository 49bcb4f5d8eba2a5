using DordaTro.Plugins.Base;

namespace DordaTro.Plugins.Report.Tasks
{
    /// <summary>
    /// Task descriptior for <see cref="ExportReportToTextTask"/>
    /// </summary>
    public class ReportExportTextTaskDescriptor : TaskDescriptor
    {
        /// <summary>
        /// Name
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override string Name { get { return "Export to Text."; } }
        /// <summary>
        /// Description
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override string Description { get { return "Export report to Text."; } }
        /// <summary>
        /// Creates an instance of <see cref="ExportReportToTextTask"/>
        /// </summary>
        /// <returns></returns>
        public override Task CreateTask()
        {
            // Each call returns a new task instance, so tasks created from one descriptor never
            // share state. Callers that need one shared task must keep the returned object
            // themselves.
            return new ExportReportToTextTask();
        }
    }
}
