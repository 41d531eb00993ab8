/*
 * Provides three INI-style stores of section/key/value strings. IniOnMemoryGZip and
 * IniOnMemorySQLite reuse the in-memory base class and replace only how the whole content is
 * loaded and saved. The first stores it as text lines encoded with SJis.Encoding and then
 * compressed. The second stores it as one SQLite table per section, with Key and Value columns.
 * IniOnSQLite keeps no copy in memory: it reads and writes each value directly in the SQLite file,
 * inside a transaction that Dispose commits. Section names become table names, wrapped in brackets
 * after EscapeName.
 */
using Ionic.Zlib;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace Ralvero.Common.Data
{
    /// <summary>
    /// IniClass、全Section、全Keyを変数のように持っているだけです
    /// GZip対応
    /// </summary>
    public class IniOnMemoryGZip : IniOnMemory
    {
        public IniOnMemoryGZip(string path)
            : base(path)
        {

        }
        /// <summary>
        /// Decompresses the whole file, decodes it and splits only on '\n', so any '\r' is left at
        /// the end of the lines passed to FromStrings.
        /// </summary>
        protected override void ReadAllInner()
        {
            string[] lines = File.ReadAllBytes(FilePath)
                                        .Decompress()
                                        .DecodeToStr(SJis.Encoding)
                                        .Split('\n');
            FromStrings(lines);
        }
        /// <summary>
        /// Joins lines with '\n', the same separator ReadAllInner splits on, then compresses at
        /// BestSpeed and overwrites the file in one call.
        /// </summary>
        protected override void WriteAllInner()
        {
            byte[] bytes = ToStrings().JoinStr("\n")
                                        .EncodeToBytes(SJis.Encoding)
                                        .Compress(CompressionLevel.BestSpeed);
            File.WriteAllBytes(FilePath, bytes);
        }
    }

    /// <summary>
    /// IniClass、全Section、全Keyを変数のように持っているだけです
    /// SQLite対応
    /// </summary>
    public class IniOnMemorySQLite : IniOnMemory
    {
        /// <summary>
        /// iniファイルの内容をオブジェクトに読み込みます
        /// </summary>
        public IniOnMemorySQLite(string path)
            : base(path)
        {

        }

        /// <summary>
        /// ファイルからオブジェクトに読み込む処理
        /// </summary>
        protected override void ReadAllInner()
        {
            // A missing file leaves the store empty instead of creating a database.
            if (!File.Exists(FilePath))
            {
                return;
            }

            using (var sq = new SimpleSQLite(FilePath))
            {
                foreach (var tableName in sq.GetTableNames())
                {
                    // Each table is treated as one section, and Section is switched before
                    // SetValue so that the values land in that section.
                    Section = tableName;
                    using (var reader = sq.ExecReader("SELECT * FROM [" + EscapeName(Section) + "]"))
                    {
                        if (reader == null)
                        {
                            // A table whose reader comes back null is skipped, and the remaining
                            // tables are still read.
                            continue;
                        }
                        foreach (IDataRecord record in reader)
                        {
                            // Expects the Key and Value columns that CreateTable defines.
                            var key = record["Key"].ToString();
                            var value = record["Value"].ToString();
                            SetValue(key, value);
                        }
                    }
                }
            }
        }

        protected override void WriteAllInner()
        {
            //メモリ上のDictionaryに対して、必要なセクションを書き込み、
            //ファイルはすべて作成しなおすこととする

            //既存のファイルを削除
            File.Delete(FilePath);

            //ファイルへ書き込み
            using (var sq = new SimpleSQLite(FilePath))
            {
                // All tables and rows are written in one transaction and committed at the end,
                // instead of one commit per insert.
                sq.BeginTransaction();
                foreach (var sectionPairs in GetSections())
                {
                    // Section is switched before GetItems is called below, so that the rows come
                    // from this section.
                    Section = sectionPairs;
                    CreateTable(sq, sectionPairs);
                    // One prepared insert is reused for every row of the section. The parameters
                    // are positional: slot 0 fills [Value] and slot 1 fills [Key], and the names
                    // "a" and "b" never appear in the SQL.
                    using (var command = sq.CreateCommand("insert into [{0}] ([Value],[Key]) values (?,?);"
                                                                .FormatStr(EscapeName(sectionPairs))))
                    {
                        command.Parameters.Add("a", DbType.String);
                        command.Parameters.Add("b", DbType.String);
                        command.Prepare();
                        foreach (var i in GetItems())
                        {
                            command.Parameters[0].Value = i.Value;
                            command.Parameters[1].Value = i.Key;
                            command.ExecuteNonQuery();
                        }
                    }
                }

                sq.Commit();
            }
        }

        #region データベース管理系メソッド
        /// <summary>
        /// テーブル作成
        /// </summary>
        /// <param name="sqLite">SQLite実行対象</param>
        /// <param name="tableName">作成対象テーブル名称</param>
        private void CreateTable(SimpleSQLite sqLite, string tableName)
        {
            // Key is the primary key, so a repeated key within one section makes its insert fail.
            string strSql = "CREATE TABLE [{0}]([Key] TEXT PRIMARY KEY NOT NULL, [Value] TEXT);"
                                .FormatStr(EscapeName(tableName));

            sqLite.Exec(strSql);
        }

        /// <summary>
        /// [ ]で囲むテーブル名をエスケープ
        /// </summary>
        private static string EscapeName(string name)
        {
            // Doubling ']' keeps a name such as "a]b" inside the brackets as [a]]b]; a null name
            // stays null.
            return name?.Replace("]", "]]");
        }
        #endregion
    }

    /// <summary>
    /// SQLiteを使う
    /// プロパティの保持もしない
    /// </summary>
    public class IniOnSQLite : IniBase
    {
        #region プロパティ

        #region インスタンス系プロパティ
        /// <summary>
        /// SQLite
        /// </summary>
        private SimpleSQLite SQLite
        {
            get;
            set;
        }

        /// <summary>
        /// Holds the last section confirmed by GetTableWithCreate to have a table, so repeated
        /// writes to one section skip the ContainsTable query.
        /// </summary>
        private string ExistTableName { get; set; }
        #endregion

        #region コマンド系プロパティ
        /// <summary>
        /// テーブル取得用コマンド
        /// 不定なSectionに対応できないのでウォーム条件を準備
        /// </summary>
        private System.Data.SQLite.SQLiteCommand TableGetCmd { get; set; }

        /// <summary>
        /// TableGetCmdのSection
        /// </summary>
        private string SectionOfTableGetCmd { get; set; }

        /// <summary>
        /// Value登録用コマンド
        /// 不定なSectionに対応できないのでウォーム条件を準備
        /// </summary>
        private System.Data.SQLite.SQLiteCommand ValueInsertCmd { get; set; }

        /// <summary>
        /// ValueInsertCmdのSection
        /// </summary>
        private string SectionOfValueInsertCmd { get; set; }

        /// <summary>
        /// Value更新用コマンド
        /// 不定なSectionに対応できないのでウォーム条件を準備
        /// </summary>
        private System.Data.SQLite.SQLiteCommand ValueUpdateCmd { get; set; }

        /// <summary>
        /// ValueUpdateCmdのSection
        /// </summary>
        private string SectionOfValueUpdateCmd { get; set; }

        /// <summary>
        /// 存在テーブル名 for GetValue
        /// </summary>
        private string ExistTableNameOfGetValue { get; set; }
        #endregion

        #region その他
        /// <summary>
        /// セクションを空の名前に出来ないので、Emptyへ変換
        /// ※本来はFullSectionを使いたいが、セクション指定の無いコードが動いている箇所もあるので、全体対応中
        /// </summary>
        private string SectionEx
        {
            get
            {
                // Only an empty name is mapped to "Empty"; null is returned as is, and GetValue
                // and SetValue throw on it before it gets here.
                if (FullSection != null && FullSection.Length == 0)
                {
                    return "Empty";
                }
                return FullSection;
            }
        }
        #endregion
        #endregion

        #region コンストラクタ、デストラクタ

        /// <summary>
        /// Opens the database only if the file already exists, so constructing a store for a new
        /// path touches nothing on disk until the first SetValue.
        /// </summary>
        public IniOnSQLite(string path)
            : base(path)
        {
            //ファイル存在のみ
            Open(true);
        }

        /// <summary>
        /// ファイルをオープン
        /// </summary>
        /// <param name="fileExistOnly">ファイル存在のみオープンするなら真</param>
        private void Open(bool fileExistOnly)
        {
            // Once a connection exists, later calls return at once; SetValue calls this on every
            // write.
            if (SQLite != null)
            {
                return;
            }

            // Clearing the cached table names forces fresh ContainsTable checks against the new
            // connection.
            ExistTableName = "";
            ExistTableNameOfGetValue = "";

            var exist = File.Exists(FilePath);
            // The non-short-circuit '|' opens the file when fileExistOnly is false, even if it is
            // absent, and otherwise only when it exists.
            if (!fileExistOnly | exist)
            {
                SQLite = new SimpleSQLite(FilePath);
            }

            // 読み取り専用ファイルならトランザクションは開始しない
            if (SQLite != null && !FilePath.ToFile().IsReadOnly)
            {
                // The transaction stays open until Dispose commits it, so values written by
                // SetValue remain uncommitted until then.
                Skin.ExceptionIgnore(() => SQLite.BeginTransaction());
            }

            //コマンドを初期化
            TableGetCmd = null;
            // Cached commands are bound to a connection and a section, so they and their section
            // tags are cleared here and rebuilt on first use.
            SectionOfTableGetCmd = null;
            ValueInsertCmd = null;
            SectionOfValueInsertCmd = null;
            ValueUpdateCmd = null;
            SectionOfValueUpdateCmd = null;
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// Disposes the cached commands, then commits the open transaction and closes the
        /// connection; with no connection there is nothing to commit.
        /// </summary>
        public override void Dispose()
        {
            if (SQLite == null)
            {
                return;
            }

            //コマンド明示的に解放
            if (TableGetCmd != null)
            {
                TableGetCmd.Dispose();
            }
            if (ValueInsertCmd != null)
            {
                ValueInsertCmd.Dispose();
            }
            if (ValueUpdateCmd != null)
            {
                ValueUpdateCmd.Dispose();
            }
            SQLite.Commit();
            SQLite.Dispose();
        }
        #endregion

        #region 値アクセス系のオーバーライド
        /// <summary>
        /// iniファイルの指定した項目を読み込みます
        /// </summary>
        /// <param name="key">読み込む項目</param>
        /// <param name="value">読み込んだ値</param>
        /// <param name="defaultValue">項目がなかった時に返す文字</param>
        protected override void GetValue(string key, out string value, string defaultValue)
        {
            //セクションがNullなら
            if (FullSection == null)
            {
                // A null section is treated as a caller error here, not as a lookup miss.
                throw new Exception();
            }

            // The default is assigned first so that every early return below yields it.
            value = defaultValue;

            //SQLiteがNullなら処理を脱する
            if (SQLite == null)
            {
                return;
            }

            //テーブル名存在チェック
            if (ExistTableNameOfGetValue != SectionEx)
            {
                if (SQLite.ContainsTable(SectionEx))
                {
                }
                else
                {
                    //テーブルがなければ、書き込み時など後で作られるので、処理中断
                    return;
                }

                // Only a section whose table exists is cached, so a missing table is checked again
                // on the next read and is found once a write creates it.
                ExistTableNameOfGetValue = SectionEx;
            }

            // GetTable(key) yields at most one row containing the Value column, or null on any
            // error; both no row and null leave the default.
            using (var reader = GetTable(key)) // 非繰り返し処理
            {
                if (reader != null && reader.Read())
                {
                    value = reader[0].ToString();
                }
            }
        }

        /// <summary>
        /// オブジェクトに値を書き込む処理
        /// </summary>
        /// <param name="key">値を保持するキー</param>
        /// <param name="value">保持する値</param>
        protected override void SetValue(string key, string value)
        {
            //セクションがNullなら
            if (FullSection == null)
            {
                throw new Exception();
            }

            // ここではコミットしない
            Open(false);

            // By this point the file is open even if it did not exist before; the helper also
            // creates the section table when needed.
            using (var reader = GetTableWithCreate(key)) // 非繰り返し処理
            {
                // A row means the key exists, and it is updated only when the value differs, which
                // avoids needless writes; no row means an insert.
                if (reader.Read())
                {
                    // 同じなら何もしない
                    if (value != reader[0].ToString())
                    {
                        // 行の更新が必要な場合
                        if (SectionOfValueUpdateCmd != SectionEx)
                        {
                            // The update command is prepared once and rebuilt only when SectionEx
                            // differs from the section it was built for; alternating writes
                            // between two sections rebuild it on every call.
                            if (ValueUpdateCmd != null)
                            {
                                ValueUpdateCmd.Dispose();
                            }

                            ValueUpdateCmd = SQLite.CreateCommand("update [{0}] set [Value] = ? where [Key] = ?".FormatStr(EscapeName(SectionEx)));
                            // テーブル名はパラレであると出力されないので注意
                            ValueUpdateCmd.Parameters.Add("a", DbType.String); //値
                            ValueUpdateCmd.Parameters.Add("b", DbType.String); //キー
                            ValueUpdateCmd.Prepare();
                            SectionOfValueUpdateCmd = SectionEx;
                        }
                        // Slot 0 is the new value and slot 1 is the key in the WHERE clause,
                        // matching the order of the '?' markers.
                        ValueUpdateCmd.Parameters[0].Value = value;
                        ValueUpdateCmd.Parameters[1].Value = key;
                        ValueUpdateCmd.ExecuteNonQuery();
                    }
                }
                else
                {
                    // 行の挿入が必要な場合
                    if (SectionOfValueInsertCmd != SectionEx)
                    {
                        if (ValueInsertCmd != null)
                        {
                            ValueInsertCmd.Dispose();
                        }

                        // Built and cached under the same per-section rule as the update command;
                        // slot 0 fills [Value] and slot 1 fills [Key].
                        ValueInsertCmd = SQLite.CreateCommand("insert into [{0}] ([Value],[Key]) values (?,?);".FormatStr(EscapeName(SectionEx)));
                        // テーブル名はパラレであると出力されないので注意
                        ValueInsertCmd.Parameters.Add("a", DbType.String); //値
                        ValueInsertCmd.Parameters.Add("b", DbType.String); //キー
                        ValueInsertCmd.Prepare();
                        SectionOfValueInsertCmd = SectionEx;
                    }

                    ValueInsertCmd.Parameters[0].Value = value;
                    ValueInsertCmd.Parameters[1].Value = key;
                    ValueInsertCmd.ExecuteNonQuery();
                }
            }
        }
        #endregion

        #region オーバーライドなし
        /// <summary>
        /// Reads every row of the current section's table into a new dictionary; a missing table
        /// gives a null reader and so an empty result. Because Key is the primary key, Add never
        /// meets a duplicate.
        /// </summary>
        public override Dictionary<string, string> GetItems() //Dictionary全体への参照を作りたいのでprotectedからpublicへ変更
        {
            var dic = new Dictionary<string, string>();

            //SQLiteがNullなら処理を脱する
            if (SQLite == null)
            {
                return dic;
            }

            using (var reader = GetTable()) // 非繰り返し処理
            {
                if (reader != null)
                {
                    foreach (IDataRecord record in reader)
                    {
                        dic.Add(record["Key"].ToString(), record["Value"].ToString());
                    }
                }
            }
            return dic;
        }

        public override List<string> GetSections()
        {
            //SQLiteがNullなら空リストを返す
            if (SQLite == null)
            {
                return new List<string>();
            }

            // Every table in the file is reported as a section, so the empty section comes back
            // under the name "Empty".
            var list = SQLite.GetTableNames();
            return list;
        }
        #endregion

        #region データベースアクセス実処理系メソッド
        /// <summary>
        /// Sectionをテーブル、Keyを絞込に使って指定した値を取得
        /// セッション内で同じSectionなら高速実行になる
        /// </summary>
        /// <param name="key">Keyの指定</param>
        /// <returns>SQL結果</returns>
        private System.Data.SQLite.SQLiteDataReader GetTable(string key)
        {
            // Any failure while preparing or executing yields null instead of an exception, and
            // callers treat null as no row.
            try
            {
                //まずスルーを返す
                if (SQLite == null)
                {
                    return null;
                }

                // コマンドを作成
                if (SectionOfTableGetCmd != SectionEx)
                {
                    if (TableGetCmd != null)
                    {
                        TableGetCmd.Dispose();
                    }
                    // Cached per section like the write commands; LIMIT 1 makes a single Read
                    // enough.
                    TableGetCmd = SQLite.CreateCommand("SELECT Value FROM [{0}] WHERE Key=? LIMIT 1".FormatStr(EscapeName(SectionEx)));
                    // テーブル名はパラレであると出力されないので注意
                    TableGetCmd.Parameters.Add("a", DbType.String);
                    TableGetCmd.Prepare();
                    SectionOfTableGetCmd = SectionEx;
                }

                TableGetCmd.Parameters[0].Value = key;
                return TableGetCmd.ExecuteReader();
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Sectionをテーブルに使って指定した要素を取得
        /// </summary>
        /// <returns>SQL結果</returns>
        private System.Data.SQLite.SQLiteDataReader GetTable()
        {
            try
            {
                //テーブル名はパラレであると出力されないので注意
                string strSql = "SELECT * FROM [{0}]".FormatStr(EscapeName(SectionEx));
                // Callers check SQLite for null before calling; an exception here, for example
                // from a missing table, returns null.
                return SQLite.ExecReader(strSql);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Sectionをテーブル、Keyを絞込に使って指定した要素を取得
        /// Sectionがなければ、テーブルを作る
        /// </summary>
        /// <param name="key">Keyの指定</param>
        /// <returns>SQL結果</returns>
        private System.Data.SQLite.SQLiteDataReader GetTableWithCreate(string key)
        {
            // The table check runs only when the section changes; a failed create is passed over
            // here because the fallback below tries again.
            if (ExistTableName != SectionEx)
            {
                if (!SQLite.ContainsTable(SectionEx))
                {
                    Skin.ExceptionIgnore(CreateTable);
                }

                ExistTableName = SectionEx;
            }

            var reader = GetTable(key);
            // A null reader means the table is still missing or the query failed, so CreateTable
            // is called without a guard and any exception from it reaches the caller.
            if (reader == null)
            {
                //テーブルがなければ作る
                CreateTable();
                reader = GetTable(key);
            }
            return reader;
        }

        /// <summary>
        /// Sectionに指定した名前のテーブルを作る
        /// </summary>
        private void CreateTable()
        {
            // テーブル名はパラレであると出力されないので注意
            var strSql = "CREATE TABLE [{0}]([Key] TEXT PRIMARY KEY NOT NULL, [Value] TEXT);".FormatStr(EscapeName(SectionEx));
            // Uses the same schema as IniOnMemorySQLite.CreateTable, so a file written by either
            // class has the table layout the other reads.
            SQLite.Exec(strSql);
        }

        /// <summary>
        /// [ ]で囲むテーブル名をエスケープ
        /// </summary>
        private static string EscapeName(string name)
        {
            return name?.Replace("]", "]]");
        }
        #endregion
    }
}
