// Stand-in for System.Data.SqlServerCe.SqlCeEngine (SQL Server Compact is not served here):
// creates the database file that a SQL CE connection string names, as an empty SQLite database.
using System.IO;

namespace System.Data.SqlServerCe
{
    public class SqlCeEngine
    {
        private readonly string connectionString;

        public SqlCeEngine(string connectionString) { this.connectionString = connectionString; }

        public void CreateDatabase()
        {
            string file = new SqlCeConnectionStringBuilder(connectionString).DataSource;
            if (File.Exists(file))
                throw new IOException("The database file already exists: " + file);
            using (var connection = SqlCeProviderFactory.Sqlite.CreateConnection())
            {
                connection.ConnectionString = SqlCeProviderFactory.SqliteConnectionString(connectionString, false);
                connection.Open();
            }
        }
    }
}
