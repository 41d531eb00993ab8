/*
 * Wraps one SQLite connection with helpers that run SQL, look up and list tables and columns, and
 * create or extend tables. Open must run before any other call, because every helper uses the
 * connection it creates. Dispose, which Open also calls first, releases the cached table-lookup
 * command, any pending transaction and the connection. At most one transaction is tracked at a
 * time. SimpleSQLiteDataTable loads a query result into an editable DataTable and writes edits
 * back through generated commands, and the mix-in passes the same connection to a LINQ to SQL
 * DataContext.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Linq;
using System.Data.SQLite;

namespace Ralvero.Common.Data {
    public class SimpleSQLite : IDisposable {
        /// <summary>
        /// Null until Open succeeds and again after Dispose; every query helper dereferences it.
        /// </summary>
        private SQLiteConnection _Connection = null;
        /// <summary>
        /// The only transaction tracked: BeginTransaction replaces it, and Commit and Rollback
        /// clear it back to null.
        /// </summary>
        private SQLiteTransaction _Transaction = null;
        public string FilePath { get; private set; }
        /// <summary>
        /// Built and prepared on the first ContainsTable call and then reused; it is bound to the
        /// connection, so Dispose releases it first.
        /// </summary>
        private SQLiteCommand TableContainsCmd { get; set; }

        /// <summary>
        /// Leaves the connection null, so Open must be called before any query helper.
        /// </summary>
        public SimpleSQLite() {
            FilePath = "";
        }

        public SimpleSQLite(string filePath) {
            Open(filePath);
        }

        public void Open(string filePath) {
            Dispose();
            _Connection = new SQLiteConnection("Data Source=\"" + filePath + "\"");
            _Connection.Open();
            Exec("PRAGMA default_synchronous = OFF");
            FilePath = filePath;
        }

        public void Dispose() {
            if (TableContainsCmd != null) {
                TableContainsCmd.Dispose();
                TableContainsCmd = null;
            }
            if (_Transaction != null) {
                _Transaction.Dispose();
                _Transaction = null;
            }
            if (_Connection != null) {
                _Connection.Close();
                _Connection.Dispose();
                _Connection = null;
            }
            FilePath = "";
        }

        /// <summary>
        /// A pending transaction is rolled back, not committed, so calling this twice discards the
        /// first transaction's work.
        /// </summary>
        public void BeginTransaction() {
            if (_Transaction != null) {
                Rollback();
            }
            _Transaction = _Connection.BeginTransaction();
        }

        public void Commit() {
            if (_Transaction == null) {
                return;
            }
            _Transaction.Commit();
            _Transaction.Dispose();
            _Transaction = null;
        }

        public void Rollback() {
            if (_Transaction == null) {
                return;
            }
            Skin.ExceptionResult(() => _Transaction.Rollback());
            _Transaction.Dispose();
            _Transaction = null;
        }

        public SimpleSQLiteDataTable CreateDataTable(string command) {
            return new SimpleSQLiteDataTable(command, _Connection);
        }

        /// <summary>
        /// Unlike Exec, the command is returned undisposed and the caller owns it.
        /// </summary>
        public SQLiteCommand CreateCommand(string command) {
            SQLiteCommand result = _Connection.CreateCommand();
            result.CommandText = command;
            return result;
        }

        public void Exec(string command) {
            using (var cmd = _Connection.CreateCommand()) {
                cmd.CommandText = command;
                cmd.ExecuteNonQuery();
            }
        }

        public SQLiteDataReader ExecReader(string command) {
            using (var cmd = _Connection.CreateCommand()) {
                cmd.CommandText = command;
                return cmd.ExecuteReader();
            }
        }

        /// <summary>
        /// The name is matched with LIKE, which SQLite compares case-insensitively for ASCII, so
        /// "Users" also finds a table named users.
        /// </summary>
        public bool ContainsTable(string tableName) {
            if (TableContainsCmd == null) {
                TableContainsCmd = CreateCommand("SELECT COUNT(*) FROM sqlite_master WHERE type='table' AND name LIKE ? LIMIT 1");
                TableContainsCmd.Parameters.Add("a", DbType.String);
                TableContainsCmd.Prepare();
            }
            // Later calls only rebind the single parameter on the cached prepared command.
            TableContainsCmd.Parameters[0].Value = tableName;
            using (SQLiteDataReader reader = TableContainsCmd.ExecuteReader()) {
                // COUNT(*) always yields one row; LIMIT 1 applies to that single row, so the
                // result is 0 or 1.
                reader.Read();
                return reader[0].ToString() == "1";
            }
        }

        /// <summary>
        /// Returns an empty list when the database has no tables.
        /// </summary>
        public List<string> GetTableNames() {
            var result = new List<string>();
            var command = @"SELECT name FROM sqlite_master where type='table'";
            using (var reader = ExecReader(command)) {
                if (reader != null) {
                    while (reader.Read()) {
                        result.Add(reader[0].ToString());
                    }
                }
                return result;
            }
        }

        public List<string> GetFieldNames(string tableName) {
            var result = new List<string>();
            // table_info yields one row per column, and each row's name field is collected in
            // order. Quoting the table name keeps spaces or quotes in it from breaking the
            // statement.
            using (SQLiteDataReader reader = ExecReader("PRAGMA table_info({0})".FormatStr(QuoteName(tableName)))) {
                foreach (DbDataRecord record in reader) {
                    result.Add(record.GetString(@"name"));
                }
                return result;
            }
        }

        /// <summary>
        /// Splits the pairs into two parallel lists, keeping their order, so that names[i] matches
        /// infos[i].
        /// </summary>
        public void CreateTable(string tableName, List<Nameable<string>> fieldNameAndInfos) {
            var names = new List<string>();
            var infos = new List<string>();
            foreach (var t in fieldNameAndInfos) {
                names.Add(t.Name);
                infos.Add(t.Value);
            }
            CreateTable(tableName, names, infos);
        }

        /// <summary>
        /// Throws when either list is null or their lengths differ, because column i takes its
        /// definition text from fieldInfos[i].
        /// </summary>
        public void CreateTable(string tableName,
            List<string> fieldNames,
            List<string> fieldInfos) {
            if (fieldNames == null) {
                throw Exceptions.ArgumentNull();
            }
            if (fieldInfos == null) {
                throw Exceptions.ArgumentNull();
            }
            if (fieldNames.Count != fieldInfos.Count) {
                throw Exceptions.ArgumentInvalid();
            }
            // An existing table is extended, never recreated. For a table with columns a and b,
            // fieldNames a and c issue one ALTER TABLE ... ADD COLUMN for c only. Definitions of
            // columns that already exist are not compared.
            if (ContainsTable(tableName)) {
                var fixedFieldNames = GetFieldNames(tableName);
                foreach (var i in fieldNames.Indexes()) {
                    // Exact, case-sensitive string comparison against the current column names.
                    if (!fixedFieldNames.Contains(fieldNames[i])) {
                        string cmd = "ALTER TABLE {0} ADD COLUMN {1} {2};"
                            .FormatStr(QuoteName(tableName), QuoteName(fieldNames[i]), fieldInfos[i]);
                        Exec(cmd);
                    }
                }
            } else {
                // For names id and v with infos INTEGER and TEXT, this builds CREATE TABLE
                // "t"("id" INTEGER,"v" TEXT). Each info string is inserted as-is after its quoted
                // name.
                var list = new List<string>();
                foreach (var i in fieldNames.Indexes()) {
                    list.Add("{0} {1}".FormatStr(QuoteName(fieldNames[i]),
                        fieldInfos[i]));
                }
                string cmd = "CREATE TABLE {0}({1});".FormatStr(QuoteName(tableName),
                    list.JoinStr(","));
                Exec(cmd);
            }
        }

        /// <summary>
        /// Embedded double quotes are doubled: my"tab becomes "my""tab". A null name becomes "".
        /// </summary>
        private static string QuoteName(string name) {
            return "\"" + (name ?? "").Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// SimpleSQLiteMixIn reads this property by name through reflection, so renaming it breaks
        /// CreateContext at run time rather than at compile time.
        /// </summary>
        internal IDbConnection Connection {
            get {
                return _Connection;
            }
        }

        public void Vacuum() {
            string cmd = "vacuum;";
            Exec(cmd);
        }
    }

    public class SimpleSQLiteDataTable : DataTable {
        private SQLiteDataAdapter _Adapter = null;
        private SQLiteCommandBuilder _CommandBuilder = null;

        /// <summary>
        /// The command builder derives the update, insert and delete statements from the select
        /// command. They are assigned to the adapter before Fill loads the rows into this table.
        /// </summary>
        public SimpleSQLiteDataTable(string command,
            SQLiteConnection connection) {
            _Adapter = new SQLiteDataAdapter(command, connection);
            _CommandBuilder =
                new SQLiteCommandBuilder(_Adapter);
            _Adapter.UpdateCommand = _CommandBuilder.GetUpdateCommand();
            _Adapter.InsertCommand = _CommandBuilder.GetInsertCommand();
            _Adapter.DeleteCommand = _CommandBuilder.GetDeleteCommand();
            _Adapter.Fill(this);
        }

        /// <summary>
        /// Releases the builder, then the adapter, then the base table.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (_CommandBuilder != null) {
                _CommandBuilder.Dispose();
                _CommandBuilder = null;
            }
            if (_Adapter != null) {
                _Adapter.Dispose();
                _Adapter = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 将修改后的记录更新到数据库中
        /// </summary>
        public void Update() {
            _Adapter.Update(this);
        }
    }

    public static class SimpleSQLiteMixIn {
        /// <summary>
        /// Fetches the non-public Connection property through reflection and passes it as an
        /// IDbConnection.
        /// </summary>
        public static DataContext CreateContext(this SimpleSQLite db) {
            return new DataContext(db.GetType().GetProperty("Connection",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.GetProperty).GetValue(db, new object[] { }) as IDbConnection);
        }
    }
}
