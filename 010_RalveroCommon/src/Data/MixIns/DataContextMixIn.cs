/*
 * Uses a LINQ to SQL DataContext's connection for SQLite schema work. It checks sqlite_master for
 * a table and builds CREATE TABLE IF NOT EXISTS from [Column] properties. WithCommand opens the
 * connection only if it is not open and closes it again only in that case.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Reflection;

namespace Ralvero.Common.Data {
    /// <summary>SQLite tables for LINQ to SQL row classes ([Table] / [Column] attributes).</summary>
    public static partial class DataContextMixIn {
        /// <summary>
        /// Uses the [Table] name when one is given, else the class name.
        /// </summary>
        private static string TableName(Type type) => type.GetCustomAttribute<TableAttribute>()?.Name ?? type.Name;

        /// <summary>true when the database has the table of T.</summary>
        public static bool ContainsTable<T>(this DataContext dc) where T : class {
            return WithCommand(dc, cmd => {
                // The table name is passed as a parameter rather than put into the SQL text.
                cmd.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = @name";
                var p = cmd.CreateParameter();
                p.ParameterName = "@name";
                p.Value = TableName(typeof(T));
                cmd.Parameters.Add(p);
                return Convert.ToInt64(cmd.ExecuteScalar()) > 0;
            });
        }

        /// <summary>Creates the table of T (when missing) from its column attributes.</summary>
        public static void CreateTable<T>(this DataContext dc) where T : class {
            // Only properties, public and non-public, with [Column] become columns. Example:
            // [Column(IsPrimaryKey = true)] int Id gives "[Id] INTEGER PRIMARY KEY", and a string
            // with CanBeNull = false gives "[Name] TEXT NOT NULL".
            var columns = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .Select(p => (p, col: p.GetCustomAttribute<ColumnAttribute>()))
                .Where(x => x.col != null)
                .Select(x => {
                    // A DbType from the attribute is used verbatim, so the checks below avoid
                    // adding a clause it already has.
                    var type = x.col.DbType ?? SqlType(x.p.PropertyType);
                    // A primary key gets no extra NOT NULL because of the else.
                    if (x.col.IsPrimaryKey && type.IndexOf("PRIMARY KEY", StringComparison.OrdinalIgnoreCase) < 0) type += " PRIMARY KEY";
                    else if (!x.col.CanBeNull && type.IndexOf("NOT NULL", StringComparison.OrdinalIgnoreCase) < 0) type += " NOT NULL";
                    // Brackets in the attribute name are trimmed, then added back once.
                    return "[" + (x.col.Name ?? x.p.Name).Trim('[', ']') + "] " + type;
                });
            WithCommand(dc, cmd => {
                cmd.CommandText = "CREATE TABLE IF NOT EXISTS [" + TableName(typeof(T)) + "] (" + string.Join(", ", columns) + ")";
                return cmd.ExecuteNonQuery();
            });
        }

        private static string SqlType(Type type) {
            type = Nullable.GetUnderlyingType(type) ?? type;
            // Enums and bools are stored as INTEGER; any other unlisted type, such as string or
            // DateTime, becomes TEXT.
            if (type.IsEnum || type == typeof(bool) || type == typeof(byte) || type == typeof(short) || type == typeof(int) || type == typeof(long)) return "INTEGER";
            if (type == typeof(float) || type == typeof(double) || type == typeof(decimal)) return "REAL";
            if (type == typeof(byte[])) return "BLOB";
            return "TEXT";
        }

        private static TResult WithCommand<TResult>(DataContext dc, Func<IDbCommand, TResult> func) {
            var conn = dc.Connection;
            // Remembers whether this call opened the connection, so the caller's open connection
            // is left open afterwards.
            bool open = conn.State != ConnectionState.Open;
            if (open) conn.Open();
            try {
                using (var cmd = conn.CreateCommand()) return func(cmd);
            } finally {
                if (open) conn.Close();
            }
        }
    }
}
