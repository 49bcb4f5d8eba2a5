/*
 * Extends the MHT export task with a chart size. Width and Height are stored as XML properties and
 * grouped under Size. Execute first runs the base export step, then has ChartRenderer build a
 * chart of that size and write it through this task's export method. Assign copies base settings
 * and, when the source is also a chart MHT task, its size.
 */
namespace DordaTro.Plugins.Chart.Tasks
{
    using System.ComponentModel;
    using System.Drawing;

    using ChartRendering;

    using DordaTro.DataStorage;
    using DordaTro.Plugins.Base;
    using DordaTro.Plugins.Base.Tasks;

    public class ExportChartToMhtTask : ExportToMhtTask
    {
        private int width = 600;

        /// <summary>
        /// Starts at 400, the same as Height's DefaultValue, so a new task reports its height as
        /// the default.
        /// </summary>
        private int height = 400;

        public override string Name
        {
            get
            {
                // Same text as ChartExportMhtTaskDescriptor.Name.
                return "Export to MHT";
            }
        }

        public override string Description
        {
            get
            {
                return "Export Chart to MHT.";
            }
        }

        /// <summary>
        /// DefaultValue only guides the property grid and serialization. The field starts at the same
        /// value, 600, so a new task renders a visible chart.
        /// </summary>
        [Description("Width of chart in pixels.")]
        [Category("Size")]
        [DefaultValue(600)]
        [XmlStorageProperty]
        public int Width
        {
            get
            {
                return this.width;
            }

            set
            {
                this.width = value;
            }
        }

        [Category("Size")]
        [Description("Height of chart in pixels.")]
        [DefaultValue(400)]
        [XmlStorageProperty]
        public int Height
        {
            get
            {
                return this.height;
            }

            set
            {
                this.height = value;
            }
        }

        /// <summary>
        /// The base step runs before rendering, and the chart uses the size current at execution.
        /// For example, with the defaults it is 600 by 400 pixels.
        /// </summary>
        public override void Execute(TaskExecutionContext context)
        {
            base.Execute(context);

            ChartRenderer.RenderChart(this, context, new Size(this.width, this.height));
        }

        /// <summary>
        /// When the source is some other task type, only the base settings are copied and this task
        /// keeps its own width and height.
        /// </summary>
        public override void Assign(Task task)
        {
            base.Assign(task);

            var obj = task as ExportChartToMhtTask;
            if (obj != null)
            {
                this.width = obj.Width;
                this.height = obj.Height;
            }
        }
    }
}
