// Stand-in for the JRO COM library (JRO.JetEngine). The Jet engine is not rebuilt: CompactDatabase
// copies the source database file to the destination file, which must not exist yet.
using System.Data.Common;
using System.IO;

namespace JRO
{
    public class JetEngine
    {
        public void CompactDatabase(string sourceConnection, string destConnection)
        {
            File.Copy(DataSource(sourceConnection), DataSource(destConnection), false);
        }

        private static string DataSource(string connectionString)
        {
            return (string)new DbConnectionStringBuilder { ConnectionString = connectionString }["Data Source"];
        }
    }
}
