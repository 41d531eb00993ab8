/*
 * Holds machine operation durations per path and turns them into report data. Read loads spans for
 * the configured machine and date range into per-path lists. The query methods then work on one
 * path index at a time: totals, distinct program and start-date pairs, per-program groupings, and
 * pause time broken down by reason. Each pause breakdown relies on OperationSpan.SplitPauseReason,
 * which shares one pause evenly among the reasons parsed from its comment and adds those shares
 * into a dictionary the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.Work;
using GalleVio.KaizenApps;

namespace Ralvero.VALVARIO.KMLib.Operation
{
    public class OperationSpan : Aggregate<OperationSpan, TimeSpan>
    {
        /// <summary>
        /// TimeSpan is a value type, so returning Value gives the clone its own copy of the
        /// duration.
        /// </summary>
        protected override TimeSpan CloneValue()
        {
            return Value;
        }

        /// <summary>
        /// Merging two spans adds their durations, so 30 s joined with 45 s gives 75 s.
        /// </summary>
        public override void JoinValue(OperationSpan item)
        {
            Value += item.Value;
        }

        /// <summary>
        /// Adds this pause's time into values, keyed by reason plus PauseDetails, while spans of
        /// any other type leave values untouched. The time is divided evenly, so a 90 s pause that
        /// names two reasons gives 45 s to each.
        /// </summary>
        public void SplitPauseReason(Dictionary<PauseReasonKey, TimeSpan> values)
        {
            if (!Type.Equals(OperationType.Pause)) return;
            var reasons =
                McPrgFuncs.CommentToPauseComment(PauseComment).Select(x => PauseReasonsMixin.FromComment(x)).ToList();
            // A pause with no parsable reason is still counted, all of it under Unknown.
            if (reasons.Count <= 0) reasons.Add(PauseReasons.Unknown);
            var split = Value.TotalSeconds/reasons.Count;
            foreach (var reason in reasons)
            {
                var key = new PauseReasonKey() {Reason = reason, Details = PauseDetails};
                var split_time = TimeSpan.FromSeconds(split);
                // Shares of 10 s or less are dropped, so a 30 s pause that names three reasons
                // adds nothing.
                if (split_time.TotalSeconds <= 10) continue;
                if (!values.ContainsKey(key)) values[key] = default(TimeSpan);
                values[key] = values[key].Add(split_time);
            }
        }
    }

    public class OperationSpans : Aggregates<OperationSpans, OperationSpan, TimeSpan>,Plugin.IOperationSpans
    {
        /// <summary>
        /// Adds up the seconds of every span on the path, so an empty path yields zero.
        /// </summary>
        public TimeSpan CalcSum(int pathIndex)
        {
            return TimeSpan.FromSeconds(PathItems[pathIndex].Sum(x => x.Value.TotalSeconds));
        }

        /// <summary>
        /// Lists each distinct pair of main program name and cut start date in first-seen order.
        /// Spans whose program name equals McPrgCode.InvalidPrgName are skipped.
        /// </summary>
        public List<KeyValuePair<string, DateTime>> GetAllPrgDatePair(int pathIndex)
        {
            var res = new List<KeyValuePair<string, DateTime>>();
            foreach (var item in _PathItems[pathIndex])
            {
                if (item.MainPrgName == McPrgCode.InvalidPrgName) continue;
                var kv = new KeyValuePair<string, DateTime>(item.MainPrgName, item.CutBeginDate);
                if (!res.Any(x=>x.Key==kv.Key && x.Value==kv.Value))
                {
                    res.Add(kv);
                }
            }
            return res;
        }

        /// <summary>
        /// Collects pause time by reason across every span of the path into one table, and
        /// non-pause spans add nothing.
        /// </summary>
        public KeyValueList<PauseReasonKey, TimeSpan> GetPauseReasonData(int pathIndex)
        {
            var data = new Dictionary<PauseReasonKey, TimeSpan>();
            foreach (var item in _PathItems[pathIndex])
            {
                item.SplitPauseReason(data);
            }
            return new KeyValueList<PauseReasonKey, TimeSpan>(data);
        }

        /// <summary>
        /// Groups pause time by program. The key is the span's process string, or the main program
        /// name when that string is empty, or the graph label when ignoreOneCut is false. spans
        /// receives the first span seen for each key, so keys and spans stay paired one to one.
        /// </summary>
        public Dictionary<string, Dictionary<PauseReasonKey, TimeSpan>> GetPauseReasonPrgData(LoadResult res,
            out KeyValueList<string, OperationSpan> spans, int pathIndex,bool ignoreOneCut=true)
        {
            var data = new Dictionary<string, Dictionary<PauseReasonKey, TimeSpan>>();
            spans = new KeyValueList<string, OperationSpan>();
            int count = 0;
            foreach (var item in _PathItems[pathIndex])
            {
                var dic = new Dictionary<PauseReasonKey, TimeSpan>();
                string key;
                if (ignoreOneCut)
                {
                    key = string.IsNullOrEmpty(item.ProcessStr("\n")) ? item.MainPrgName : item.ProcessStr("\n");
                }
                else
                {
                    key = item.GetGraphLabel(res);
                }
                // Non-pause spans still create an entry here, so programs without pauses appear
                // with an empty reason table.
                if (!data.ContainsKey(key))
                {
                    data.Add(key, dic);
                    spans.Add(key, item);
                }
                if (!item.Type.Equals(OperationType.Pause)) continue;
                dic = data[key];
                item.SplitPauseReason(dic);
                count++;
            }

            var filterType = res.Config.PauseReasonFilter;
            // Any filter other than All keeps every key but zeroes the time of the other reasons,
            // so every row survives and only the chosen reason is counted.
            if (!filterType.Equals(PauseReasons.All))
            {
                data = data.ToDictionary(x => x.Key,
                    x => x.Value.ToDictionary(y => y.Key, y => y.Key.Reason.Equals(filterType) ? y.Value : default(TimeSpan)));
            }

            // The reordering keeps spans in the same order as the returned data.
            data = SortPrgReasonsData(data,ref spans);
            return data;
        }

        /// <summary>
        /// Buckets program-execution spans by process string, each into its own OperationSpans
        /// under the same path index, then joins each bucket.
        /// </summary>
        public KeyValueList<string, OperationSpans> GetPrgDatePair(int pathIndex)
        {
            var res = new KeyValueList<string, OperationSpans>();
            foreach (var item in _PathItems[pathIndex])
            {
                if (!OperationTypeMixIn.IsPrgExec(item.Type, true)) continue;
                var processName = item.ProcessStr("\n");
                if (!res.ContainsKey(processName)) res.Add(processName, new OperationSpans());
                var spans = res.Find(x => x.Key.Equals(processName)).Value;
                spans.AddPathKey(pathIndex);
                spans._PathItems[pathIndex].Add(item);
            }
            res.ForEach((x, y) =>
            {
                y.Value.Join(true, true, true, true, true, true, false, true);
            });
            return res;
        }

        public override void Read(LoadResultConfig config)
        {
            _PathItems.Clear();
            var mcdata = new McData(config.TargetMc);
            var pathCounts = new List<int>();
            // With day/night shifts on, the range runs one extra day so that spans from the day
            // after EndDate are loaded as well.
            var endDate = config.EnableDayNightShiftTime ? config.EndDate.AddDays(1) : config.EndDate;
            var operations = mcdata.Operations(config.BeginDate.Date, endDate);
            pathCounts.Add(operations.PathCount);
            for (int i = 0; i < operations.PathItems.Count; i++)
            {
                var data = operations.GetSpans(i, config.EnableDayNightShiftTime, config.BeginDate, endDate);
                if (!_PathItems.ContainsKey(i)) _PathItems.Add(i, new List<OperationSpan>());
                _PathItems[i].AddRange(data);
            }
            // pathCounts holds only one entry, so this is operations.PathCount.
            PathCount = pathCounts.Max();
            // The freshly loaded lists are replaced by the result of Join, so the query methods
            // work on that result.
            CopyItemsFrom(Join(false, false, false, false, false, false, false, false));
        }

        /// <summary>
        /// Drops spans whose main program name is McPrgCode.InvalidPrgName unless they still carry
        /// a non-empty ProcessStrNonONo.
        /// </summary>
        public void RemoveInvalidPrg()
        {
            foreach (var key in PathKeys)
            {
                _PathItems[key] =
                    _PathItems[key].Where(x => !x.MainPrgName.Equals(McPrgCode.InvalidPrgName) || !string.IsNullOrEmpty(x.ProcessStrNonONo)).ToList();
            }
        }

        /// <summary>
        /// Ranks keys by total pause ticks, largest first, so totals of 5 min and 20 min put the 20
        /// min program first. spans is rebuilt in the same order, and every key is found there
        /// because both were filled together. The inner tables are copied.
        /// </summary>
        private Dictionary<string, Dictionary<PauseReasonKey, TimeSpan>> SortPrgReasonsData(Dictionary<string, Dictionary<PauseReasonKey, TimeSpan>> datas, ref KeyValueList<string, OperationSpan> spans)
        {
            KeyValueList<string, long> kv = new KeyValueList<string, long>(datas.ToDictionary(x => x.Key, y => y.Value.Sum(x => x.Value.Ticks)));
            kv.Sort((x, y) => y.Value.CompareTo(x.Value));
            KeyValueList<string, OperationSpan> tmpSpans = new KeyValueList<string, OperationSpan>();
            foreach(var key in kv.Keys().ToList())
            {
                tmpSpans.Add(key, spans[spans.FindIndex(x => x.Key.Equals(key))].Value);
            }
            spans = tmpSpans;
            return kv.ToDictionary(x => x.Key, y => new Dictionary<PauseReasonKey, TimeSpan>(datas[y.Key]));
        }

    }
}
