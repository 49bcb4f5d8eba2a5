/*
 * Connects an OLE DB connection to the script engine. It republishes the connection's info
 * messages as script info messages and imports a DataView into a new table.
 * CreateTableFromDataView must run before ImportDataView, because it builds the DataViewSource
 * tag. That tag holds the view reader, the generated key column name and the OLE DB type and size
 * of each column, and the row inserts reuse all of them. Rows are inserted one at a time through a
 * single prepared, positional-parameter insert. CancelImportTable sets a flag that the insert loop
 * checks before each row.
 */
#region #using Directives

using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

using DordaTro.Common;

#endregion

namespace DordaTro.SqlScript
{
    public partial class OleDbConnectionHelper : DbConnectionHelper
    {
        /// <summary>
        /// Row count of the current import, taken from the reader when ImportDataView starts.
        /// </summary>
        private long rowCount;
        /// <summary>
        /// Set by CancelImportTable and cleared at the start of each ImportDataView; the insert
        /// loop reads it before every row.
        /// </summary>
        private bool bulkCopyCanceled;

        #region @@Constructors@@

        public OleDbConnectionHelper()
            : base()
        {
        }

        #endregion
        #region @@IConnectionHelper Interface Implementation@@

        /// <summary>
        /// Removes the handler that Initialize added. A new delegate for the same instance method
        /// compares equal to the one added, so the removal detaches it. The step is skipped when no
        /// connection was ever set.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            if (this.Connection != null)
            {
                ((OleDbConnection)this.Connection).InfoMessage -= new OleDbInfoMessageEventHandler(OleDb_InfoMessage);
            }
        }

        public override void Initialize(DbConnection connection)
        {
            // Non-OLE DB connections are rejected before the base class stores them, so the later
            // casts to OleDbConnection hold.
            if (!(connection is OleDbConnection))
            {
                throw new ArgumentException("Connection must be OLEDB connection.");
            }

            base.Initialize(connection);

            ((OleDbConnection)connection).InfoMessage += new OleDbInfoMessageEventHandler(OleDb_InfoMessage);
        }

        public override SupportedPlatforms SupportedPlatforms
        {
            get { return SupportedPlatforms.x86 | SupportedPlatforms.x64; }
        }

        /// <summary>
        /// Copies each OleDbError's SQL state, message, native error code and source into a
        /// ScriptInfoError. It then forwards the message, its code and its source through
        /// OnInfoMessage.
        /// </summary>
        private void OleDb_InfoMessage(object sender, OleDbInfoMessageEventArgs e)
        {
            ScriptInfoMessage scriptInfoMessage = new ScriptInfoMessage();
            scriptInfoMessage.Message = e.Message;
            foreach (OleDbError oleDbError in e.Errors)
            {
                ScriptInfoError scriptInfoError = new ScriptInfoError();
                scriptInfoError.SQLState = oleDbError.SQLState;
                scriptInfoError.Message = oleDbError.Message;
                scriptInfoError.Code = oleDbError.NativeError;
                scriptInfoError.Source = oleDbError.Source;
                scriptInfoMessage.Errors.Add(scriptInfoError);
            }
            scriptInfoMessage.Code = e.ErrorCode;
            scriptInfoMessage.Source = e.Source;

            this.OnInfoMessage(scriptInfoMessage);
        }

        public override bool SupportImportDataTable
        {
            get { return true; }
        }

