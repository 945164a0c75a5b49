/*
 * Creates SQLite connections and commands and hands them back through the generic ADO.NET
 * interfaces.
 */
using System.Data;
using System.Data.SQLite;

namespace Melvovex.Support.Database
{
	public sealed class DatabaseSupport : IDatabaseSupport
	{
		public IDbConnection CreateConnection(string connection)
		{
			return new SQLiteConnection(connection);
		}

		public IDbCommand CreateCommand(string command, IDbConnection connection)
		{
			// The connection must be a SQLiteConnection, such as one from CreateConnection, or the
			// cast throws InvalidCastException.
			return new SQLiteCommand(command, (SQLiteConnection)(connection));
		}
	}
}
