/*
 * Creates ADO.NET connections from strings, and commands bound to a given connection.
 */
using System.Data;

namespace Melvovex.Support.Database {
    public interface IDatabaseSupport {
        IDbConnection CreateConnection(string connection);
        IDbCommand CreateCommand(string command, IDbConnection connection);
    }
}
