/*
 * Keeps a day's object-detection history in one SQLite file per date under SaveDir. It has a
 * Status table of time ranges with serialized per-object counts and a Config table that holds the
 * settings each time they change. Write calls open the file for their date in write mode, create
 * both tables and keep a transaction open. Read calls open a given file read-only. Only one
 * connection is held at a time: asking for another path or mode commits and closes the current one
 * first. Work on opening, writing, committing and disposing is serialized by a lock shared by all
 * instances. Times are stored as offsets from the file's date, and Dispose must run at the end so
 * that the last transaction is committed.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using GalleVio;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Ralvero.VALVARIO.KMLib.ObjectDetections
{
    /// <summary>
    /// 物体検出のファイルに関する実装
    /// </summary>
    public class ObjectDetectionFile : IDisposable
    {
        /// <summary>
        /// 物体検出の状態のフィールド
        /// </summary>
        private static List<Nameable<string>> StatusFields { get; } = new List<Nameable<string>>(4)
        {
            new Nameable<string>("No","INTEGER PRIMARY KEY AUTOINCREMENT"),
            new Nameable<string>("BeginTime","TEXT"),
            new Nameable<string>("EndTime","TEXT"),
            new Nameable<string>("Status","TEXT"),
        };

        /// <summary>
        /// 物体検出の設定のフィールド
        /// </summary>
        private static List<Nameable<string>> ConfigFields { get; } = new List<Nameable<string>>(3)
        {
            new Nameable<string>("No","INTEGER PRIMARY KEY AUTOINCREMENT"),
            new Nameable<string>("Time","TEXT"),
            new Nameable<string>("Config","TEXT"),
        };

        /// <summary>
        /// 日付。同じ日付じゃないときは開き直す。
        /// </summary>
        private DateTime Date { get; set; }

        /// <summary>
        /// 参照モード
        /// </summary>
        private bool IsReadOnly { get; set; }

        /// <summary>
        /// SQLite
        /// </summary>
        private SimpleSQLite SQLite { get; set; }

        /// <summary>
        /// 保存先のフォルダ
        /// </summary>
        public DirectoryInfo SaveDir { get; set; }

        #region Close

        /// <summary>
        /// 閉じる
        /// </summary>
        public void Dispose()
        {
            // LockObje is static, so this blocks against every instance. OpenDb calls Dispose
            // while it already holds the lock, which works because C# locks are reentrant.
            lock (LockObje)
            {
                // Nothing was opened, or it is already closed, so there is nothing to commit.
                if (SQLite == null) { return; }
                Log(Current.Method, new { FilePath = SQLite?.FilePath, IsReadOnly }.GetDump(), () =>
                {
                    // Commits first so that rows written since the last commit are kept before the
                    // connection is disposed.
                    Commit();
                    SQLite?.Dispose();
                    SQLite = null;
                });
            }
        }

        /// <summary>
        /// Static and shared, so two instances never touch the database at the same time through
        /// these methods.
        /// </summary>
        private static readonly object LockObje = new object();

        /// <summary>
        /// Every database action runs through Skin.Log together with the calling method and a dump
        /// of its parameters.
        /// </summary>
        private void Log(MethodBase method, string msg, Action act)
        {
            Skin.Log(method, msg, () => { act.Invoke(); });
        }

        /// <summary>
        /// コミットする。なるべくこなくても良くて、終了するときは必須。正常終了しないと書けていない可能性あり
        /// </summary>
        public void Commit()
        {
            lock (LockObje)
            {
                if (SQLite == null) { return; }
                Log(Current.Method, new { FilePath = SQLite?.FilePath, IsReadOnly }.GetDump(), () =>
                {
                    SQLite?.Commit();
                    // In write mode a transaction is always left open, so the next WriteStatus or
                    // WriteConfig joins it; read-only connections never start one.
                    if (IsReadOnly.Not()) { SQLite?.BeginTransaction(); }
                });
            }
        }

        #endregion Close

        #region Open

        /// <summary>
        /// 日付に合わせた保存先のファイル情報を取得する
        /// </summary>
        /// <param name="date">ファイル名にする日</param>
        /// <returns>ファイル情報</returns>
        private FileInfo GetSaveFile(DateTime date) => SaveDir.GetFile(RemoteFiles.ObjectDetection(null, date));

        /// <summary>
        /// 開く
        /// </summary>
        /// <param name="date">日付</param>
        private void Open(DateTime date)
        {
            // Truncated to midnight because status times are stored as offsets from this value.
            Date = date.Date;
            OpenDb(GetSaveFile(Date), false);
        }

        /// <summary>
        /// 開く
        /// </summary>
        /// <param name="file">ファイル情報</param>
        /// <param name="date">日付</param>
        private void Open(FileInfo file, DateTime date)
        {
            // Date is also set on read-only opens, because RecordToStatus adds the stored offsets
            // to it; the caller's date is used, not anything read from the file.
            Date = date.Date;
            OpenDb(file, true);
        }

        /// <summary>
        /// Reuses the current connection when both path and mode match; otherwise it closes that
        /// connection and opens the new one.
        /// </summary>
        private void OpenDb(FileInfo file, bool isReadOnly)
        {
            // A null file leaves any current connection as it is.
            if (file == null) { return; }
            lock (LockObje)
            {
                // Refresh updates Exists, which the read-only check below depends on.
                file.Refresh();
                if (SQLite != null)
                {
                    // For example, two writes for the same day reach this point and return, so
                    // they share one transaction and PrevConfigStr is kept.
                    if (SQLite.FilePath == file.FullName && IsReadOnly == isReadOnly)
                    {
                        return;
                    }
                    // Dispose commits and closes the previous file before the switch.
                    Dispose();
                }

                Log(Current.Method, new { file, isReadOnly }.GetDump(), () =>
                {
                    // Cleared first so that a read-only request for a missing file leaves SQLite
                    // null, which ReadAllStatus and ReadLastConfig check for.
                    SQLite = null;
                    IsReadOnly = isReadOnly;
                    if (isReadOnly && file.Exists.Not()) { return; }
                    file.CreateDirectory();
                    SQLite = new SimpleSQLite(file.FullName);
                    // The transaction is started before the tables are created, so the table
                    // creation is part of it.
                    if (isReadOnly.Not()) { SQLite.BeginTransaction(); }
                    if (isReadOnly.Not())
                    {
                        //1枚目
                        CreateStatusTable();
                        // The table creation runs on every write-mode open, including when an
                        // existing day's file is reopened; each call is wrapped in
                        // Skin.ExceptionLog.
                        CreateConfigTable();
                    }
                });
                // Reset on every new open, so the first WriteConfig after a file switch writes a
                // row even if the settings have not changed. The early return above skips this
                // reset.
                PrevConfigStr = "";
            }
        }

        #endregion Open

        #region Write Status

        /// <summary>
        /// 状態のテーブル名
        /// </summary>
        private string StatusTableName { get; } = "Status";

        /// <summary>
        /// テーブルを作成する
        /// </summary>
        private void CreateStatusTable() => Skin.ExceptionLog(() =>
        {
            SQLite.CreateTable(StatusTableName, StatusFields);
        });

        /// <summary>
        /// 状態を書き込む
        /// </summary>
        /// <param name="status">状態</param>
        /// <param name="update">更新か</param>
        public bool WriteStatus(ObjectDetectionStatus status, bool update)
        {
            // Declared outside the try block so that the catch can log the statement built last.
            var sql = "";
            try
            {
                lock (LockObje)
                {
                    // The file and the offsets both come from the begin date, so an EndTime for a
                    // range past midnight is measured from the begin day's midnight.
                    Open(status.BeginDate.Date);
                    Action act = () =>
                    {
                        // The largest No is the most recent row. With update set, it is written
                        // back as the key so that REPLACE overwrites that row; without update, No
                        // is left out and AUTOINCREMENT appends a new row.
                        var sql1 = $"SELECT MAX([No]) FROM {StatusTableName}";
                        string maxNo;
                        using (var reader = SQLite.ExecReader(sql1))
                        {
                            reader.Read();
                            maxNo = reader[0].ToString();
                        }
                        var dic = new Dictionary<string, string>();
                        if (update) { dic.Add("[No]", maxNo); }
                        // Example: a BeginDate at 08:15:30.250 on the file's day gives an offset
                        // of 8 h 15 min 30.25 s, which is formatted by ToHHMMSSFFF and quoted by
                        // AddWQuote.
                        dic.Add("[BeginTime]", (status.BeginDate - Date).ToHHMMSSFFF().AddWQuote());
                        dic.Add("[EndTime]", (status.EndDate - Date).ToHHMMSSFFF().AddWQuote());
                        // Only the item list goes into this column; begin and end are already held
                        // in their own columns.
                        dic.Add("[Status]", status.GetItemsStr().AddWQuote());
                        // Stored in sql so that a failing statement appears in the error log.
                        sql = sql1 = $"replace into [{StatusTableName}] ({dic.Keys.ToList().JoinStr(",")}) values ({dic.Values.ToList().JoinStr(",")});";
                        SQLite.Exec(sql1);
                    };
                    Log(Current.Method, new
                    {
                        update,
                        BeginDate = status.BeginDate.ToYYMMDD_HHMMSSFFF(),
                        EndDate = status.EndDate.ToYYMMDD_HHMMSSFFF(),
                        SQLite.FilePath
                    }.GetDump(), act);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including one from Open, is recorded and turned into a false
                // result.
                App.SetErr(ex);
                App.AddLog(this.Method("WriteStatus"), "Error " + sql, false);
                return false;
            }
        }

        #endregion Write Status

        #region Write Config

        /// <summary>
        /// 設定のテーブル名
        /// </summary>
        private string ConfigTableName { get; } = "Config";

        /// <summary>
        /// テーブルを作成する
        /// </summary>
        private void CreateConfigTable() => Skin.ExceptionLog(() =>
        {
            SQLite.CreateTable(ConfigTableName, ConfigFields);
        });

        /// <summary>
        /// 前回の設定
        /// </summary>
        private string PrevConfigStr = "";

        /// <summary>
        /// 設定を書き込む
        /// </summary>
        /// <param name="config">設定</param>
        /// <param name="date">日付</param>
        public bool WriteConfig(ObjectDetectionConfig config, DateTime date)
        {
            string configStr;
            var sql = "";
            try
            {
                // Serialized before the lock; comparing it with the string written last skips a
                // row when the settings have not changed. The comparison runs before Open, against
                // whatever was last written.
                configStr = config.ToConfigString();
                if (configStr == PrevConfigStr) { return true; }
                lock (LockObje)
                {
                    Open(date.Date);
                    Action act = () =>
                    {
                        var dic = new Dictionary<string, string>();
                        // Only the time of day is stored, because the date is in the file itself;
                        // No is left out so that each change adds a row.
                        dic.Add("[Time]", date.TimeOfDay.ToHHMMSSFFF().AddWQuote());
                        dic.Add("[Config]", configStr.AddWQuote());
                        sql = $"replace into [{ConfigTableName}] ({dic.Keys.ToList().JoinStr(",")}) values ({dic.Values.ToList().JoinStr(",")});";
                        SQLite.Exec(sql);
                    };
                    Log(Current.Method, new { SQLite.FilePath }.GetDump(), act);
                    // Updated only after the insert succeeded, so after an exception the next call
                    // tries to write the same settings again.
                    PrevConfigStr = configStr;
                }
                return true;
            }
            catch (Exception ex)
            {
                App.SetErr(ex);
                App.AddLog(this.Method("WriteConfig"), "Error " + sql, false);
                return false;
            }
        }

        #endregion Write Config

        #region Read Status

        /// <summary>
        /// 状態をすべて取得する
        /// </summary>
        public ObjectDetectionStatusList ReadAllStatus(FileInfo file, DateTime date)
        {
            var list = new ObjectDetectionStatusList();
            // Opens read-only; if the file is missing, SQLite stays null and an empty list comes
            // back. This call also commits and closes any open write connection, and the next
            // write reopens it.
            Open(file, date);
            if (SQLite == null) { return list; }
            // Ordering by No returns the rows in the order they were inserted.
            var sql = $"SELECT * FROM [{StatusTableName}] ORDER BY [No]";
            using (var reader = SQLite.ExecReader(sql))
            {
                // Enumerating a DbDataReader yields one DbDataRecord per row.
                foreach (DbDataRecord record in reader)
                {
                    var obj = RecordToStatus(record);
                    list.Add(obj);
                }
                return list;
            }
        }

        /// <summary>
        /// 状態に変換する
        /// </summary>
        /// <param name="record">DBの1行</param>
        /// <returns>状態</returns>
        private ObjectDetectionStatus RecordToStatus(DbDataRecord record)
        {
            // Absolute times are rebuilt by adding the stored offsets to Date, which is the date
            // passed to ReadAllStatus.
            var item = new ObjectDetectionStatus
            {
                BeginDate = Date + record.GetString("BeginTime").ToTimeSpan(),
                EndDate = Date + record.GetString("EndTime").ToTimeSpan(),
            };
            item.SetItemsStr(record.GetString("Status"));
            return item;
        }

        #endregion Read Status

        #region Read Config

        /// <summary>
        /// 最終の設定を取得する
        /// </summary>
        /// <param name="file">ファイル情報</param>
        /// <param name="date">日付</param>
        /// <returns>最終の設定</returns>
        public ObjectDetectionConfig ReadLastConfig(FileInfo file, DateTime date)
        {
            Open(file, date);
            if (SQLite == null) { return new ObjectDetectionConfig(); }
            // The highest No is the last settings row written.
            var sql = $"SELECT * FROM [{ConfigTableName}] ORDER BY [No] DESC LIMIT 1";
            using (var reader = SQLite.ExecReader(sql))
            {
                foreach (DbDataRecord record in reader)
                {
                    return RecordToConfig(record);
                }
                // An empty table gives default settings, the same as a missing file.
                return new ObjectDetectionConfig();
            }
        }

        /// <summary>
        /// 設定に変換する
        /// </summary>
        /// <param name="record">DBの1行</param>
        /// <returns>設定</returns>
        private ObjectDetectionConfig RecordToConfig(DbDataRecord record)
        {
            var item = new ObjectDetectionConfig();
            item.FromConfigString(record.GetString("Config"));
            return item;
        }

        #endregion Read Config
    }
}
