/*
 * Makes the older pivot Excel export available, marked "(old)" in its name to set it apart from
 * the other Excel descriptor, and creates an ExportPivotToExcelTask.
 */
using System.ComponentModel;
using DordaTro.Common;
using DordaTro.Plugins.Base;
using Task=DordaTro.Plugins.Base.Task;

namespace DordaTro.Plugins.Pivot.Tasks
{
    public class PivotExportExcelTaskDescriptor : TaskDescriptor
    {
        #region Properties

        /// <summary>
        /// Browsable(false) hides this value from a property grid.
        /// </summary>
        [Browsable(false)]
        public override string Name
        {
            get { return "Export to Excel (old)"; }
        }

        [Browsable(false)]
        public override string Description
        {
            get { return "Export Pivot Grid to Excel (old)."; }
        }

        #endregion

        #region Methods

        #region Public

        /// <summary>
        /// Returns a new instance on every call.
        /// </summary>
        public override Task CreateTask()
        {
            return new ExportPivotToExcelTask();
        }

        #endregion

        #endregion
    }
}