        /// <summary>
        /// Maps a .NET field type, by its TypeCode, to the column type text used in CREATE TABLE
        /// and to the OleDbType later bound to the insert parameter. Size stays 0 except for Char
        /// and String, where it is maxLength, and for binary, where it is Int32.MaxValue. For
        /// example, a String with maxLength 50 gives "varchar(50)" with VarWChar and size 50.
        /// </summary>
        private string GetExcelColumnTypeForFieldType(Type type, int maxLength, out OleDbType oleDBType, out int size)
        {
            size = 0;

            switch (Type.GetTypeCode(type))
            {
                // Boolean
                case TypeCode.Boolean:
                    oleDBType = OleDbType.TinyInt;
                    return "bit";
                // Char
                case TypeCode.Char:
                    oleDBType = OleDbType.VarWChar;
                    size = maxLength;
                    // Above 1000 characters the column becomes unbounded "text", but size still
                    // carries maxLength so the insert parameter gets that length. For example,
                    // 2000 gives "text" with size 2000.
                    if (size > 1000)
                    {
                        return "text";
                    }
                    return string.Format("char({0})", size);
                // Byte
                case TypeCode.Byte:
                    oleDBType = OleDbType.Integer;
                    return "integer";
                // Int16
                case TypeCode.Int16:
                    oleDBType = OleDbType.Integer;
                    return "integer";
                // UInt16
                case TypeCode.UInt16:
                    oleDBType = OleDbType.Integer;
                    return "integer";
                // Int32
                case TypeCode.Int32:
                    oleDBType = OleDbType.Integer;
                    return "integer";
                // UInt32
                case TypeCode.UInt32:
                    oleDBType = OleDbType.BigInt;
                    return "bigint";
                // DateTime
                case TypeCode.DateTime:
                    oleDBType = OleDbType.Date;
                    return "datetime";
                // Decimal
                case TypeCode.Decimal:
                    // Decimal values are stored as double-precision floats, both in the column and
                    // in the parameter.
                    oleDBType = OleDbType.Double;
                    return "float";
                // Double
                case TypeCode.Double:
                    oleDBType = OleDbType.Double;
                    return "float";
                // Int64
                case TypeCode.Int64:
                    oleDBType = OleDbType.BigInt;
                    return "bigint";
                // Single
                case TypeCode.Single:
                    // The column text is "float" like Double, but the parameter is bound as
                    // Single.
                    oleDBType = OleDbType.Single;
                    return "float";
                // String
                case TypeCode.String:
                    oleDBType = OleDbType.VarWChar;
                    size = maxLength;
                    // Same 1000-character threshold as Char. Only the bounded form differs:
                    // varchar here, char above.
                    if (size > 1000)
                    {
                        return "text";
                    }
                    return string.Format("varchar({0})", size);
                // SByte
                case TypeCode.SByte:
                    oleDBType = OleDbType.Integer;
                    return "integer";
                // UInt64
                case TypeCode.UInt64:
                    oleDBType = OleDbType.BigInt;
                    return "bigint";
                // Object
                case TypeCode.Object:
                    oleDBType = OleDbType.VarBinary;
                    size = Int32.MaxValue;
                    return "image";
                default:
                    oleDBType = OleDbType.VarBinary;
                    size = Int32.MaxValue;
                    return "image";
            }
        }

        #endregion
        #region @@Private Helper Methods@@

        /// <summary>
        /// Runs the column-script scanner and parser over the name. It returns null if parsing
        /// reports any error, or if evaluating the tree with no arguments does not yield a Column.
        /// </summary>
        private static Parsers.PythiaScript.Column ParseComputedColumnName(string name)
        {
            Parsers.ColumnScript.Scanner scanner = new Parsers.ColumnScript.Scanner();
            Parsers.ColumnScript.Parser parser = new Parsers.ColumnScript.Parser(scanner);
            Parsers.ColumnScript.ParseTree tree = parser.Parse(name);

            if (tree.Errors.Count > 0)
            {
                return null;
            }

            return tree.Eval(new object[0]) as Parsers.PythiaScript.Column;
        }

        /// <summary>
        /// Collects computed columns from the table's extended properties. A key counts only if it
        /// is a string that starts with the prefix, ignoring case, and has text after it. Its value
        /// must be a non-empty string that parses to a Column; anything else is skipped silently.
        /// With no matches the result is an empty list, not null.
        /// </summary>
        private static List<Parsers.PythiaScript.Column> GetSqlPythiaComputedColumns(DataTable dataTable)
        {
            List<Parsers.PythiaScript.Column> computedColumns = new List<Parsers.PythiaScript.Column>();

            foreach (object key in dataTable.ExtendedProperties.Keys)
            {
                if (key is string && !string.IsNullOrEmpty((string)key))
                {
                    string propertyKeyString = (string)key;

                    if (propertyKeyString.StartsWith("SqlPythia\\ComputedColumns\\", StringComparison.InvariantCultureIgnoreCase)
                        && propertyKeyString.Length > "SqlPythia\\ComputedColumns\\".Length)
                    {
                        string computedColumnName = dataTable.ExtendedProperties[propertyKeyString] as string;
                        if (!string.IsNullOrEmpty(computedColumnName))
                        {
                            Parsers.PythiaScript.Column ccc = ParseComputedColumnName(computedColumnName);

                            if (ccc != null)
                            {
                                computedColumns.Add(ccc);
                            }
                        }
                    }
                }
            }

            return computedColumns;
        }

