/*
 * Makes the pivot data table export available under a display name and description, and creates
 * the task that adds the grid's summary table to the execution data set.
 */
using System.ComponentModel;
using DordaTro.Common;
using DordaTro.Plugins.Base;
using Task=DordaTro.Plugins.Base.Task;

namespace DordaTro.Plugins.Pivot.Tasks
{
    public class PivotExportDataTableTaskDescriptor : TaskDescriptor
    {
        #region Properties

        /// <summary>
        /// Browsable(false) keeps this value out of a property grid.
        /// </summary>
        [Browsable(false)]
        public override string Name
        {
            get { return "Export to Data Table"; }
        }

        [Browsable(false)]
        public override string Description
        {
            get { return "Export Pivot Grid to Data Table so it could be used as data source for other items."; }
        }

        #endregion

        #region Methods

        #region Public

        /// <summary>
        /// Each call returns a new task instance.
        /// </summary>
        public override Task CreateTask()
        {
            return new ExportPivotToDataTableTask();
        }

        #endregion

        #endregion
    }
}
