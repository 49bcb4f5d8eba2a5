/*
 * Makes the pivot PDF export available under a display name and description, and creates an
 * ExportPivotToPdfTask on request.
 */
using System.ComponentModel;
using DordaTro.Common;
using DordaTro.Plugins.Base;
using Task=DordaTro.Plugins.Base.Task;

namespace DordaTro.Plugins.Pivot.Tasks
{
    public class PivotExportPdfTaskDescriptor : TaskDescriptor
    {
        #region Properties

        /// <summary>
        /// Browsable(false) keeps this value out of a property grid.
        /// </summary>
        [Browsable(false)]
        public override string Name
        {
            get { return "Export to PDF"; }
        }

        [Browsable(false)]
        public override string Description
        {
            get { return "Export Pivot Grid to PDF."; }
        }

        #endregion

        #region Methods

        #region Public

        /// <summary>
        /// Each call returns a new task instance.
        /// </summary>
        public override Task CreateTask()
        {
            return new ExportPivotToPdfTask();
        }

        #endregion

        #endregion
    }
}