        #endregion

        #region @@BulkCopyHelper Methods@@

        /// <summary>
        /// The base call runs first, and the tag it outputs is then replaced by a fresh
        /// DataViewSource that ImportDataView requires.
        /// </summary>
        public override void CreateTableFromDataView(DataView view, string tableName, out object tag)
        {
            base.CreateTableFromDataView(view, tableName, out tag);

            DataViewSource bulkInfo = new DataViewSource(view);
            tag = bulkInfo;

            SqlPythiaDataViewReader dataReader = bulkInfo.DataReader;

            List<string> columnNames = new List<string>();

            for (int i = 0; i < dataReader.FieldCount; i++ )
            {
                columnNames.Add(dataReader.GetName(i));
            }

            // The key column name is made unique against the view's own column names, so a view
            // that already has an "ID" column does not clash with the generated key.
            string idColumnName = Utils.AddUniqueString(columnNames, "ID", true);
            bulkInfo.IDColumnName = idColumnName;

            using (DbCommand command = this.Connection.CreateCommand())
            {
                StringBuilder sb = new StringBuilder();
                // The generated table starts with an integer primary key; every view column that
                // follows is declared nullable.
                sb.AppendFormat("create table {0}\r\n(\r\n\t{1} integer primary key",
                    Utils.QuoteString(tableName, "\""), idColumnName);

                for (int iCol = 0; iCol < dataReader.FieldCount; iCol++)
                {
                    string columnName = dataReader.GetName(iCol);
                    OleDbType oleDbType;
                    int size;

                    // Each column's type text comes from its field type and maximum length. The
                    // matching OleDbType and size go into ColumnInfos in reader field order, and
                    // ImportDataView indexes them by the same field position.
                    sb.AppendFormat(",\r\n\t{0} {1} null", Utils.QuoteString(columnName, "\""),
                        this.GetExcelColumnTypeForFieldType(dataReader.GetFieldType(iCol),
                        dataReader.GetMaxLength(iCol), out oleDbType, out size));

                    ColumnDescriptor ciColumn = new ColumnDescriptor();
                    ciColumn.OleDbType = oleDbType;
                    ciColumn.Size = size;

                    bulkInfo.ColumnInfos.Add(ciColumn);
                }

                sb.AppendFormat("\r\n)", new object[0]);

                command.CommandText = sb.ToString();
                command.ExecuteNonQuery();
            }
        }

