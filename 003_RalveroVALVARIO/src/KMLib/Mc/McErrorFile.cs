/*
 * Reads one day's alarm records from an SQLite file, where each path number has its own table, and
 * turns each row into an McAlarm. ReadAll and ReadAllLogger only build a path and call
 * ReadAllPathSpec. ReadAllPathSpec opens the file read-only through Open, checks that the table
 * exists and converts rows with RecordToErr. Open stores the day's midnight in Date, and
 * RecordToErr adds the stored millisecond offsets to it, so Open must come before any conversion.
 * The SQLite handle stays open between calls for the same file and mode and is released by Close
 * or Dispose.
 */
namespace Ralvero.VALVARIO.KMLib.Mc
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Data.SQLite;
    using System.IO;
    using System.Linq;
    using System.Text;
    using Ralvero.Common.Data;

    /// <summary>
    /// エラー情報ファイル
    /// </summary>
    public class McErrorFile : IDisposable
    {
        /// <summary>
        /// 新しいアラーム番号
        /// </summary>
        protected const int NewAlmNo = -100;

        /// <summary>
        /// SimpleSQLite
        /// </summary>
        protected SimpleSQLite SQLite
        {
            // Null when no file is open, including after a read-only Open of a missing file;
            // readers treat null as no data.
            get;

            set;
        }

        /// <summary>
        /// データ対象日（0：00：00.000を起算）
        /// </summary>
        protected DateTime Date
        {
            // Always a midnight, set by Open.
            get;

            set;
        }

        /// <summary>
        /// ReadOnlyであるか
        /// </summary>
        private bool IsReadOnly
        {
            get;

            set;
        }

        /// <summary>
        /// CNC種別
        /// </summary>
        public CncType CncType
        {
            get;

            set;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public McErrorFile()
        {
            // Default type for ErrCodeToString unless a caller sets CncType before reading.
            this.CncType = CncType.S18;
        }

        /// <summary>
        /// 各パスのテーブル名
        ///    0  McError
        ///    1  McError_1
        /// </summary>
        /// <param name="pathIndex">パス番号</param>
        /// <returns>パスに対応するテーブル名</returns>
        protected string TableName(int pathIndex)
        {
            // 0 gives McError, 2 gives McError_2.
            return "McError" + (pathIndex == 0 ? "" : "_{0}".FormatStr(pathIndex));
        }

        /// <summary>
        /// フィールドリスト
        /// </summary>
        private List<Nameable<string>> FieldList
        {
            get
            {
                // Times are stored as milliseconds from the day's midnight; ErrorStr is only read
                // when ErrorNo equals NewAlmNo.
                return new List<Nameable<string>>
                {
                    new Nameable<string>("No", "INTEGER PRIMARY KEY AUTOINCREMENT"),
                    new Nameable<string>("BeginMsec", "INTEGER NOT NULL"),
                    new Nameable<string>("EndMsec", "INTEGER NOT NULL"),
                    new Nameable<string>("ErrorNo", "INTEGER NOT NULL"),
                    new Nameable<string>("ErrorStr", "TEXT"),
                };
            }
        }

        /// <summary>
        /// IDisposeable
        /// </summary>
        public void Dispose()
        {
            // Dispose and Close share one path; a second call returns at once because SQLite is
            // then null.
            this.Close();
        }

        /// <summary>
        /// エラー情報ファイルを読むためのフルパスを生成する
        /// 　MC 生ログオプションデータをもとにフルパスを生成する
        /// </summary>
        /// <param name="mcId">フォルダキャプション。IDとしても使用</param>
        /// <param name="date">日付</param>
        /// <returns>エラー情報ファイルのフルパス</returns>
        public static string ReadPath(string mcId, DateTime date)
        {
            // Same layout as ReadRelativePath, with the cache root in front.
            return "{0}\\{1}\\{2}\\{3}".FormatStr(FileCache.RootDirectory, mcId, date.ToYYYYMMDD(true), FileName);
        }

        /// <summary>
        /// エラー情報ファイルを読むためのフルパスを生成する
        /// 　温度補正ファイル記録に生成したエラー情報ファイルよりフルパスを生成する
        /// </summary>
        /// <param name="date">日付</param>
        /// <returns>エラー情報ファイルのフルパス</returns>
        public static string ReadPathLogger(DateTime date)
        {
            return "{0}\\{1}\\{2}".FormatStr(App.TempCuttingDataDir, date.ToYYYYMMDD(true), FileName);
        }

        /// <summary>
        /// エラー情報ファイルを読むための相対パスを生成する
        /// </summary>
        /// <param name="mcId">フォルダキャプション。IDとしても使用</param>
        /// <param name="date">日付</param>
        /// <returns>エラー情報ファイルの相対パス</returns>
        public static string ReadRelativePath(string mcId, DateTime date)
        {
            // McAlarms hands this relative form to the file cache refresh.
            return "{0}\\{1}\\{2}".FormatStr(mcId, date.ToYYYYMMDD(true), FileName);
        }

        /// <summary>
        /// ファイル名
        /// </summary>
        public static string FileName
        {
            get
            {
                return "McError.db";
            }
        }

        /// <summary>
        /// 閉じて開く
        /// </summary>
        /// <param name="path">パス</param>
        /// <param name="date">ログ対象日（0：00：000起算）</param>
        /// <param name="read">読み取り専用で開く</param>
        /// <param name="pathNo">パス番号</param>
        protected void Open(string path, DateTime date, bool read, int pathNo)
        {
            // Date is updated even when the open handle is kept, so a reused file still converts
            // times against the new day.
            this.Date = date.Date;
            if (this.SQLite != null)
            {
                // Same file and same mode: the open handle is kept.
                if (this.SQLite.FilePath == path && this.IsReadOnly == read)
                {
                    return;
                }

                this.Close();
            }

            this.SQLite = null;
            this.IsReadOnly = read;
            // In read-only mode a missing file is not opened; SQLite stays null and the caller
            // sees no data.
            if (read && !File.Exists(path))
            {
                return;
            }

            // Ensures the folder exists before the file is opened, which matters for write mode.
            Directory.CreateDirectory(Path.GetDirectoryName(path));

            this.SQLite = new SimpleSQLite(path);
            if (!read)
            {
                // The table for pathNo is only created when opening for writing.
                this.CreateTable(pathNo);
            }
        }

        /// <summary>
        /// テーブルを生成する
        /// </summary>
        private void CreateTable(int pathNo)
        {
            Skin.ExceptionResult(() => this.SQLite.CreateTable(this.TableName(pathNo), this.FieldList));
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        public void Close()
        {
            if (this.SQLite == null)
            {
                return;
            }

            this.SQLite.Dispose();
            this.SQLite = null;
        }

        /// <summary>
        /// 16進数文字列をバイナリコードに変換する
        /// </summary>
        /// <param name="str">16進数文字列</param>
        /// <returns>バイナリ</returns>
        private static byte[] FromHexString(string str)
        {
            // Two characters make one byte, and an odd last character is dropped, so a
            // five-character string yields two bytes.
            int count = str.Length / 2;
            byte[] ret = new byte[count];
            int index = 0;
            for (int i = 0; i < count; i++)
            {
                ret[i] = Convert.ToByte(str.Substring(index, 2), 16);
                index += 2;
            }

            return ret;
        }

        /// <summary>
        /// 該当日のエラーを返す
        /// </summary>
        /// <param name="mcId">マシンID</param>
        /// <param name="date">対象日付</param>
        /// <param name="pathIndex">パス番号</param>
        /// <returns>エラー</returns>
        public List<McAlarm> ReadAll(string mcId, DateTime date, int pathIndex)
        {
            var path = ReadPath(mcId, date);
            return this.ReadAllPathSpec(path, date, pathIndex);
        }

        /// <summary>
        /// 該当日のエラーを返す
        /// </summary>
        /// <param name="date">対象日付</param>
        /// <param name="pathIndex">パス番号</param>
        /// <returns>エラー</returns>
        public List<McAlarm> ReadAllLogger(DateTime date, int pathIndex)
        {
            var path = ReadPathLogger(date);
            return this.ReadAllPathSpec(path, date, pathIndex);
        }

        /// <summary>
        /// 該当日のエラーを返す
        /// </summary>
        /// <param name="path">対象パス</param>
        /// <param name="date">対象日付</param>
        /// <param name="pathNo">対象工程番号</param>
        /// <returns>エラー</returns>
        public List<McAlarm> ReadAllPathSpec(string path, DateTime date, int pathNo = 0)
        {
            var ret = new List<McAlarm>();
            try
            {
                // Opened read-only: a missing file or a missing table both give an empty list
                // rather than an error.
                this.Open(path, date, true, pathNo);
                if (this.SQLite == null)
                {
                    return ret;
                }

                if (!this.SQLite.ContainsTable(this.TableName(pathNo)))
                {
                    return ret;
                }

                // Rows come back in the order of the autoincrement key.
                var sql = "SELECT * FROM [{0}] ORDER BY [No]".FormatStr(this.TableName(pathNo));
                using (var readerRead = this.SQLite.ExecReader(sql))
                {
                    foreach (DbDataRecord r in readerRead)
                    {
                        ret.Add(RecordToErr(r));
                    }
                }
                return ret;
            }
            catch (Exception ex)
            {
                // Any exception is reported through App.SetErr, and the rows converted before it
                // are still returned.
                App.SetErr(ex);
                return ret;
            }
        }

        /// <summary>
        /// レコードをエラーに変換する
        /// </summary>
        /// <param name="record">Record</param>
        /// <returns>エラー</returns>
        private McAlarm RecordToErr(DbDataRecord record)
        {
            // E.g. a Date of midnight with BeginMsec 3,600,000 gives 01:00; 0 is passed as the
            // fallback, which gives the midnight itself.
            var err = new McAlarm
            {
                BeginDate = this.Date.AddMilliseconds(record.GetInt64("BeginMsec", 0)),
                EndDate = this.Date.AddMilliseconds(record.GetInt64("EndMsec", 0))
            };
            var almNo = (int)record.GetInt64("ErrorNo", -10);
            var almStr = record.GetString("ErrorStr", "");

            // A numbered alarm is expanded from the code text for CncType, one message per line of
            // that text, each wrapped in resource formats 1 and 2.
            if (almNo != NewAlmNo)
            {
                var strs = FocasErrCodeMixin.ErrCodeToString(almNo, this.CncType).Split(Convert.ToChar("\n"));
                var msgs = new List<string>();
                foreach (var it in strs)
                {
                    msgs.Add(ResStr(1).FormatStr("CNC", ResStr(2).FormatStr(almNo, it)));
                }

                err.AlmMsgs = msgs;
            }
            else
            {
                // Rows carrying NewAlmNo hold their text as hex of Shift_JIS bytes, split on
                // commas into messages; an empty ErrorStr gives no messages.
                if (!almStr.IsNullOrEmpty())
                {
                    var bytes = FromHexString(almStr);
                    var str = Encoding.GetEncoding("Shift_JIS").GetString(bytes);
                    err.AlmMsgs = str.Split(Convert.ToChar(",")).ToList();
                }
                else
                {
                    err.AlmMsgs = new List<string>();
                }
            }

            return err;
        }

        /// <summary>
        /// リソース文字列
        /// </summary>
        /// <param name="no">シーケンス</param>
        /// <returns>リソース文字列</returns>
        private static string ResStr(int no)
        {
            // Looks up resource strings by this class's section and number.
            return App.ResStr.Get("McErrorFile", no);
        }

        /// <summary>
        /// 排他用オブジェクト
        /// </summary>
        public static object LockObje = new object();
    }
}
