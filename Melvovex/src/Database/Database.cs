/*
 * Wraps one shared ADO.NET connection to an SQLite file and maps classes derived from DbTableBase
 * to tables named after the lowercased type name. Initialize must run first: it stores the support
 * object that builds connections and commands, then opens the file, and Dispose closes it. Every
 * public read or write first calls CreateTable<T>, which creates the table or adds missing columns
 * once per connection and caches the name. Writes run in a transaction local to the call unless a
 * caller-level one opened with BeginTransaction is pending; in that case no local transaction is
 * started, and ending the work is left to Commit or Rollback. Failures are logged and reported as
 * false, 0 or an empty list rather than thrown.
 */
using Melvovex.Support.Database;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Melvovex.Database
{
    public static class Database
    {
        /// <summary>
        /// 初期化時に設定する指定がない場合の既定のデータベース名
        /// </summary>
        public const string DATABASE_NAME = ".database.";

        private static readonly Dictionary<Comparison, string> ComparisonMap = new Dictionary<Comparison, string> {
            { Comparison.EQ, "=" },
            { Comparison.NE, "!=" },
            { Comparison.GT, ">" },
            { Comparison.GE, ">=" },
            { Comparison.LT, "<" },
            { Comparison.LE, "<=" },
        };
        /// <summary>
        /// Set by Initialize before the connection is opened; Query, Scalar and Reader build every
        /// command through it, so they need Initialize to have run.
        /// </summary>
        private static IDatabaseSupport _support;
        private static List<string> _createdTables = new List<string>();

        /// <summary>
        /// Null means closed; IsOpen tests only this reference, not the connection state.
        /// </summary>
        private static IDbConnection _connection;
        /// <summary>
        /// Caller-level transaction from the public BeginTransaction; while it is set the private
        /// BeginTransaction hands out null, so batch methods neither commit nor roll back on their
        /// own.
        /// </summary>
        private static IDbTransaction _transaction;

        /// <summary>
        /// データベースを初期化する
        /// </summary>
        /// <param name="support">データベースサポートオブジェクト</param>
        /// <param name="subDir">データベースファイルを配置するディレクトリパス</param>
        /// <param name="databaseName">データベース名</param>
        /// <returns>成功時はtrue、失敗時にはfalseを返す</returns>
        public static bool Initialize(IDatabaseSupport support, string subDir = "", string databaseName = DATABASE_NAME)
        {
            // Returns false without touching any state when no support object is given.
            if (support == null) { return false; }

            // With the default empty subDir, Path.Combine yields RootDir itself, so the file goes
            // straight under the root.
            string databaseDir = Path.Combine(Setup.fileSystem.RootDir, subDir);

            // Stored before opening because OpenConnection creates the connection through it; it
            // stays set even if opening fails.
            _support = support;
            if (!Directory.Exists(databaseDir))
            {
                Directory.CreateDirectory(databaseDir);
            }

            // A null or empty name falls back to DATABASE_NAME, e.g. Initialize(s, "db", "") opens
            // the file .database. inside RootDir/db.
            return OpenConnection(Path.Combine(databaseDir, string.IsNullOrEmpty(databaseName) ? DATABASE_NAME : databaseName));
        }

        /// <summary>
        /// データベースを破棄する
        /// </summary>
        public static void Dispose()
        {
            // Rolls back any pending caller-level transaction, vacuums and closes; the table cache
            // is cleared as well.
            CloseConnection();
        }

        /// <summary>
        /// 全てのテーブルを削除する
        /// </summary>
        /// <returns>成功時はtrue、失敗時にはfalseを返す</returns>
        public static bool DropAll()
        {
            IDbTransaction transaction;
            // The local transaction is null when a caller-level one is pending, and the Commit and
            // Rollback below then do nothing.
            BeginTransaction(out transaction);

            try
            {
                // Lists every table in the file, including SQLite's internal sqlite_sequence when
                // AUTOINCREMENT tables exist, so its counters are emptied too.
                using (IDataReader reader = Reader("SELECT name FROM sqlite_master WHERE type = 'table'"))
                {
                    while (reader.Read())
                    {
                        string tableName = (string)reader[0];
                        // Deletes rows only; the tables and their columns stay in the file. The
                        // name is bracket-quoted so any table name is accepted.
                        Query("DELETE FROM [" + tableName + "]");
                    }
                }

                // Forgetting the cache makes the next access recheck each schema through
                // CreateTable.
                _createdTables.Clear();

                Commit(transaction);
                return true;
            }
            catch (Exception e)
            {
                Logger.Error(e, "Failed to clear all table.");
            }

            // Reached only after an exception; when this call owned the transaction, none of the
            // deletes are kept.
            Rollback(transaction);
            return false;
        }

        /// <summary>
        /// テーブルを削除する
        /// </summary>
        /// <typeparam name="T">テーブルのタイプ</typeparam>
        /// <returns>成功時はtrue、失敗時にはfalseを返す</returns>
        public static bool Drop<T>() where T : DbTableBase, new()
        {
            // Makes sure the table exists and is cached; a false here means schema setup failed.
            if (!CreateTable<T>())
            {
                return false;
            }

            IDbTransaction transaction;
            BeginTransaction(out transaction);

            try
            {
                // CreateTable has just cached the name, so this branch runs whenever setup
                // succeeded.
                if (_createdTables.Contains(typeof(T).Name.ToLower()))
                {
                    // Empties the table but keeps it; removing the name from the cache makes the
                    // next access check the schema again.
                    Query("DELETE FROM [" + typeof(T).Name.ToLower() + "]");
                    _createdTables.Remove(typeof(T).Name.ToLower());
                }

                Commit(transaction);
                return true;
            }
            catch (Exception e)
            {
                Logger.Error(e, "Failed to clear '" + typeof(T).Name.ToLower() + "' table.");
            }

            Rollback(transaction);
            return false;
        }

        /// <summary>
        /// トランザクションを開始する
        /// </summary>
        public static void BeginTransaction()
        {
            // Only one caller-level transaction exists at a time: a second call while one is
            // pending does nothing, so there is no nesting. Needs an open connection.
            if (_transaction == null)
            {
                _transaction = _connection.BeginTransaction();
            }
        }

        /// <summary>
        /// 保留のトランザクションをコミットする
        /// </summary>
        public static void Commit()
        {
            if (_transaction != null)
            {
                _transaction.Commit();
            }
            // Cleared even when nothing was pending, so afterwards the batch methods go back to
            // owning their own transactions.
            _transaction = null;
        }

        /// <summary>
        /// 保留のトランザクションをロールバックする
        /// </summary>
        public static void Rollback()
        {
            if (_transaction != null)
            {
                _transaction.Rollback();
            }
            // Same reset as in Commit; CloseConnection relies on this to discard pending work
            // before closing.
            _transaction = null;
        }

        /// <summary>
        /// 指定したテーブルにレコードを挿入、又は更新する
        /// </summary>
        /// <typeparam name="T">テーブルのタイプ</typeparam>
        /// <param name="row">レコード</param>
        /// <returns>成功時はtrue、失敗時にはfalseを返す</returns>
        public static bool InsertOrUpdate<T>(T row) where T : DbTableBase, new()
        {
            // Wraps the single row so it shares the batch path and its single transaction; a null
            // row fails inside the loop and gives false.
            return InsertOrUpdate<T>(new T[] { row });
        }

        /// <summary>
        /// 指定したテーブルにレコードを挿入、又は更新する
        /// </summary>
        /// <typeparam name="T">テーブルのタイプ</typeparam>
        /// <param name="rows">レコードの列挙</param>
        /// <returns>成功時はtrue、失敗時にはfalseを返す</returns>
        public static bool InsertOrUpdate<T>(IEnumerable<T> rows) where T : DbTableBase, new()
        {
            // When no caller-level transaction is pending, schema setup commits in its own
            // transaction before this one starts, so a failed write does not undo a created table
            // or column.
            if (!CreateTable<T>())
            {
                return false;
            }

            IDbTransaction transaction;
            BeginTransaction(out transaction);

            try
            {
                // The sequence is enumerated once; a null sequence throws here and ends in the
                // logged false path.
                foreach (T row in rows)
                {
                    // Id 0 marks a row not yet stored: it is inserted and receives its new Id. Any
                    // other Id is updated, e.g. a row read back by Select has a non-zero Id and
                    // goes to InternalUpdate.
                    if (row.Id != 0)
                    {
                        InternalUpdate(row);
                    }
                    else
                    {
                        InternalInsert(row);
                    }
                }

                // Commits all rows together; if any row throws, the rollback below undoes the
                // earlier rows too, while those inserted objects keep the Id already written to
                // them.
                Commit(transaction);
                return true;
            }
            catch (Exception e)
            {
                Logger.Error(e, "Failed to insert or update record of '" + typeof(T).Name.ToLower() + "'.");
            }

            Rollback(transaction);
            return false;
        }

        /// <summary>
        /// 指定したテーブルにレコードを挿入する
        /// </summary>
        /// <typeparam name="T">テーブルのタイプ</typeparam>
        /// <param name="row">レコード</param>
        /// <returns>成功時はtrue、失敗時にはfalseを返す</returns>
        public static bool Insert<T>(T row) where T : DbTableBase, new()
        {
            return Insert<T>(new T[] { row });
        }

        /// <summary>
        /// 指定したテーブルにレコードを挿入する
        /// </summary>
        /// <typeparam name="T">テーブルのタイプ</typeparam>
        /// <param name="rows">レコードの列挙</param>
        /// <returns>成功時はtrue、失敗時にはfalseを返す</returns>
        public static bool Insert<T>(IEnumerable<T> rows) where T : DbTableBase, new()
        {
            if (!CreateTable<T>())
            {
                return false;
            }

            IDbTransaction transaction;
            BeginTransaction(out transaction);

            try
            {
                foreach (T row in rows)
                {
                    // Inserts every row whatever its Id, and overwrites row.Id with the id read
                    // back after the insert.
                    InternalInsert(row);
                }

                Commit(transaction);
                return true;
            }
            catch (Exception e)
            {
                Logger.Error(e, "Failed to insert record of '" + typeof(T).Name.ToLower() + "'.");
            }

            Rollback(transaction);
            return false;
        }

        /// <summary>
        /// 指定したテーブルのレコードを更新する
        /// </summary>
        /// <typeparam name="T">テーブルのタイプ</typeparam>
        /// <param name="row">レコード</param>
        /// <returns>成功時はtrue、失敗時にはfalseを返す</returns>
        public static bool Update<T>(T row) where T : DbTableBase, new()
        {
            return Update<T>(new T[] { row });
        }

        /// <summary>
        /// 指定したテーブルのレコードを更新する
        /// </summary>
        /// <typeparam name="T">テーブルのタイプ</typeparam>
        /// <param name="rows">レコードの列挙</param>
        /// <returns>成功時はtrue、失敗時にはfalseを返す</returns>
        public static bool Update<T>(IEnumerable<T> rows) where T : DbTableBase, new()
        {
            // Like Insert, but every row goes through InternalUpdate and none is inserted.
            if (!CreateTable<T>())
            {
                return false;
            }

            IDbTransaction transaction;
            BeginTransaction(out transaction);

            try
            {
                foreach (T row in rows)
                {
                    InternalUpdate(row);
                }

                Commit(transaction);
                return true;
            }
            catch (Exception e)
            {
                Logger.Error(e, "Failed to update record of '" + typeof(T).Name.ToLower() + "'.");
            }

            Rollback(transaction);
            return false;
        }

        /// <summary>
        /// 指定したテーブルのレコードを削除する
        /// </summary>
        /// <typeparam name="T">テーブルのタイプ</typeparam>
        /// <param name="row">レコード</param>
        /// <returns>成功時はtrue、失敗時にはfalseを返す</returns>
        public static bool Delete<T>(T row) where T : DbTableBase, new()
        {
            return Delete<T>(new T[] { row });
        }

        /// <summary>
        /// 指定したテーブルのレコードを削除する
        /// </summary>
        /// <typeparam name="T">テーブルのタイプ</typeparam>
        /// <param name="rows">レコードの列挙</param>
        /// <returns>成功時はtrue、失敗時にはfalseを返す</returns>
        public static bool Delete<T>(IEnumerable<T> rows) where T : DbTableBase, new()
        {
            if (!CreateTable<T>())
            {
                return false;
            }

            IDbTransaction transaction;
            BeginTransaction(out transaction);

            try
            {
                foreach (T row in rows)
                {
                    // Each row builds its own delete command; the objects keep their Id values
                    // afterwards.
                    InternalDelete(row);
                }

                Commit(transaction);
                return true;
            }
            catch (Exception e)
            {
                Logger.Error(e, "Failed to delete record of '" + typeof(T).Name.ToLower() + "'.");
            }

            Rollback(transaction);
            return false;
        }

        /// <summary>
        /// 指定したテーブルから条件に合致する一番目のレコードを取り出す
        /// </summary>
        /// <typeparam name="T">テーブルのタイプ</typeparam>
        /// <param name="whereSelector">レコードの選択</param>
        /// <returns>レコードが存在するならばレコードを返す、レコードが存在しない場合はnullを返す</returns>
        public static T SelectFirst<T>(IWhereSelector whereSelector = null) where T : DbTableBase, new()
        {
            // Orders by id ascending with a limit of one, so the lowest matching id wins; an empty
            // result, a failed query or failed setup all give null.
            return InternalSelect<T>(whereSelector, OrderBySelector.Gen("id", OrderBy.ASC), LimitSelector.Gen(1)).FirstOrDefault();
        }

        /// <summary>
        /// 指定したテーブルから条件に合致する最後のレコードを取り出す
        /// </summary>
        /// <typeparam name="T">テーブルのタイプ</typeparam>
        /// <param name="whereSelector">レコードの選択</param>
        /// <returns>レコードが存在するならばレコードを返す、レコードが存在しない場合はnullを返す</returns>
        public static T SelectLast<T>(IWhereSelector whereSelector = null) where T : DbTableBase, new()
        {
            // Same as SelectFirst in descending order, giving the highest matching id.
            return InternalSelect<T>(whereSelector, OrderBySelector.Gen("id", OrderBy.DESC), LimitSelector.Gen(1)).FirstOrDefault();
        }

        /// <summary>
        /// 指定したテーブルから条件に合致するレコードを全て取り出す
        /// </summary>
        /// <typeparam name="T">テーブルのタイプ</typeparam>
        /// <returns>レコードの列挙</returns>
        public static IEnumerable<T> Select<T>() where T : DbTableBase, new()
        {
            // No filter, order or limit: every row, in whatever order SQLite yields them, as a
            // fully built list.
            return InternalSelect<T>(null, null, null);
        }

        /// <summary>
        /// 指定したテーブルから条件に合致するレコードを全て取り出す
        /// </summary>
        /// <typeparam name="T">テーブルのタイプ</typeparam>
        /// <param name="whereSelector">レコードの選択</param>
        /// <returns>レコードの列挙</returns>
        public static IEnumerable<T> Select<T>(IWhereSelector whereSelector) where T : DbTableBase, new()
        {
            return InternalSelect<T>(whereSelector, null, null);
        }

        /// <summary>
        /// 指定したテーブルから条件に合致するレコードを全て取り出す
        /// </summary>
        /// <typeparam name="T">テーブルのタイプ</typeparam>
        /// <param name="orderBySelector">レコードのソート</param>
        /// <returns>レコードの列挙</returns>
        public static IEnumerable<T> Select<T>(OrderBySelector orderBySelector) where T : DbTableBase, new()
        {
            return InternalSelect<T>(null, orderBySelector, null);
        }

        /// <summary>
        /// 指定したテーブルから条件に合致するレコードを全て取り出す
        /// </summary>
        /// <typeparam name="T">テーブルのタイプ</typeparam>
        /// <param name="whereSelector">レコードの選択</param>
        /// <param name="orderBySelector">レコードのソート</param>
        /// <returns>レコードの列挙</returns>
        public static IEnumerable<T> Select<T>(IWhereSelector whereSelector, OrderBySelector orderBySelector) where T : DbTableBase, new()
        {
            return InternalSelect<T>(whereSelector, orderBySelector, null);
        }

        /// <summary>
        /// 指定したテーブルのレコードの件数を取り出す
        /// </summary>
        /// <typeparam name="T">テーブルのタイプ</typeparam>
        /// <param name="whereSelector">レコードの選択</param>
        /// <returns>レコードの件数、失敗時には0を返す</returns>
        public static long Count<T>(IWhereSelector whereSelector = null) where T : DbTableBase, new()
        {
            // Returns 0 when schema setup fails, so 0 does not always mean an empty table.
            if (!CreateTable<T>())
            {
                return 0;
            }

            try
            {
                // Bracket-quoted lowercase type name, e.g. class UserScore counts rows of
                // [userscore].
                string commandText = "SELECT COUNT(*) FROM [" + typeof(T).Name.ToLower() + "]";
                if (whereSelector != null)
                {
                    // SQLCommand is concatenated with no separator, so its text has to begin with
                    // its own space and keyword.
                    commandText += whereSelector.SQLCommand;
                }

                // Convert.ToInt64 accepts whichever numeric type the provider returns for
                // COUNT(*).
                return Convert.ToInt64(Scalar(commandText));
            }
            catch (Exception e)
            {
                Logger.Error(e, "Failed to count record of '" + typeof(T).Name.ToLower() + "'.");
            }

            return 0;
        }

        public static bool IsOpen()
        {
            // True after a successful Initialize and false after Dispose; the connection is not
            // queried.
            return _connection != null;
        }

        public static int GetLastRowId<T>()
        {
            // Reads the AUTOINCREMENT counter SQLite keeps for the table; with no matching
            // sqlite_sequence row Scalar yields null and Convert.ToInt32 turns it into 0. Unlike
            // the other public methods it neither creates the table nor catches errors.
            return Convert.ToInt32(Scalar($"SELECT seq FROM SQLITE_SEQUENCE WHERE name = '{typeof(T).Name.ToLower()}'"));
        }

        /// <summary>
        /// トランザクションを開始する
        /// </summary>
        private static void BeginTransaction(out IDbTransaction transaction)
        {
            // Starts a transaction local to the calling method only when no caller-level one is
            // pending and a connection exists; otherwise the out value is null.
            transaction = null;
            if ((_transaction == null) && (_connection != null))
            {
                transaction = _connection.BeginTransaction();
            }
        }

        /// <summary>
        /// トランザクションをコミットする
        /// </summary>
        /// <param name="transaction">トランザクション</param>
        private static void Commit(IDbTransaction transaction)
        {
            // Accepts the null handed out while a caller-level transaction is pending, so callers
            // commit unconditionally.
            if (transaction != null)
            {
                transaction.Commit();
            }
        }

        /// <summary>
        /// トランザクションをロールバックする
        /// </summary>
        /// <param name="transaction">トランザクション</param>
        private static void Rollback(IDbTransaction transaction)
        {
            if (transaction != null)
            {
                transaction.Rollback();
            }
        }

        /// <summary>
        /// データベース接続を開く
        /// </summary>
        /// <param name="dbPath">データベースパス</param>
        /// <returns>成功時はtrue、失敗時にはfalseを返す</returns>
        private static bool OpenConnection(string dbPath)
        {
            // Closing first lets a second Initialize switch files: the old connection is rolled
            // back, vacuumed and disposed, and _connection is null afterwards, so the branch below
            // runs.
            CloseConnection();

            if (_connection == null)
            {
                try
                {
                    _connection = _support.CreateConnection("Data Source=\"" + dbPath + "\"");
                    _connection.Open();
                    Setup.fileSystem.Scan(dbPath);
                    Logger.Info("Database opened. Source='" + dbPath + "'");
                    return true;
                }
                catch (Exception e)
                {
                    Logger.Error(e, "Failed to open database. Source='" + dbPath + "'");
                }
            }

            return false;
        }

        /// <summary>
        /// データベース接続を閉じる
        /// </summary>
        private static void CloseConnection()
        {
            if (_connection != null)
            {
                // Discards any pending caller-level transaction first, since SQLite cannot run
                // VACUUM inside a transaction.
                Rollback();
                // Scalar is used only to run the statement; its result is ignored.
                Scalar("VACUUM");

                _connection.Dispose();
                _connection = null;

                Logger.Info("Database closed.");
            }

            // Runs even with no connection, so the cache never outlives a connection.
            _createdTables.Clear();
        }

        /// <summary>
        /// 必要に応じてテーブルを作成する
        /// </summary>
        /// <typeparam name="T">テーブルのタイプ</typeparam>
        /// <returns>成功時はtrue、失敗時にはfalseを返す</returns>
        private static bool CreateTable<T>() where T : DbTableBase, new()
        {
            // Fast path: this type's schema was already checked on the current connection.
            if (_createdTables.Contains(typeof(T).Name.ToLower()))
            {
                return true;
            }

            IDbTransaction transaction;
            BeginTransaction(out transaction);

            try
            {
                // A throwaway instance supplies the CREATE TABLE and ADD COLUMN text and the
                // property list.
                T instance = new T();
                if (!IsExistTable<T>())
                {
                    // The table name is the lowercased type name, followed by the column
                    // definitions the instance builds.
                    Query("CREATE TABLE " + typeof(T).Name.ToLower() + " " + instance.GetCreateTableCommand());
                }

                // Properties marked with DbColumnAttribute, other than Id, are compared with the
                // table's columns, so an existing table gains columns added to the class later;
                // columns whose properties were removed stay in place.
                foreach (PropertyInfo p in instance.GetType().GetProperties().Where(prop => prop.IsDefined(typeof(DbColumnAttribute), false) && prop.Name != "Id"))
                {
                    if (!IsExistColumn<T>(p.Name))
                    {
                        string commandText = instance.GetAddColumnCommand(p.Name);
                        // An empty command means the instance has nothing to add for that
                        // property, and it is skipped.
                        if (!string.IsNullOrEmpty(commandText))
                        {
                            Query(commandText);
                        }
                    }
                }

                Commit(transaction);
                // Cached only after the commit succeeds, so a failed setup is retried on the next
                // call.
                _createdTables.Add(typeof(T).Name.ToLower());

                return true;
            }
            catch (Exception e)
            {
                Logger.Error(e, "Failed to create '" + typeof(T).Name.ToLower() + "' table.");
            }

            Rollback(transaction);
            return false;
        }

        /// <summary>
        /// テーブルの存在確認を行う
        /// </summary>
        /// <typeparam name="T">テーブルのタイプ</typeparam>
        /// <returns>テーブルが存在する場合はtrue、存在しない場合はfalseを返す</returns>
        private static bool IsExistTable<T>() where T : DbTableBase
        {
            // Looks the table up in sqlite_master by its lowercase name; the count is 0 or 1.
            return (Convert.ToInt64(Scalar("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = '" + typeof(T).Name.ToLower() + "'")) != 0);
        }

        /// <summary>
        /// 列の存在確認を行う
        /// </summary>
        /// <typeparam name="T">テーブルのタイプ</typeparam>
        /// <param name="column">列名</param>
        /// <returns>列が存在する場合はtrue、存在しない場合はfalseを返す</returns>
        private static bool IsExistColumn<T>(string column) where T : DbTableBase
        {
            // Reads the table's column list and compares each name with the column, ignoring case.
            using (IDataReader reader = Reader("PRAGMA table_info([" + typeof(T).Name.ToLower() + "])"))
            {
                while (reader.Read())
                {
                    if (string.Equals(Convert.ToString(reader[1]), column, StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// クエリを実行する
        /// </summary>
        /// <param name="command">クエリ文字列</param>
        private static void Query(string command)
        {
            using (var cmd = _support.CreateCommand(command, _connection))
            {
                // The affected-row count is discarded, so a statement that matched nothing is not
                // reported.
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// クエリを実行し、結果の先頭行の先頭列を返す
        /// </summary>
        /// <param name="command">クエリ文字列</param>
        /// <returns>結果セットの先頭行の先頭列</returns>
        private static object Scalar(string command)
        {
            using (var cmd = _support.CreateCommand(command, _connection))
            {
                // ExecuteScalar gives null when the statement returns no rows; callers convert it
                // with Convert, where null becomes 0.
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// クエリを実行し、結果セットを参照するオブジェクトを返す
        /// </summary>
        /// <param name="command">クエリ文字列</param>
        /// <returns>クエリから取得した結果セット</returns>
        private static IDataReader Reader(string command)
        {
            using (var cmd = _support.CreateCommand(command, _connection))
            {
                // The caller owns the returned reader and disposes it, as DropAll, IsExistColumn
                // and InternalSelect do with using.
                return cmd.ExecuteReader();
            }
        }

        /// <summary>
        /// レコードを挿入する(InternalInsertはトランザクションを開始せず、Connectionも開かない為、アクセスする前に開く必要がある）
        /// </summary>
        /// <param name="table">レコード</param>
        private static void InternalInsert<T>(T table) where T : DbTableBase
        {
            Query(table.GetInsertCommand());
            // Reads back the first column of the row found by last_insert_rowid() and stores it as
            // the row's Id; this is what makes a later InsertOrUpdate of the same object choose
            // update.
            table.Id = Convert.ToInt32(Scalar("SELECT * FROM " + typeof(T).Name.ToLower() + " WHERE ROWID = last_insert_rowid()"));
        }

        /// <summary>
        /// レコードを更新する(InternalUpdateはトランザクションを開始せず、Connectionも開かない為、アクセスする前に開く必要がある）
        /// </summary>
        /// <param name="table">レコード</param>
        private static void InternalUpdate<T>(T table) where T : DbTableBase
        {
            Query(table.GetUpdateCommand());
        }

        /// <summary>
        /// レコードを削除する(InternalDeleteはトランザクションを開始せず、Connectionも開かない為、アクセスする前に開く必要がある）
        /// </summary>
        /// <param name="table">レコード</param>
        private static void InternalDelete<T>(T table) where T : DbTableBase
        {
            Query(table.GetDeleteCommand());
        }

        /// <summary>
        /// レコードを取り出す
        /// </summary>
        /// <typeparam name="T">テーブルのタイプ</typeparam>
        /// <param name="whereSelector">レコードの選択</param>
        /// <param name="orderBySelector">レコードのソート</param>
        /// <param name="limitSelector">レコード制限</param>
        /// <returns>レコードの列挙</returns>
        private static IEnumerable<T> InternalSelect<T>(IWhereSelector whereSelector, OrderBySelector orderBySelector, LimitSelector limitSelector)
            where T : DbTableBase, new()
        {
            List<T> rows = new List<T>();
            // Returns the empty list when schema setup fails.
            if (!CreateTable<T>())
            {
                return rows;
            }

            try
            {
                T instance = new T();
                // Clauses are appended as WHERE, ORDER BY, LIMIT, the order SQL requires, each
                // selector supplying its own leading text.
                string commandText = instance.GetSelectCommand();
                if (whereSelector != null)
                {
                    commandText += whereSelector.SQLCommand;
                }

                if (orderBySelector != null)
                {
                    commandText += orderBySelector.SQLCommand;
                }

                if (limitSelector != null)
                {
                    commandText += limitSelector.SQLCommand;
                }

                // Each record becomes a fresh T filled by Map; all rows are read before returning,
                // so the reader is closed by the time callers see the list.
                using (IDataReader reader = Reader(commandText))
                {
                    while (reader.Read())
                    {
                        T row = new T();
                        row.Map(reader);
                        rows.Add(row);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "Failed to select record of '" + typeof(T).Name.ToLower() + "'.");
            }

            // After an exception mid-read, the rows already mapped are still returned once the
            // error is logged.
            return rows;
        }
    }
}