        public override void ImportDataView(DataView view, string tableName, object tag)
        {
            // The tag must be the DataViewSource made by CreateTableFromDataView for this view;
            // any other tag, or null, ends in an exception.
            base.ImportDataView(view, tableName, tag);

            List<OleDbParameter> importParameters = new List<OleDbParameter>();

            DataViewSource bulkInfo = tag as DataViewSource;

            if (bulkInfo == null)
            {
                throw new Exception("Cannot bulk copy data.");
            }

            SqlPythiaDataViewReader dataReader = bulkInfo.DataReader;

            rowCount = dataReader.RowCount;
            bulkCopyCanceled = false;

            StringBuilder importCommand = new StringBuilder();
            // The command has the form insert into "T" ("ID", "A", ...) values (?, ?, ...). OLE DB
            // binds ? markers by position, so parameters must be added in column order; the @pN
            // names are labels only.
            importCommand.AppendFormat("insert into {0} ({1}", Utils.QuoteString(tableName, "\""),
                Utils.QuoteString(bulkInfo.IDColumnName, "\""));

            for (int iCol = 0; iCol < dataReader.FieldCount; iCol++)
            {
                importCommand.Append(", ");
                importCommand.AppendFormat("{0}", Utils.QuoteString(dataReader.GetName(iCol), "\""));
            }

            importCommand.Append(")");
            importCommand.Append(" values (?");

            // Parameter 0 carries the generated integer key; the column parameters follow at
            // positions 1 to FieldCount.
            OleDbParameter parameter = new OleDbParameter("@p0", OleDbType.Integer);
            importParameters.Add(parameter);

            for (int iCol = 0; iCol < dataReader.FieldCount; iCol++)
            {
                importCommand.Append(", ?");

                ColumnDescriptor ciColumn = bulkInfo.ColumnInfos[iCol];

                parameter = new OleDbParameter();
                parameter.ParameterName = string.Format("@p{0}", iCol + 1);
                parameter.OleDbType = ciColumn.OleDbType;
                int maxLength = ciColumn.Size;
                // Only a positive size is applied, so types whose size was left at 0 (such as
                // numbers and dates) keep the provider default.
                if (maxLength > 0)
                {
                    parameter.Size = maxLength;
                }
                importParameters.Add(parameter);
            }

            importCommand.Append(")");

            using (OleDbCommand command = ((OleDbConnection) this.Connection).CreateCommand())
            {
                command.CommandText = importCommand.ToString();

                // Keys start at 1 and grow by one per inserted row, matching the integer primary
                // key created earlier.
                int id = 1;

                command.Parameters.AddRange(importParameters.ToArray());
                // The command is prepared once; each row then only changes parameter values before
                // executing it again.
                command.Prepare();

                while (dataReader.Read())
                {
                    // Cancellation is seen only between rows. Rows already inserted stay in the
                    // table, and returning still disposes the command.
                    if (bulkCopyCanceled)
                    {
                        return;
                    }

                    command.Parameters[0].Value = id++;

                    for (int iCol = 0; iCol < dataReader.FieldCount; iCol++)
                    {
                        // importParameters holds the same objects that were added to the command,
                        // so setting Value here updates the command. Index iCol + 1 skips the key
                        // parameter.
                        importParameters[iCol + 1].Value = dataReader.GetValue(iCol);
                    }

                    command.ExecuteNonQuery();

                    // The id was incremented before the insert, so after the k-th row id is k + 1.
                    // With BatchCopyNotifyAfter 100, the report fires after row 99 and passes 99
                    // rows against the view's count.
                    if ((id % BatchCopyNotifyAfter) == 0)
                    {
                        this.OnBatchCopyProgress(new BatchCopyProgressEventArgs(id - 1, view.Count));
                    }
                }
            }
        }

        /// <summary>
        /// Only raises the flag; a row insert already running finishes, and the loop stops before
        /// the next row.
        /// </summary>
        public override void CancelImportTable()
        {
            base.CancelImportTable();

            bulkCopyCanceled = true;
        }

        #endregion

        #region @@Nested Types@@

        /// <summary>
        /// Per-column OleDbType and parameter size, chosen while creating the table and reused when
        /// binding insert parameters.
        /// </summary>
        private class ColumnDescriptor
        {
            private OleDbType oleDbType;
            private int size;

            public OleDbType OleDbType
            {
                get { return oleDbType; }
                set { oleDbType = value; }
            }

            public int Size
            {
                get { return size; }
                set { size = value; }
            }
        }

        private partial class DataViewSource
        {
            /// <summary>
            /// The same reader serves both steps: the create step reads only names, types and
            /// lengths, and the import reads the rows.
            /// </summary>
            private SqlPythiaDataViewReader dataReader;
            private List<ColumnDescriptor> columnInfos;
            /// <summary>
            /// Set by CreateTableFromDataView to the unique key column name, which the insert
            /// statement then names.
            /// </summary>
            private string idColumnName;

            public DataViewSource(DataView view)
            {
                dataReader = new SqlPythiaDataViewReader(view);
                columnInfos = new List<ColumnDescriptor>();
            }

            public SqlPythiaDataViewReader DataReader
            {
                get { return dataReader; }
            }

            public List<ColumnDescriptor> ColumnInfos
            {
                get { return columnInfos; }
            }

            public string IDColumnName
            {
                get { return idColumnName; }
                set { idColumnName = value; }
            }
        }

        #endregion
    }
}
