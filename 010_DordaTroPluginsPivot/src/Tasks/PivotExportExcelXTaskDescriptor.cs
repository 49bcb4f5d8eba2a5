/*
 * Makes the pivot Excel export available under the name without the "(old)" suffix, and creates an
 * ExportPivotToExcelXTask when asked.
 */
using System.ComponentModel;
using DordaTro.Common;
using DordaTro.Plugins.Base;
using Task=DordaTro.Plugins.Base.Task;

namespace DordaTro.Plugins.Pivot.Tasks
{
    public class PivotExportExcelXTaskDescriptor : TaskDescriptor
    {
        #region Properties

        /// <summary>
        /// Browsable(false) hides this value from a property grid.
        /// </summary>
        [Browsable(false)]
        public override string Name
        {
            get { return "Export to Excel"; }
        }

        [Browsable(false)]
        public override string Description
        {
            get { return "Export Pivot Grid to Excel."; }
        }

        #endregion

        #region Methods

        #region Public

        /// <summary>
        /// Returns a new instance on every call.
        /// </summary>
        public override Task CreateTask()
        {
            return new ExportPivotToExcelXTask();
        }

        #endregion

        #endregion
    }
}
