using System.Data;
using Galrofen.Common;
using Galrofen.Data;
using Mono.Data.Sqlite;

namespace DAL
{
    /// <summary>
    /// Galrofen.Data.IDbProviderFactory on SQLite (Mono.Data.Sqlite); connections use
    /// AbstractDatabase.ConnectionString as it is when each one is made.
    /// </summary>
    public class SqliteProviderFactory : IDbProviderFactory
    {
        public IDbConnection CreateConnection()
        {
            return new SqliteConnection(AbstractDatabase.ConnectionString);
        }

        public IDbCommand CreateCommand()
        {
            return new SqliteCommand();
        }

        public IDbDataAdapter CreateDataAdapter()
        {
            return new SqliteDataAdapter();
        }
    }
}
