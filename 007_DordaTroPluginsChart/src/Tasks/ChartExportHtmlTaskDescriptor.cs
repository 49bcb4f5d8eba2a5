/*
 * Registers the HTML chart export as a task type. Browsable(false) hides the fixed name and
 * description from the property grid, and CreateTask supplies the task.
 */
namespace DordaTro.Plugins.Chart.Tasks
{
    using System.ComponentModel;

    using DordaTro.Plugins.Base;

    public class ChartExportHtmlTaskDescriptor : TaskDescriptor
    {
        public ChartExportHtmlTaskDescriptor()
        {
        }

        [Browsable(false)]
        public override string Name
        {
            get
            {
                return "Export to HTML";
            }
        }

        [Browsable(false)]
        public override string Description
        {
            get
            {
                return "Export Chart to HTML.";
            }
        }

        /// <summary>
        /// Returns a fresh ExportChartToHtmlTask on every call, so no state is shared between
        /// created tasks.
        /// </summary>
        public override Task CreateTask()
        {
            return new ExportChartToHtmlTask();
        }
    }
}
