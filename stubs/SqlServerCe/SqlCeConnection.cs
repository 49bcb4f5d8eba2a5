// Stand-in for System.Data.SqlServerCe.SqlCeConnection (SQL Server Compact is not served here):
// a connection to the database file named by "Data Source", handed on to a Mono.Data.Sqlite
// connection. Like SQL CE, opening a file that does not exist fails; SqlCeEngine creates it.
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : DbConnection
    {
        private readonly DbConnection inner = SqlCeProviderFactory.Sqlite.CreateConnection();
        private string connectionString = "";

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? "";
                inner.ConnectionString = SqlCeProviderFactory.SqliteConnectionString(connectionString, true);
            }
        }

        public override string Database { get { return inner.Database; } }
        public override string DataSource { get { return new SqlCeConnectionStringBuilder(connectionString).DataSource; } }
        public override string ServerVersion { get { return inner.ServerVersion; } }
        public override ConnectionState State { get { return inner.State; } }

        public override void Open() { inner.Open(); }
        public override void Close() { inner.Close(); }
        public override void ChangeDatabase(string databaseName) { inner.ChangeDatabase(databaseName); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return inner.BeginTransaction(isolationLevel); }
        protected override DbCommand CreateDbCommand() { return inner.CreateCommand(); }

        public override DataTable GetSchema() { return inner.GetSchema(); }
        public override DataTable GetSchema(string collectionName) { return inner.GetSchema(collectionName); }
        public override DataTable GetSchema(string collectionName, string[] restrictionValues) { return inner.GetSchema(collectionName, restrictionValues); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
