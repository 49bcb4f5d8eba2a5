/*
 * Registers the Excel chart export as a task type. Browsable(false) hides the fixed name and
 * description from the property grid, and CreateTask supplies the task.
 */
namespace DordaTro.Plugins.Chart.Tasks
{
    using System.ComponentModel;

    using DordaTro.Plugins.Base;

    public class ChartExportExcelXTaskDescriptor : TaskDescriptor
    {
        public ChartExportExcelXTaskDescriptor()
        {
        }

        [Browsable(false)]
        public override string Name
        {
            get
            {
                return "Export to Excel";
            }
        }

        [Browsable(false)]
        public override string Description
        {
            get
            {
                return "Export Chart to Excel.";
            }
        }

        /// <summary>
        /// Returns a fresh ExportChartToExcelXTask on every call, so no state is shared between
        /// created tasks.
        /// </summary>
        public override Task CreateTask()
        {
            return new ExportChartToExcelXTask();
        }
    }
}
