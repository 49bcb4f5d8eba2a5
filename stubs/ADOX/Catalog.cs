// Stand-in for the ADOX COM library (ADOX.Catalog). The Jet engine is not rebuilt: Create only
// makes the empty database file named by the connection string's Data Source.
using System.Data.Common;
using System.IO;

namespace ADOX
{
    public class Catalog
    {
        public object Create(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            var path = (string)builder["Data Source"];
            if (File.Exists(path))
                throw new IOException("Database already exists.");
            File.Create(path).Dispose();
            return null;
        }
    }
}
