/*
 * Holds program registration codes for each path number, stored through ConfigBase in an ini store
 * built on SQLite under the app data folder. ReadInner rebuilds Paths from the CodesGeneral
 * section and lets each PathPrgCodes read its own part. WriteInner stores the count and the path
 * numbers under matching indexed keys, so the two round-trip. Lookups by path number fall back to
 * the first stored path when the number is absent.
 */
namespace Ralvero.VALVARIO.KMLib.Mc
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using Ralvero.Common.Data;

    /// <summary>
    /// プログラム登録用コード
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class McPrgCodes : ConfigBase
    {
        /// <summary>
        /// 全パスのコレクション
        /// </summary>
        private Dictionary<int, PathPrgCodes> Paths
        {
            // Keyed by path number; each value's PathNo matches its key when it was added through
            // AddPath or ReadInner.
            get;
        }

        public static readonly object LockObject = new object();

        public McPrgCodes()
        {
            this.Paths = new Dictionary<int, PathPrgCodes>();
        }

        /// <summary>
        /// 列挙子を返す
        /// </summary>
        public IEnumerator<KeyValuePair<int, PathPrgCodes>> GetEnumerator()
        {
            return this.Paths.GetEnumerator();
        }

        /// <summary>
        /// デフォルトのパス
        /// </summary>
        protected override string DefaultFilePath
        {
            get
            {
                return App.AppDataPath + "\\" + FileName;
            }
        }

        /// <summary>
        /// プログラム登録用コード
        /// </summary>
        public static string FileName
        {
            get
            {
                return "ProgramCodes.db";
            }
        }

        #region コンフィグのプロパティ
        /// <summary>
        /// プログラム登録用コードを共用しない
        /// </summary>
        public bool PrgNotShare
        {
            get;

            set;
        }
        #endregion

        /// <summary>
        /// パスを追加する
        /// </summary>
        /// <param name="pathNo">パス番号</param>
        public void AddPath(int pathNo)
        {
            // An existing path number is left untouched, so repeated calls add nothing.
            if (this.ContainsPathNo(pathNo))
            {
                return;
            }

            var path = new PathPrgCodes
            {
                PathNo = pathNo
            };
            this.Paths.Add(pathNo, path);
        }

        /// <summary>
        /// 該当するパス番号が存在するか調べる
        /// </summary>
        /// <param name="pathNo">パス番号</param>
        public bool ContainsPathNo(int pathNo)
        {
            return this.Paths.ContainsKey(pathNo);
        }

        /// <summary>
        /// 継承先でIniBaseを継承したクラスを作り返す
        /// </summary>
        /// <param name="path">パス</param>
        /// <returns>IniBaseを継承したクラスのインスタンス</returns>
        protected override IniBase CreateIni(string path)
        {
            // Settings are kept through IniOnSQLite at the given path.
            return new IniOnSQLite(path);
        }

        /// <summary>
        /// パス番号を返す
        /// </summary>
        /// <param name="pathNo">パス番号</param>
        public PathPrgCodes this[int pathNo]
        {
            get
            {
                return this.GetPathCodes(pathNo);
            }
        }

        /// <summary>
        /// プログラム登録用コードを得る
        /// </summary>
        /// <param name="pathNo">パス番号</param>
        public PathPrgCodes GetPathCodes(int pathNo)
        {
            // An unknown number returns the first path in dictionary order, or null when no path
            // exists.
            if (!this.ContainsPathNo(pathNo))
            {
                // パス未設定のため、未設定
                return this.Paths.Values.FirstOrDefault();
            }

            return this.Paths[pathNo];
        }

        /// <summary>
        /// iniファイルから読み込む
        /// </summary>
        /// <param name="ini">IniBase</param>
        /// <returns>true:正常、false:異常</returns>
        protected override bool ReadInner(IniBase ini)
        {
            // パス一覧を得る
            ini.Section = "CodesGeneral";
            // A missing PathCount means one path; missing PathNo keys read as 0.
            var pathCount = ini.GetValue("PathCount", 1);
            this.PrgNotShare = ini.GetValue("PrgNotShare", false);

            // Paths is cleared first, so a failing PathPrgCodes read returns false with only the
            // earlier paths loaded.
            this.Paths.Clear();
            for (var i = 0; i < pathCount; i++)
            {
                var pathNo = ini.GetValue("PathNo{0}".FormatStr(i), 0);
                var new_ = new PathPrgCodes
                {
                    PathNo = pathNo
                };
                if (!new_.Read(ini))
                {
                    return false;
                }

                // Two entries with the same PathNo make Dictionary.Add throw.
                this.Paths.Add(pathNo, new_);
            }

            return true;
        }

        /// <summary>
        /// iniファイルに書き込む
        /// </summary>
        /// <param name="ini">IniBase</param>
        /// <param name="all">全項目を保存する</param>
        /// <returns>true:受理、false:拒否</returns>
        protected override bool WriteInner(IniBase ini, bool all)
        {
            ini.Section = "CodesGeneral";
            ini.SetValue("PathCount", this.Paths.Count);
            ini.SetValue("PrgNotShare", this.PrgNotShare);
            for (var i = 0; i < this.Paths.Count; i++)
            {
                // Index i is the i-th key in dictionary order, matching the PathNo{i} key that
                // ReadInner reads back.
                var path = this.Paths.Keys.ToList()[i];
                ini.SetValue("PathNo{0}".FormatStr(i), this.Paths[path].PathNo);
                if (!this.Paths[path].Write(ini, all))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// バリデート
        /// </summary>
        public override void Validate()
        {
            // Validation, like RemoveOld below, is left to each PathPrgCodes.
            this.Paths.ForEach((_, x) => x.Validate());
        }

        /// <summary>
        /// 古いデータを削除する
        /// </summary>
        public void RemoveOld()
        {
            foreach (var some in this.Paths.Values)
            {
                some.RemoveOld();
            }
        }
    }
}
