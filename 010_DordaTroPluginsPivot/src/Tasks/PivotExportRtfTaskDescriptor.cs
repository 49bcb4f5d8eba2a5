/*
 * Makes the pivot RTF export available under a display name and description, and creates an
 * ExportPivotToRtfTask on request.
 */
using System.ComponentModel;
using DordaTro.Common;
using DordaTro.Plugins.Base;
using Task=DordaTro.Plugins.Base.Task;

namespace DordaTro.Plugins.Pivot.Tasks
{
    public class PivotExportRtfTaskDescriptor : TaskDescriptor
    {
        #region Properties

        /// <summary>
        /// Browsable(false) keeps this value out of a property grid.
        /// </summary>
        [Browsable(false)]
        public override string Name
        {
            get { return "Export to RTF"; }
        }

        [Browsable(false)]
        public override string Description
        {
            get { return "Export Pivot Grid to RTF."; }
        }

        #endregion

        #region Methods

        #region Public

        /// <summary>
        /// Each call returns a new task instance.
        /// </summary>
        public override Task CreateTask()
        {
            return new ExportPivotToRtfTask();
        }

        #endregion

        #endregion
    }
}
