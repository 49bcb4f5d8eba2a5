using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
#if DX_SETUP
using DevExpress.LookAndFeel;
#endif

using DordaTro.Dialogs;
using DordaTro.DataStorage;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Tasks;

using ChartRendering;

namespace DordaTro.Plugins.Chart.Tasks
{
    #region Export to PDF

    public class ExportChartToPdfTask : ExportToPdfTask
    {
        #region Properties

        [XmlStorageProperty()]
        [Category("Size")]
        [Description("Width of chart in pixels.")]
        [DefaultValue(600)]
        public int Width { get; set; } = 600;

        [XmlStorageProperty()]
        [Category("Size")]
        [Description("Height of chart in pixels.")]
        [DefaultValue(400)]
        public int Height { get; set; } = 400;

        #endregion

        #region Task Members

        public override string Name
        {
            get
            {
                return "Export to PDF";
            }
        }

        public override string Description
        {
            get
            {
                return "Export Chart to PDF.";
            }
        }

        public override void Execute(TaskExecutionContext context)
        {
            base.Execute(context);
            Size size = new Size(Width, Height);
            ChartRenderer.RenderChart(this, context, size);
        }

        public override void Assign(Task task)
        {
            base.Assign(task);
            if (task is ExportChartToPdfTask)
            {
                ExportChartToPdfTask tsk = (ExportChartToPdfTask)task;
                Width = tsk.Width;
                Height = tsk.Height;
            }
        }

        #endregion
    }

    #endregion

    #region Export to Excel old

    public class ExportChartToExcelTask : ExportToExcelTask
    {
        #region Properties

        [XmlStorageProperty()]
        [Category("Size")]
        [Description("Width of chart in pixels.")]
        [DefaultValue(600)]
        public int Width { get; set; } = 600;

        [XmlStorageProperty()]
        [Category("Size")]
        [Description("Height of chart in pixels.")]
        [DefaultValue(400)]
        public int Height { get; set; } = 400;

        #endregion

        #region Task members

        public override string Name
        {
            get
            {
                return "Export to Excel (old)";
            }
        }

        public override string Description
        {
            get
            {
                return "Export Chart to Excel (old).";
            }
        }

        public override void Execute(TaskExecutionContext context)
        {
            base.Execute(context);
            ChartRenderer.RenderChart(this, context, new Size(Width, Height));
        }
        public override void Assign(Task task)
        {
            base.Assign(task);
            if (task is ExportChartToExcelTask)
            {
                ExportChartToExcelTask tsk = (ExportChartToExcelTask)task;
                Width = tsk.Width;
                Height = tsk.Height;
            }
        }
        #endregion
    }

    #endregion

    #region Export to ExcelX

    public class ExportChartToExcelXTask : ExportToExcelXTask
    {
        #region Properties

        [XmlStorageProperty()]
        [Category("Size")]
        [Description("Width of chart in pixels.")]
        [DefaultValue(600)]
        public int Width { get; set; } = 600;

        [XmlStorageProperty()]
        [Category("Size")]
        [Description("Height of chart in pixels.")]
        [DefaultValue(400)]
        public int Height { get; set; } = 400;

        #endregion

        #region Task members

        public override string Name
        {
            get
            {
                return "Export to Excel";
            }
        }

        public override string Description
        {
            get
            {
                return "Export Chart to Excel.";
            }
        }

        public override void Execute(TaskExecutionContext context)
        {
            base.Execute(context);
            ChartRenderer.RenderChart(this, context, new Size(Width, Height));
        }

        public override void Assign(Task task)
        {
            base.Assign(task);
            if (task is ExportChartToExcelXTask)
            {
                ExportChartToExcelXTask tsk = (ExportChartToExcelXTask)task;
                Width = tsk.Width;
                Height = tsk.Height;
            }
        }

        #endregion
    }

    #endregion

    #region Export to Image

    public class ExportChartToImageTask : ExportToImageTask
    {
        #region Properties

        [XmlStorageProperty()]
        [Category("Size")]
        [Description("Width of chart in pixels.")]
        [DefaultValue(600)]
        public int Width { get; set; } = 600;

        [XmlStorageProperty()]
        [Category("Size")]
        [Description("Height of chart in pixels.")]
        [DefaultValue(400)]
        public int Height { get; set; } = 400;

        #endregion

        #region Task members

        public override string Name
        {
            get
            {
                return "Export to Image";
            }
        }

        public override string Description
        {
            get
            {
                return "Export Chart to Image.";
            }
        }

        public override void Execute(TaskExecutionContext context)
        {
            base.Execute(context);
            ChartRenderer.RenderChart(this, context, new Size(Width, Height));
        }

        public override void Assign(Task task)
        {
            base.Assign(task);
            if (task is ExportChartToImageTask)
            {
                ExportChartToImageTask tsk = (ExportChartToImageTask)task;
                Width = tsk.Width;
                Height = tsk.Height;
            }
        }

        #endregion
    }

    #endregion

    #region Export to Xps

    public class ExportChartToXpsTask : ExportToXpsTask
    {
        #region Properties

        [XmlStorageProperty()]
        [Category("Size")]
        [Description("Width of chart in pixels.")]
        [DefaultValue(600)]
        public int Width { get; set; } = 600;

        [XmlStorageProperty()]
        [Category("Size")]
        [Description("Height of chart in pixels.")]
        [DefaultValue(400)]
        public int Height { get; set; } = 400;

        #endregion

        #region Task Members

        public override string Name
        {
            get
            {
                return "Export to XPS";
            }
        }

        public override string Description
        {
            get
            {
                return "Export Chart to XPS.";
            }
        }

        public override void Execute(TaskExecutionContext context)
        {
            base.Execute(context);
            ChartRenderer.RenderChart(this, context, new Size(Width, Height));
        }

        public override void Assign(Task task)
        {
            base.Assign(task);
            if (task is ExportChartToXpsTask)
            {
                ExportChartToXpsTask tsk = (ExportChartToXpsTask)task;
                Width = tsk.Width;
                Height = tsk.Height;
            }
        }

        #endregion
    }

    #endregion
}
