/*
 * Loads a saved pivot grid layout from a task's file, fills it with data built from the task's
 * template and the execution context, and passes the filled grid back to the task to write out.
 * Pivot export tasks call it from their Execute method after the base Execute has run.
 */
using System;
using System.Data;
using System.IO;
using DevExpress.XtraPivotGrid;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Tasks;
using DordaTro.Plugins.Pivot.Forms;

namespace PivotExportHelpers
{
    internal static class PivotGridFileExporter
    {
        #region Methods

        #region Public

        public static void ExportPivotGrid(ExportTask task, TaskExecutionContext context)
        {
            // Tasks that share one template object run this block one at a time, so two grids are
            // never built from it at once.
            lock (task.Template)
            {
                using (PivotGridControl grid = new PivotGridControl())
                {
                    // The cast throws InvalidCastException when the template is not an
                    // ItemDataTemplate.
                    DataView view = ((ItemDataTemplate) task.Template).CreateDataView(context.DataSet);

                    if (view == null) throw new Exception("Cannot load data for pivot table.");

                    string file = task.FileName;

                    // A null, empty or missing file name ends in the same exception, before any
                    // grid is loaded.
                    if (!string.IsNullOrEmpty(file) && File.Exists(file))
                    {
                        PivotHost.LoadPivotGrid(grid, file, view);

                        task.ExportToFile(context, grid);
                    }
                    else
                    {
                        throw new Exception("Pivot grid file does not exists.");
                    }
                }
            }
        }

        #endregion

        #endregion
    }
}
