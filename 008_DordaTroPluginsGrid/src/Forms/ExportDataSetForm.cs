/*
 * Copies the tables of a DataSet into another database. The caller hands in the data set through
 * Update, which lists every table checked, and the form offers every registered ADO.NET provider.
 * On Export, OnExportClick opens one connection and calls ExportTable for each checked table.
 * ExportTable issues a CREATE TABLE built from the column types, then inserts all rows with one
 * parameterized command inside a transaction. Any error shows a message box and leaves the dialog
 * open; success closes it with OK.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DordaTro.Common;
using DordaTro.Dialogs;

namespace DordaTro.Plugins.Grid.Forms
{
    /// <summary>
    /// "Export to Database": creates the checked tables of the data set in a database reached
    /// through an ADO.NET provider and connection string, and copies their rows.
    /// </summary>
    public class ExportDataSetForm : XtraForm
    {
        private readonly ComboBox providerCombo = new ComboBox();
        private readonly TextBox connectionText = new TextBox();
        private readonly CheckedListBox tableList = new CheckedListBox();
        private DataSet dataSet;

        public ExportDataSetForm()
        {
            Text = "Export to Database";
            ClientSize = new Size(480, 360);
            StartPosition = FormStartPosition.CenterParent;
            providerCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            // These are the InvariantName values of the registered factories, the same names that
            // GetFactory takes on export.
            foreach (DataRow row in DbProviderFactories.GetFactoryClasses().Rows)
                providerCombo.Items.Add(row["InvariantName"]);
            Button exportButton = new Button { Text = "Export", Dock = DockStyle.Bottom };
            exportButton.Click += OnExportClick;
            tableList.Dock = DockStyle.Fill;
            tableList.CheckOnClick = true;
            providerCombo.Dock = connectionText.Dock = DockStyle.Top;
            // Docking works in reverse order of adding, so the button takes the bottom, the
            // "Provider:" label sits topmost with the combo, label and text box below it, and the
            // table list fills the rest.
            Controls.Add(tableList);
            Controls.Add(connectionText);
            Controls.Add(new Label { Text = "Connection string:", Dock = DockStyle.Top });
            Controls.Add(providerCombo);
            Controls.Add(new Label { Text = "Provider:", Dock = DockStyle.Top });
            Controls.Add(exportButton);
        }

        /// <summary>
        /// Replaces the data set and lists its tables, all checked; null leaves the list empty, and
        /// Export then does nothing.
        /// </summary>
        public void Update(DataSet dataSet)
        {
            this.dataSet = dataSet;
            tableList.Items.Clear();
            if (dataSet != null)
                foreach (DataTable table in dataSet.Tables)
                    tableList.Items.Add(table.TableName, true);
        }

        /// <summary>
        /// Maps a column's .NET type to a generic SQL type name; byte and short widen to INTEGER.
        /// </summary>
        private static string GetSqlType(DataColumn column)
        {
            Type type = column.DataType;
            if (type == typeof(bool)) return "BIT";
            if (type == typeof(byte) || type == typeof(short) || type == typeof(int)) return "INTEGER";
            if (type == typeof(long)) return "BIGINT";
            if (type == typeof(decimal)) return "DECIMAL(28, 8)";
            if (type == typeof(float) || type == typeof(double)) return "FLOAT";
            if (type == typeof(DateTime)) return "TIMESTAMP";
            if (type == typeof(byte[])) return "BLOB";
            // Strings and every other type become VARCHAR: a MaxLength of 50 gives VARCHAR(50),
            // while -1 (no limit) or 10000 gives VARCHAR(4000).
            return column.MaxLength > 0 && column.MaxLength <= 4000 ? string.Format("VARCHAR({0})", column.MaxLength) : "VARCHAR(4000)";
        }

        /// <summary>
        /// Creates one table in the database and copies its rows; values go as parameters.
        /// </summary>
        public static void ExportTable(DbConnection connection, DataTable table, bool positionalParameters)
        {
            StringBuilder create = new StringBuilder();
            StringBuilder insert = new StringBuilder();
            StringBuilder values = new StringBuilder();
            foreach (DataColumn column in table.Columns)
            {
                // Ordinal 0 gets no separator, so each list reads a, b, c.
                string separator = column.Ordinal > 0 ? ", " : string.Empty;
                create.AppendFormat("{0}\"{1}\" {2}", separator, column.ColumnName, GetSqlType(column));
                insert.AppendFormat("{0}\"{1}\"", separator, column.ColumnName);
                // ODBC and OLE DB take ? placeholders bound by position; other providers get @p0,
                // @p1 and so on by column ordinal.
                values.Append(separator + (positionalParameters ? "?" : "@p" + column.Ordinal));
            }
            using (DbCommand command = connection.CreateCommand())
            {
                // Table and column names go in double quotes exactly as they stand, and the CREATE
                // TABLE runs outside the transaction.
                command.CommandText = string.Format("CREATE TABLE \"{0}\" ({1})", table.TableName, create);
                command.ExecuteNonQuery();
            }
            // All inserts for one table commit together; an exception before Commit disposes the
            // transaction uncommitted, which rolls back the rows but not the table already
            // created.
            using (DbTransaction transaction = connection.BeginTransaction())
            using (DbCommand command = connection.CreateCommand())
            {
                command.Transaction = transaction;
                command.CommandText = string.Format("INSERT INTO \"{0}\" ({1}) VALUES ({2})", table.TableName, insert, values);
                foreach (DataColumn column in table.Columns)
                {
                    DbParameter parameter = command.CreateParameter();
                    // Parameters are added in column order, so index i in the row loop matches
                    // column i; the names matter only in the @p form.
                    parameter.ParameterName = "@p" + column.Ordinal;
                    command.Parameters.Add(parameter);
                }
                foreach (DataRow row in table.Rows)
                {
                    // Deleted rows are skipped, since reading their current values throws.
                    if (row.RowState == DataRowState.Deleted)
                        continue;
                    for (int i = 0; i < table.Columns.Count; i++)
                        command.Parameters[i].Value = row[i];
                    command.ExecuteNonQuery();
                }
                transaction.Commit();
            }
        }

        private void OnExportClick(object sender, EventArgs e)
        {
            string provider = providerCombo.SelectedItem as string;
            if (dataSet == null || provider == null)
                return;
            try
            {
                using (new WaitCursor())
                using (DbConnection connection = DbProviderFactories.GetFactory(provider).CreateConnection())
                {
                    connection.ConnectionString = connectionText.Text;
                    connection.Open();
                    // The placeholder style depends on a substring of the invariant name, so
                    // "System.Data.Odbc" gets positional parameters.
                    bool positional = provider.IndexOf("Odbc", StringComparison.OrdinalIgnoreCase) >= 0 || provider.IndexOf("OleDb", StringComparison.OrdinalIgnoreCase) >= 0;
                    foreach (object name in tableList.CheckedItems)
                        ExportTable(connection, dataSet.Tables[(string)name], positional);
                }
                // The dialog closes with OK only after every checked table has been exported.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // The provider's error message is shown, and the form stays open so the user can
                // change the settings and try again.
                InfoBox.Show(this, DordaTro.Plugins.Base.Solution.ProgramName, "Cannot export data.", ex.Message, DordaTro.Dialogs.InfoBoxDialogs.InfoBoxIcon.Error);
            }
        }
    }
}
