/*
 * Registers the old Excel chart export as a task type. Browsable(false) hides the fixed name and
 * description from the property grid, and CreateTask supplies the task.
 */
namespace DordaTro.Plugins.Chart.Tasks
{
    using System.ComponentModel;

    using DordaTro.Plugins.Base;

    public class ChartExportExcelTaskDescriptor : TaskDescriptor
    {
        public ChartExportExcelTaskDescriptor()
        {
        }

        [Browsable(false)]
        public override string Name
        {
            get
            {
                return "Export to Excel (old)";
            }
        }

        [Browsable(false)]
        public override string Description
        {
            get
            {
                return "Export Chart to Excel (old).";
            }
        }

        /// <summary>
        /// Returns a fresh ExportChartToExcelTask on every call, so no state is shared between
        /// created tasks.
        /// </summary>
        public override Task CreateTask()
        {
            return new ExportChartToExcelTask();
        }
    }
}
