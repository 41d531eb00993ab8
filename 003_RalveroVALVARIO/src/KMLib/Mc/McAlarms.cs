/*
 * Loads alarm records day by day through McErrorFile, caches them both as a whole and per path
 * number, and serves them back for a time window. Read fills _Items and _PathItems, keyed by
 * dates, and must run before GetPart or GetErrors, which only query that cache. GetPart gathers
 * the day before, the day itself and the day after, then passes the copies to Join. Join merges
 * alarms with the same set of messages when one ends within 0.1 s of the next one starting.
 * Analays expands single alarms through McAlarm.Analays and also ends in Join.
 */
namespace Ralvero.VALVARIO.KMLib.Mc
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using Ralvero.Common.Data;
    using Ralvero.VALVARIO.KMLib.Mc.Plugin;

    /// <summary>
    /// エラー情報リスト
    /// </summary>
    public class McAlarms : IMcAlarms
    {
        // ファイルから読み込んだエラー情報
        private Dictionary<DateTime, List<McAlarm>> _Items
        {
            // Keys are midnights when filled by Read(mcId, ...) but the exact time given to
            // Read(filePath, ...), so GetPart, which looks up midnights, only finds the latter
            // when that time is a midnight.
            get;
            set;
        }

        // ファイルから読み込んだエラー情報「パスごと」
        // [パス番号，[情報取得日時，エラー情報をもつリスト]]
        private Dictionary<int, Dictionary<DateTime, List<McAlarm>>> _PathItems
        {
            get;
            set;
        }

        public McAlarms()
        {
            _Items = new Dictionary<DateTime, List<McAlarm>>();
            _PathItems = new Dictionary<int, Dictionary<DateTime, List<McAlarm>>>();

            // One inner dictionary for each path number from 0 to App.MaxPath - 1; path 0 is among
            // them, so Read fills it as well as _Items.
            _PathItems.Initialize(Enumerable.Range(0, App.MaxPath), _ => new Dictionary<DateTime, List<McAlarm>>());
        }

        /// <summary>
        /// ソート用比較器
        /// </summary>
        public static Comparison<McAlarm> SortComparison
        {
            get
            {
                // Puts active alarms (EndDate still default) before ended ones, then orders by
                // BeginDate newest first, then by EndDate latest first; e.g. two ended alarms
                // starting 09:00 and 10:00 sort as 10:00, 09:00.
                return (x, y) =>
                {
                // どちらか又は両方がアクティブ
                if (x.EndDate != new DateTime() && y.EndDate == new DateTime())
                    {
                        return 1;
                    }

                    if (x.EndDate == new DateTime() && y.EndDate != new DateTime())
                    {
                        return -1;
                    }

                    if (y.BeginDate != x.BeginDate)
                    {
                        return y.BeginDate.CompareTo(x.BeginDate);
                    }

                    return y.EndDate.CompareTo(x.EndDate);
                };
            }
        }

        /// <summary>
        /// 期間を指定して読み込む
        /// </summary>
        /// <param name="mcId">マシンID</param>
        /// <param name="beginDate">開始日時</param>
        /// <param name="endDate">終了日時</param>
        public void Read(string mcId, DateTime beginDate, DateTime endDate)
        {
            // Both caches are emptied first, since the Add calls below throw on a date already
            // present.
            _Items.Clear();
            _PathItems.ForEach((_, y) => y.Clear());

            // ファイルからゲット
            var paths = this.ReadPathList(mcId, beginDate, endDate);

            // ファイル検索
            if (!App.Cache.RefreshFiles(paths, false))
            {
                // Reached when refreshing the day files reports failure, before any file is
                // opened.
                App.ThrowException();
            }

            // パースして読む
            var date = beginDate.Date;
            // One McErrorFile serves all days; its Open keeps the handle while the path is
            // unchanged, so the per-path reads of one day share one open file.
            using (var mcRead = new McErrorFile())
            {
                // A do-while reads at least one day even when endDate is before beginDate;
                // stepping starts at midnight, so 1st 15:00 to 3rd 08:00 reads the 1st, 2nd and
                // 3rd.
                do
                {
                    this._Items.Add(date, mcRead.ReadAll(mcId, date, 0));

                    // パスごと
                    foreach (var pathNo in _PathItems.Keys.ToList())
                    {
                        _PathItems[pathNo].Add(date, mcRead.ReadAll(mcId, date, pathNo));
                    }

                    date = date.AddDays(1);
                }
                while (date <= endDate);
            }
        }

        /// <summary>
        /// 指定された期間に該当する全てのパスパスを読む
        /// </summary>
        /// <param name="mcId">マシンID</param>
        /// <param name="beginDate">開始日時</param>
        /// <param name="endDate">終了日時</param>
        /// <returns>該当するパスパス</returns>
        private List<string> ReadPathList(string mcId, DateTime beginDate, DateTime endDate)
        {
            // Yields the same day sequence as Read, as paths relative to the cache root; each one
            // is McErrorFile.ReadPath without FileCache.RootDirectory.
            var ret = new List<string>();
            var date = beginDate.Date;
            do
            {
                ret.Add(McErrorFile.ReadRelativePath(mcId, date));
                date = date.AddDays(1);
            }
            while (date <= endDate);

            return ret;
        }

        /// <summary>
        /// ファイルから読む
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="time">基準日時</param>
        /// <param name="type">CNC型式</param>
        public void Read(string filePath, DateTime time, CncType type)
        {
            _Items.Clear();

            _PathItems.ForEach((_, y) => y.Clear());

            using (var mcRead = new McErrorFile())
            {
                // Must be set before reading so that ErrorNo values are decoded for this CNC type.
                mcRead.CncType = type;
                // The file is opened directly, and every result is stored under the exact time
                // given, not under its midnight.
                this._Items.Add(time, mcRead.ReadAllPathSpec(filePath, time, 0));

                // パスごと
                foreach (var pathNo in _PathItems.Keys.ToList())
                {
                    _PathItems[pathNo].Add(time, mcRead.ReadAllPathSpec(filePath, time, pathNo));
                }
            }
        }

        /// <summary>
        /// 指定された時間に該当する部分のみを返す
        /// </summary>
        /// <param name="beginDate">開始日時</param>
        /// <returns>該当する部分</returns>
        public List<McAlarm> GetPart(DateTime beginDate)
        {
            // 対象パス
            var paths = new List<DateTime>();
            // E.g. 5th 14:00 gives the midnights of the 4th, 5th and 6th; days that Read did not
            // load are skipped.
            for (var i = -1; i <= 1; i++)
            {
                paths.Add(beginDate.Date.AddDays(i));
            }

            // 前後する可能性あるので日付前後のパスも対象とする
            var errors = new List<McAlarm>();
            foreach (var path in paths)
            {
                if (_Items.ContainsKey(path))
                {
                    errors.AddRange(_Items[path].Select(item => item.Clone()));
                }
            }

            return Join(errors);
        }

        /// <summary>
        /// 指定された時間に該当する部分のみを返す
        /// </summary>
        /// <param name="beginDate">開始日時</param>
        /// <param name="pathNo">パス番号</param>
        /// <returns>該当する部分</returns>
        public List<McAlarm> GetPart(DateTime beginDate, int pathNo)
        {
            // 対象パス
            var paths = new List<DateTime>();
            for (var i = -1; i <= 1; i++)
            {
                paths.Add(beginDate.Date.AddDays(i));
            }

            // 前後する可能性あるので日付前後のパスも対象とする
            var errors = new List<McAlarm>();
            foreach (var path in paths)
            {
                // pathNo must be one of the keys seeded in the constructor; any other value makes
                // the indexer throw KeyNotFoundException.
                if (_PathItems[pathNo].ContainsKey(path))
                {
                    errors.AddRange(_PathItems[pathNo][path].Select(item => item.Clone()));
                }
            }

            return Join(errors);
        }

        /// <summary>
        /// 抽象化されたエラー情報を返す
        /// </summary>
        /// <param name="beginDate">開始日時</param>
        /// <param name="endDate">終了日時</param>
        /// <returns>エラー情報</returns>
        public List<McAlarm> GetErrors(DateTime beginDate, DateTime endDate)
        {
            var ret = new List<McAlarm>();
            // Only cached days matching the dates of beginDate and endDate are scanned. An alarm
            // is kept when it overlaps the window, and a default EndDate counts as still active.
            // Example: a window of 09:00–10:00 keeps 08:00–09:30 and an active alarm from 07:00,
            // but drops 10:30–11:00.
            foreach (var list in _Items.Where(x => x.Key.Date.Equals(beginDate.Date) || x.Key.Date.Equals(endDate.Date)).ToList().Values())
            {
                ret.AddRange(list.Where(x => (x.EndDate == new DateTime() || x.EndDate >= beginDate) && (x.BeginDate <= endDate)));
            }

            return ret;
        }

        /// <summary>
        /// 抽象化されたエラー情報を返す「パスごと」
        /// </summary>
        /// <param name="beginDate">開始日時</param>
        /// <param name="endDate">終了日時</param>
        /// <param name="pathCount">パス番号</param>
        /// <returns>エラー情報</returns>
        public List<McAlarm> GetErrors(DateTime beginDate, DateTime endDate, int pathCount)
        {
            var ret = new List<McAlarm>();

            // Same selection as the overload above, run on the per-path cache; pathCount is the
            // path key and must exist there.
            foreach (var list in _PathItems[pathCount].Where(x => x.Key.Date.Equals(beginDate.Date) || x.Key.Date.Equals(endDate.Date)).ToList().Values())
            {
                ret.AddRange(list.Where(x => (x.EndDate == new DateTime() || x.EndDate >= beginDate) && (x.BeginDate <= endDate)));
            }

            return ret;
        }

        /// <summary>
        /// エラー情報の辞書を作る
        /// </summary>
        /// <param name="errors">エラー情報</param>
        /// <returns>エラー情報の辞書</returns>
        private static Dictionary<string, List<McAlarm>> CreateErrorDic(IEnumerable<McAlarm> errors)
        {
            var ret = new Dictionary<string, List<McAlarm>>();
            foreach (var item in errors)
            {
                // ToList gives CreateKey a copy, so the sort inside it leaves the alarm's own
                // message order alone.
                var key = CreateKey(item.AlmMsgs.ToList());
                if (!ret.ContainsKey(key))
                {
                    ret.Add(key, new List<McAlarm>());
                }

                ret[key].Add(item);
            }

            return ret;
        }

        /// <summary>
        /// 辞書キー用文字列を作成する
        /// </summary>
        /// <param name="almMsg">アラームメッセージ（ソートされてしまうため注意）</param>
        /// <returns>辞書キー用文字列</returns>
        private static string CreateKey(List<string> almMsg)
        {
            // Sorting makes the key independent of message order, so B,A and A,B both give A@B;
            // the list passed in is reordered.
            almMsg.Sort();
            return almMsg.JoinStr("@");
        }

        /// <summary>
        /// まとめる
        /// </summary>
        /// <param name="items">エラー情報</param>
        /// <returns>連続するエラー情報をまとめたリスト</returns>
        public static List<McAlarm> Join(IEnumerable<McAlarm> items)
        {
            var ret = new List<McAlarm>();

            // Distinct message sets in first-seen order; each one is looked up in dic with the
            // same sorted key, so every group is visited once.
            var check = DistinctAlmList(items.Select(x => x.AlmMsgs).ToList());
            var dic = CreateErrorDic(items);
            foreach (var almMsgs in check)
            {
                var key = CreateKey(almMsgs);
                var list = dic[key];
                // Within a group, alarms are taken in start order, so each one can only extend the
                // entry added just before it.
                list.Sort((x, y) => x.BeginDate.CompareTo(y.BeginDate));
                foreach (var err in list)
                {
                    var err2 = err.Clone();
                    // Merging compares against the last entry of ret, which may come from the
                    // previous group; EqualsAlm decides in that case.
                    var merge = ret.Any();
                    if (merge)
                    {
                        var last = ret.Last();
                        if (!last.EqualsAlm(err2))
                        {
                            merge = false;
                        }

                        // Tolerance of 0.1 s in either direction: A 10:00–10:05:00.000 followed by
                        // A 10:05:00.050–10:07 becomes one A 10:00–10:07, while a 0.2 s gap keeps
                        // two entries.
                        if (Math.Abs((last.EndDate - err2.BeginDate).TotalSeconds) > 0.1)
                        {
                            merge = false;
                        }
                    }

                    if (merge)
                    {
                        // Only EndDate is extended; the earlier BeginDate stays.
                        ret.Last().EndDate = err2.EndDate;
                    }
                    else
                    {
                        ret.Add(err2);
                    }
                }
            }

            // The final order is by start time across all groups.
            ret.Sort((x, y) => x.BeginDate.CompareTo(y.BeginDate));

            return ret;
        }

        /// <summary>
        /// 日本語文字列的に「意味」が等価なものをまとめる
        /// </summary>
        /// <param name="source">比較元</param>
        /// <returns>まとめたリスト</returns>
        private static List<List<string>> DistinctAlmList(List<List<string>> source)
        {
            var ret = new List<List<string>>();
            var flag = new List<string>();
            foreach (var value in source)
            {
                var hs = new List<string>(value);
                hs.Sort();
                // The key comes from a sorted copy, so message order does not matter; only the
                // first of equal sets is kept, in its original order.
                var key = hs.JoinStr(",");
                if (flag.Contains(key))
                {
                    continue;
                }

                flag.Add(key);
                ret.Add(new List<string>(value));
            }

            return ret;
        }

        /// <summary>
        /// 解析する
        /// </summary>
        /// <param name="errors">エラー情報</param>
        /// <returns>解析後情報</returns>
        public static List<McAlarm> Analays(List<McAlarm> errors)
        {
            var ret = new List<McAlarm>();
            foreach (var err in errors)
            {
                ret.AddRange(McAlarm.Analays(err));
            }

            // ソート
            ret.Sort((x, y) => x.AlmMsgs.ContainsIndex(0) && y.AlmMsgs.ContainsIndex(0) ? string.CompareOrdinal(x.AlmMsgs[0], y.AlmMsgs[0]) : 0);

            return Join(ret);
        }

        /// <summary>
        /// {@inheritdoc}
        /// </summary>
        List<IMcAlarm> IMcAlarms.GetPart(DateTime beginDate, int pathNo)
        {
            // Explicit interface form of GetPart, returning the same alarms typed as IMcAlarm.
            return this.GetPart(beginDate, pathNo).Cast<IMcAlarm>().ToList();
        }
    }
}
