/*
 * Declares a factory contract that creates ADO.NET connections, commands and data adapters.
 */
using System.Data;

namespace Galrofen.Data
{
    public interface IDbProviderFactory
    {
        IDbConnection CreateConnection();

        IDbCommand CreateCommand();

        IDbDataAdapter CreateDataAdapter();
    }
}
