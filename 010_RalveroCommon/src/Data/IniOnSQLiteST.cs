/*
 * Stores settings as rows of one SQLite table, keyed by section and key, through SimpleSQLite. The
 * constructor opens the database only when the file exists. Until then reads give defaults or
 * empty lists, and the first SetValue opens and creates the file. Open begins a transaction for a
 * writable file, and Dispose commits it and closes the connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace Ralvero.Common.Data
{
    /// <summary>
    /// SQLiteを使う (IniOnSQLiteの後継): 全セクションを1つのテーブル [IniST] (Section, Key, Value) に持つ。
    /// The file is created on the first write; reading a missing file gives the defaults.
    /// </summary>
    public class IniOnSQLiteST : IniBase
    {
        /// <summary>
        /// Null until Open runs; every read treats null as "no file yet".
        /// </summary>
        private SimpleSQLite SQLite { get; set; }

        public IniOnSQLiteST(string path)
            : base(path)
        {
            // Opening only an existing file keeps a mere read from creating an empty database.
            if (File.Exists(FilePath)) Open();
        }

        private void Open()
        {
            // A second call does nothing, so SetValue can call Open on every write.
            if (SQLite != null) return;
            SQLite = new SimpleSQLite(FilePath);
            // The (Section, Key) primary key is what lets SetValue's "insert or replace" overwrite
            // an existing row.
            SQLite.Exec("create table if not exists [IniST] ([Section] text not null, [Key] text not null, [Value] text, primary key ([Section], [Key]))");
            // 読み取り専用ファイルならトランザクションは開始しない
            if (!new FileInfo(FilePath).IsReadOnly) SQLite.BeginTransaction();
        }

        /// <summary>
        /// Nothing to do when the database was never opened.
        /// </summary>
        public override void Dispose()
        {
            if (SQLite == null) return;
            // Commits the transaction begun in Open before the connection is closed.
            SQLite.Commit();
            SQLite.Dispose();
            SQLite = null;
        }

        protected override void GetValue(string key, out string value, string defaultValue)
        {
            // A null FullSection is rejected before any query.
            if (FullSection == null) throw new Exception();
            value = defaultValue;
            if (SQLite == null) return;
            using (var cmd = Command("select [Value] from [IniST] where [Section] = ? and [Key] = ?", FullSection, key))
            {
                var v = cmd.ExecuteScalar();
                // A missing row or a null Value leaves defaultValue.
                if (v != null && v != DBNull.Value) value = v.ToString();
            }
        }

        protected override void SetValue(string key, string value)
        {
            if (FullSection == null) throw new Exception();
            // Opens and, if needed, creates the file on the first write; each call runs one
            // insert-or-replace.
            Open();
            using (var cmd = Command("insert or replace into [IniST] ([Section], [Key], [Value]) values (?, ?, ?)", FullSection, key, value))
                cmd.ExecuteNonQuery();
        }

        public override Dictionary<string, string> GetItems()
        {
            var dic = new Dictionary<string, string>();
            if (SQLite == null) return dic;
            // A null section is queried as "". A null Value reads as "", since DBNull.ToString()
            // is empty.
            using (var cmd = Command("select [Key], [Value] from [IniST] where [Section] = ?", FullSection ?? ""))
            using (var reader = cmd.ExecuteReader())
                while (reader.Read()) dic[reader.GetString(0)] = reader[1].ToString();
            return dic;
        }

        public override List<string> GetSections()
        {
            var list = new List<string>();
            if (SQLite == null) return list;
            using (var cmd = Command("select distinct [Section] from [IniST]"))
            using (var reader = cmd.ExecuteReader())
                while (reader.Read()) list.Add(reader.GetString(0));
            return list;
        }

        /// <summary>
        /// Binds each value, in order, to the matching '?' as a string parameter; the caller
        /// disposes the command.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand Command(string sql, params string[] values)
        {
            var cmd = SQLite.CreateCommand(sql);
            foreach (var v in values) cmd.Parameters.Add(new System.Data.SQLite.SQLiteParameter(DbType.String) { Value = v });
            return cmd;
        }
    }
}
