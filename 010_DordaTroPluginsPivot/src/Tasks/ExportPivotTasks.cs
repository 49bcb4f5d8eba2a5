/*
 * Adapts nine generic export tasks from the plugin base library to the pivot grid, with one
 * subclass per output format. Each subclass replaces the user-facing Name and Description. In
 * Execute, each first runs the base task's Execute and then passes itself and the same context to
 * PivotGridFileExporter.ExportPivotGrid. The MHT and image tasks also pass themselves to
 * PluginCommon.AppendExpandedDyn when constructed; the other seven do nothing at construction.
 */
using System.Drawing;
using System.Windows.Forms;
using PivotExportHelpers;
using DordaTro.Common;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Tasks;


namespace DordaTro.Plugins.Pivot.Tasks
{
    public class ExportPivotToMhtTask : ExportToMhtTask
    {
        public ExportPivotToMhtTask()
        {
            // Called in the constructor so its effect on this task is in place before any Execute
            // call; only this task and the image task do this.
            PluginCommon.AppendExpandedDyn(this);
        }

        public override string Name { get { return "Export to MHT"; } }
        public override string Description { get { return "Export Pivot to MHT."; } }

        public override void Execute(TaskExecutionContext context)
        {
            // The base step runs first, so ExportPivotGrid receives the task and context only
            // after the base Execute has acted on them; swapping the two calls would change that
            // order.
            base.Execute(context);
            // The same context object is handed on unchanged, so the base step and the pivot
            // exporter work on one shared context.
            PivotGridFileExporter.ExportPivotGrid(this, context);
        }
    }

    /// <summary>
    /// Follows the MHT pattern but has no constructor, so AppendExpandedDyn is never called for
    /// text exports.
    /// </summary>
    public class ExportPivotToTextTask : ExportToTextTask
    {
        public override string Name { get { return "Export to Text"; } }
        public override string Description { get { return "Export Pivot to Text."; } }

        public override void Execute(TaskExecutionContext context)
        {
            base.Execute(context);
            PivotGridFileExporter.ExportPivotGrid(this, context);
        }
    }

    public class ExportPivotToRtfTask : ExportToRtfTask
    {
        public override string Name { get { return "Export to RTF"; } }
        public override string Description { get { return "Export Pivot to RTF."; } }

        public override void Execute(TaskExecutionContext context)
        {
            base.Execute(context);
            PivotGridFileExporter.ExportPivotGrid(this, context);
        }
    }

    public class ExportPivotToPdfTask : ExportToPdfTask
    {
        public override string Name { get { return "Export to PDF"; } }
        public override string Description { get { return "Export Pivot to PDF."; } }

        public override void Execute(TaskExecutionContext context)
        {
            base.Execute(context);
            PivotGridFileExporter.ExportPivotGrid(this, context);
        }
    }

    /// <summary>
    /// Built on ExportToExcelTask and labeled "(old)" so users can tell it apart from the
    /// ExportToExcelXTask subclass below, which takes the plain "Export to Excel" name.
    /// </summary>
    public class ExportPivotToExcelTask : ExportToExcelTask
    {
        public override string Name { get { return "Export to Excel (old)"; } }
        public override string Description { get { return "Export Pivot to Excel (old)."; } }

        public override void Execute(TaskExecutionContext context)
        {
            base.Execute(context);
            PivotGridFileExporter.ExportPivotGrid(this, context);
        }
    }

    public class ExportPivotToExcelXTask : ExportToExcelXTask
    {
        public override string Name { get { return "Export to Excel"; } }
        public override string Description { get { return "Export Pivot to Excel."; } }

        public override void Execute(TaskExecutionContext context)
        {
            base.Execute(context);
            PivotGridFileExporter.ExportPivotGrid(this, context);
        }
    }

    public class ExportPivotToCsvTask : ExportToCsvTask
    {
        public override string Name { get { return "Export to CSV"; } }
        public override string Description { get { return "Export Pivot to CSV."; } }

        public override void Execute(TaskExecutionContext context)
        {
            base.Execute(context);
            PivotGridFileExporter.ExportPivotGrid(this, context);
        }
    }

    public class ExportPivotToImageTask : ExportToImageTask
    {
        /// <summary>
        /// Mirrors the MHT task's constructor; these are the only two formats that call
        /// AppendExpandedDyn.
        /// </summary>
        public ExportPivotToImageTask()
        {
            PluginCommon.AppendExpandedDyn(this);
        }

        public override string Name { get { return "Export to Image"; } }
        public override string Description { get { return "Export Pivot to Image."; } }

        public override void Execute(TaskExecutionContext context)
        {
            base.Execute(context);
            PivotGridFileExporter.ExportPivotGrid(this, context);
        }
    }

    /// <summary>
    /// Differs from the text, RTF, PDF and CSV tasks only in its base class and its labels.
    /// </summary>
    public class ExportPivotToXpsTask : ExportToXpsTask
    {
        public override string Name { get { return "Export to XPS"; } }
        public override string Description { get { return "Export Pivot to XPS."; } }

        public override void Execute(TaskExecutionContext context)
        {
            base.Execute(context);
            PivotGridFileExporter.ExportPivotGrid(this, context);
        }
    }
}
