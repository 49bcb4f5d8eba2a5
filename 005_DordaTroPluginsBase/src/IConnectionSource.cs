/*
 * Exposes a provider name, a connection string and a factory for database connections.
 */
using System.Data.Common;

namespace DordaTro.Plugins.Base
{
    public interface IConnectionSource
    {
        string Provider { get; }
        string ConnectionString { get; }

        DbConnection CreateConnection();
    }
}
