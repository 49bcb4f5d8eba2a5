/*
 * Exports a pivot grid to HTML, reusing the HTML export settings of its base class and handing the
 * grid to the shared pivot file exporter.
 */
using DevExpress.XtraPivotGrid;
using PivotExportHelpers;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Tasks;
using DordaTro.Plugins.Pivot.Forms;

namespace DordaTro.Plugins.Pivot.Tasks
{
    public class ExportPivotToHtmlTask : ExportToHtmlTask
    {
        #region Constructors

        public ExportPivotToHtmlTask()
        {
        }

        #endregion

        #region Properties

        #region Comman

        public override string Name
        {
            get { return "Export to HTML"; }
        }

        public override string Description
        {
            get { return "Export Pivot to HTML."; }
        }

        #endregion

        #endregion

        #region Methods

        #region Public

        public override void Execute(TaskExecutionContext context)
        {
            // The base execution runs first, and then the helper loads the grid layout from
            // FileName and calls back into this task to write the file.
            base.Execute(context);

            PivotGridFileExporter.ExportPivotGrid(this, context);
        }

        #endregion

        #endregion

    }
}
