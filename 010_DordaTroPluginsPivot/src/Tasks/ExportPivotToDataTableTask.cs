/*
 * Runs a pivot grid over data from the execution context and adds the grid's summary to the
 * context's data set as a new table, so later steps can read it like any other table. The steps
 * match the shared file export helper, except that the grid's summary is turned into a DataTable
 * instead of being written to a file. TableName is the only setting this task adds, and Assign
 * copies it along with the base state.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using DevExpress.XtraPivotGrid;
using DordaTro.DataStorage;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Tasks;
using DordaTro.Plugins.Pivot.Forms;
using Task=DordaTro.Plugins.Base.Task;

namespace DordaTro.Plugins.Pivot.Tasks
{
    public class ExportPivotToDataTableTask : Base.Task
    {
        #region Properties

        #region Comman

        public override string Name
        {
            get { return "Export to Data Table"; }
        }

        public override string Description
        {
            get { return "Export Pivot to Data Table."; }
        }

        #endregion

        #region Options

        /// <summary>
        /// Holds the table name that is passed to PivotHost.GetSummaryDataTable when the summary
        /// table is built.
        /// </summary>
        private string _tableName;

        [DisplayName("Table name")]
        [Description("Table name for new table.")]
        [XmlStorageProperty]
        [Category("Options")]
        public string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }

        #endregion

        #endregion

        #region Methods

        #region Public

        public override void Assign(Task task)
        {
            base.Assign(task);

            // The cast throws InvalidCastException when the source task is of another type, after
            // the base state has already been copied.
            _tableName = ((ExportPivotToDataTableTask) task)._tableName;
        }

        public override void Execute(TaskExecutionContext context)
        {
            base.Execute(context);

            DataTable resultTable = null;

            // Locking the template keeps two tasks that share it from building grids from it at
            // the same time.
            lock (Template)
            {
                using (PivotGridControl grid = new PivotGridControl())
                {
                    DataView view = (DataView) ((ItemDataTemplate) Template).CreateDataView(context.DataSet);

                    if (view == null) throw new Exception("Cannot load data for pivot table.");

                    string file = FileName;

                    // A null, empty or missing layout file ends in an exception, and nothing is
                    // added to the data set.
                    if (!string.IsNullOrEmpty(file) && File.Exists(file))
                    {
                        PivotHost.LoadPivotGrid(grid, file, view);

                        PivotSummaryDataSource ds = grid.CreateSummaryDataSource();
                        resultTable = PivotHost.GetSummaryDataTable(ds, _tableName);

                        // DataTableCollection.Add throws if the data set already holds a table
                        // with the same name as the returned table, or if that table already
                        // belongs to another data set.
                        context.DataSet.Tables.Add(resultTable);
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
