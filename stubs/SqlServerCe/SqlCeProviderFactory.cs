// Stand-in for System.Data.SqlServerCe.SqlCeProviderFactory (SQL Server Compact is not served
// here): the provider factory that the program's app.config registers under the invariant name
// System.Data.SqlServerCe; its connections hand on to Mono.Data.Sqlite.
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeProviderFactory : DbProviderFactory
    {
        public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();

        public override DbConnection CreateConnection() { return new SqlCeConnection(); }

        public override DbConnectionStringBuilder CreateConnectionStringBuilder() { return new SqlCeConnectionStringBuilder(); }

        // The SQLite provider that does the work; reached by name, so no build reference is needed.
        internal static DbProviderFactory Sqlite { get { return DbProviderFactories.GetFactory("Mono.Data.Sqlite"); } }

        // A SQLite connection string for the database file that a SQL CE connection string names.
        internal static string SqliteConnectionString(string connectionString, bool failIfMissing)
        {
            var builder = new DbConnectionStringBuilder();
            builder["Data Source"] = new SqlCeConnectionStringBuilder(connectionString).DataSource;
            builder["FailIfMissing"] = failIfMissing;
            return builder.ConnectionString;
        }
    }
}
