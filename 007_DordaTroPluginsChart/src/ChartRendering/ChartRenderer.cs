/*
 * Builds a throwaway chart control for one export task, binds it to a data view made from the
 * task's template and the run's data set, and sizes it. If the task names an existing file, it
 * loads a saved chart layout into the control and passes it to ChartHost together with the
 * template and view. The task then writes the chart out through its own export.
 */
namespace ChartRendering
{
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    using DevExpress.XtraCharts;
    using DevExpress.XtraPrinting;

    using DordaTro.Plugins.Base;
    using DordaTro.Plugins.Base.Tasks;
    using DordaTro.Plugins.Chart;
    using DordaTro.Plugins.Chart.Forms;

    internal static class ChartRenderer
    {
        public static void RenderChart(ExportTask task, TaskExecutionContext context, Size chartSize)
        {
            // Create a Chart
            using (var chart = new ChartControl())
            {
                // The cast throws if the task's template is not an ItemDataTemplate, so only tasks
                // with item data templates can reach this renderer.
                var dataView = ((ItemDataTemplate) task.Template).CreateDataView(context.DataSet);

                chart.DataSource = dataView;
                chart.Size = chartSize;

                var fileName = task.FileName;

                // Check if file is present
                if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName))
                {
                    // Holds the template's monitor while loading, so renders that share one
                    // template object run this step one at a time.
                    lock (task.Template)
                    {
                        chart.LoadFromFile(fileName);
                        ChartHost.LoadChart(chart, task.Template as ChartTemplate, dataView);
                    }
                }

                // The export runs inside the using block, so the chart is disposed only after it
                // has been written.
                task.ExportToFile(context, chart);
            }
        }
    }
}
