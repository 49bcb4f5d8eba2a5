using DordaTro.Plugins.Base;

namespace DordaTro.Plugins.Report.Tasks
{
    /// <summary>
    /// Task descriptior for <see cref="ExportReportToXpsTask"/>
    /// </summary>
    public class ReportExportXpsTaskDescriptor : TaskDescriptor
    {
        /// <summary>
        /// Name
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override string Name { get { return "Export to XPS."; } }
        /// <summary>
        /// Description
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override string Description { get { return "Export report to XPS."; } }
        /// <summary>
        /// Creates an instance of <see cref="ExportReportToXpsTask"/>
        /// </summary>
        /// <returns></returns>
        public override Task CreateTask()
        {
            // Each call returns a new task instance, so tasks created from one descriptor never
            // share state. Callers that need one shared task must keep the returned object
            // themselves.
            return new ExportReportToXpsTask();
        }
    }
}
