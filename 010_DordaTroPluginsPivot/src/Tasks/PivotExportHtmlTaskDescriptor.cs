/*
 * Makes the pivot HTML export available under a display name and description, and creates the
 * ExportPivotToHtmlTask that uses the shared pivot file exporter.
 */
using System.ComponentModel;
using DordaTro.Common;
using DordaTro.Plugins.Base;
using Task=DordaTro.Plugins.Base.Task;

namespace DordaTro.Plugins.Pivot.Tasks
{
    public class PivotExportHtmlTaskDescriptor : TaskDescriptor
    {
        #region Properties

        /// <summary>
        /// Browsable(false) keeps this value out of a property grid.
        /// </summary>
        [Browsable(false)]
        public override string Name
        {
            get { return "Export to HTML"; }
        }

        [Browsable(false)]
        public override string Description
        {
            get { return "Export Pivot Grid to HTML."; }
        }

        #endregion

        #region Methods

        #region Public

        /// <summary>
        /// Each call returns a new task.
        /// </summary>
        public override Task CreateTask()
        {
            return new ExportPivotToHtmlTask();
        }

        #endregion

        #endregion
    }
}
