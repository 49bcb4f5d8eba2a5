/*
 * Adapts the generic connection helper to Oracle connections. Initialize checks the connection
 * type and subscribes to its InfoMessage event, and Dispose unsubscribes; each Oracle message in
 * between is copied into a ScriptInfoMessage and raised through OnInfoMessage. GetObjectText reads
 * procedure and function source from dba_source row by row, switching database only for the
 * duration of the query when one is given. It returns null when there is no open connection, the
 * type is a table or view, or anything in the query fails.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using System.Text;
using DordaTro.Common;

namespace DordaTro.SqlScript
{
    /// <summary>
    /// Provides special functionality for Oracle connections.
    /// </summary>
    public class OracleConnectionHelper : DbConnectionHelper
    {
        /// <summary>
        /// Initializes a new instance of the OracleConnectionHelper class.
        /// </summary>
        public OracleConnectionHelper() { }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public override void Dispose()
        {
            // The handler attached in Initialize is removed only while Connection is still set.
            base.Dispose();
            if (Connection != null)
                ((OracleConnection)Connection).InfoMessage -= new OracleInfoMessageEventHandler(connection_InfoMessage);
        }

        /// <summary>
        /// Initializes current database connection helper instance.
        /// </summary>
        /// <param name="connection">Database connection that should be used.</param>
        public override void Initialize(DbConnection connection)
        {
            // The type is checked before base.Initialize, so a non-Oracle connection throws
            // ArgumentException without the base initialization running.
            if (!(connection is OracleConnection))
                throw new ArgumentException("Connection must be Oracle connection.");

            // inherited
            base.Initialize(connection);

            ((OracleConnection)connection).InfoMessage += new OracleInfoMessageEventHandler(connection_InfoMessage);
        }

        /// <summary>
        /// Gets supported platforms.
        /// </summary>
        public override SupportedPlatforms SupportedPlatforms
        {
            get { return SupportedPlatforms.x86 | SupportedPlatforms.x64; }
        }

        #region event handlers

        /// <summary>
        /// Runs for each Oracle informational message once Initialize has subscribed it, forwarding
        /// code, source and text unchanged.
        /// </summary>
        private void connection_InfoMessage(object o, OracleInfoMessageEventArgs e)
        {
            // script info message
            ScriptInfoMessage message = new ScriptInfoMessage();
            message.Code = e.Code;
            message.Source = e.Source;
            message.Message = e.Message;

            // fire event
            OnInfoMessage(message);
        }

        #endregion

        #region methods

        /// <summary>
        /// Flags value naming the object types for which GetObjectText can produce text.
        /// </summary>
        public override SchemaObjectType SupportsObjectText()
        {
            return SchemaObjectType.StoredProcedure | SchemaObjectType.Function;
        }

        public override string GetObjectText(string database, SchemaObjectType type, string schema, string name)
        {
            // A missing or unopened connection yields null without running any query.
            if (Connection == null)
                return null;

            if (Connection.State != ConnectionState.Open)
                return null;

            // type of database object
            string objectType = null;
            // A type not listed here leaves objectType null, which string.Format writes as empty
            // text inside the quotes of the query.
            switch (type)
            {
                case SchemaObjectType.Table:
                case SchemaObjectType.View:
                    return null;
                case SchemaObjectType.StoredProcedure:
                    objectType = "PROCEDURE";
                    break;
                case SchemaObjectType.Function:
                    objectType = "FUNCTION";
                    break;
            }

            // escape it
            if (!string.IsNullOrEmpty(schema))
                schema = schema.Replace("'", "''");
            if (!string.IsNullOrEmpty(name))
                name = name.Replace("'", "''");

            // Quotes have already been doubled, and the values are passed through
            // Utils.QuoteString here and again inside the query text.
            schema = Utils.QuoteString(schema, "[");
            name = Utils.QuoteString(name, "[");

            // object text
            string text;

            try
            {
                // Captured before any switch so the finally block can restore it.
                string currentDb = Connection.Database;
                try
                {
                    if (!string.IsNullOrEmpty(database))
                        Connection.ChangeDatabase(database);

                    using (OracleCommand cmd = (OracleCommand)((OracleConnection)Connection).CreateCommand())
                    {
                        // Ordering by line makes the appended rows follow the stored source order.
                        cmd.CommandText = string.Format("select text from dba_source where type = '{0}' and owner = {1} and name = {2} order by line;", objectType,
                            Utils.QuoteString(schema, "'"), Utils.QuoteString(name, "'"));
                        StringBuilder sb = new StringBuilder();
                        using (OracleDataReader reader = cmd.ExecuteReader())
                        {
                            string line;
                            while (reader.Read())
                            {
                                line = reader.GetString(0);
                                // A CRLF is inserted before a non-null row other than the first,
                                // unless that row itself ends with "\n". For example, rows "x"
                                // then "y" give "x\r\ny", while rows "x" then "y\n" give "xy\n".
                                if (sb.Length > 0 && line != null)
                                {
                                    if (!line.EndsWith("\n"))
                                        sb.Append("\r\n");
                                }
                                sb.Append(line);
                            }
                        }
                        text = sb.ToString();
                    }
                }
                finally
                {
                    // Switch back to the database captured earlier even when the query throws, so
                    // callers keep the database they had; with no database given it was never changed.
                    if (!string.IsNullOrEmpty(database))
                        Connection.ChangeDatabase(currentDb);
                }
            }
            catch (Exception)
            {
                // Any exception, including one from ChangeDatabase in the finally block, makes the
                // method return null instead of throwing.
                text = null;
            }

            return text;
        }

        #endregion
    }
}
