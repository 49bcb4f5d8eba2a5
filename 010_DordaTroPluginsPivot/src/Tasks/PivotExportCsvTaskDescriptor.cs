/*
 * Makes the pivot CSV export available under a display name and description, and creates an
 * ExportPivotToCsvTask on request.
 */
using System.ComponentModel;
using DordaTro.Common;
using DordaTro.Plugins.Base;
using Task=DordaTro.Plugins.Base.Task;

namespace DordaTro.Plugins.Pivot.Tasks
{
    public class PivotExportCsvTaskDescriptor : TaskDescriptor
    {
        #region Properties

        /// <summary>
        /// Browsable(false) keeps these values out of a property grid.
        /// </summary>
        [Browsable(false)]
        public override string Name
        {
            get { return "Export to CSV"; }
        }

        [Browsable(false)]
        public override string Description
        {
            get { return "Export Pivot Grid to CSV."; }
        }

        #endregion

        #region Methods

        #region Public

        /// <summary>
        /// Each call returns a new task instance.
        /// </summary>
        public override Task CreateTask()
        {
            return new ExportPivotToCsvTask();
        }

        #endregion

        #endregion
    }
}
