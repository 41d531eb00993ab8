/*
 * Holds per-path lists of aggregate items, keyed by an int path key, and derives new collections
 * from them by filtering, by moving item start times into shift, day, week and month buckets, by
 * merging items that share a key, and by sorting. Each deriving method starts from
 * CloneWithoutItems, so only the state that a subclass copies there survives into the result. The
 * method then fills the new _PathItems, and the span methods finish with Join, which merges items
 * that landed on the same bucket start. Subclasses fill _PathItems through Read and AddPathKey.
 */
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using GalleVio;
using GalleVio.LoadViews;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// TAggregates is the concrete subclass itself, so every deriving method returns that type.
    /// Both type parameters need a parameterless constructor because CloneWithoutItems and AddDef
    /// create instances with new.
    /// </summary>
    public abstract class Aggregates<TAggregates, TItem, TValue>
        where TAggregates : Aggregates<TAggregates, TItem, TValue>, new()
        where TItem : Aggregate<TItem, TValue>, new()
        where TValue : IComparable<TValue>
    {
        /// <summary>
        /// Maps a path key to its items. A key can exist with an empty list, and Count and the span
        /// methods treat that as a path with no items.
        /// </summary>
        protected Dictionary<int, List<TItem>> _PathItems { get; set; }
        /// <summary>
        /// Can be set only from this class or a subclass, and nothing in this class sets it, so its
        /// value comes from a subclass's Read.
        /// </summary>
        public bool ReadIsCanceled { get; protected set; }
        /// <summary>
        /// Carried into every derived collection by CloneWithoutItems; nothing else here reads it.
        /// </summary>
        public int PathCount { get; set; }

        /// <summary>
        /// Fills _PathItems from the load result; how it does so is up to each subclass.
        /// </summary>
        public abstract void Read(LoadResultConfig config);

        protected Aggregates()
        {
            _PathItems = new Dictionary<int, List<TItem>>();
        }

        /// <summary>
        /// Does nothing for a key that already exists, so the existing list and its items are kept.
        /// </summary>
        protected void AddPathKey(int pathKey)
        {
            if (_PathItems.ContainsKey(pathKey))
            {
                return;
            }

            _PathItems.Add(pathKey, new List<TItem>());
        }

        /// <summary>
        /// A key that was never added gives 0 instead of throwing.
        /// </summary>
        public int Count(int selectIndex)
        {
            if (!_PathItems.ContainsKey(selectIndex))
            {
                return 0;
            }

            return _PathItems[selectIndex].Count;
        }

        public ReadOnlyDictionary<int, List<TItem>> PathItems
        {
            get
            {
                return _PathItems.AsReadOnly();
            }
        }

        /// <summary>
        /// Adds an empty item for each date at which a path has no item starting. Only BeginDate is
        /// set, and every other field keeps TItem's defaults. Example: dates d1 and d2, with path 0
        /// already holding an item that starts at d1, add one new item at d2 to path 0.
        /// </summary>
        public TAggregates AddDef(IEnumerable<DateTime> dates)
        {
            var newAggregate = Clone();

            foreach (var date in dates)
            {
                foreach (var pathKey in PathKeys)
                {
                    if (_PathItems[pathKey].Any(x => x.BeginDate == date))
                    {
                        continue;
                    }

                    var item = new TItem();
                    item.BeginDate = date;
                    newAggregate.AddPathKey(pathKey);
                    newAggregate._PathItems[pathKey].Add(item);
                }
            }
            return newAggregate;
        }

        /// <summary>
        /// Creates an empty instance of the concrete type that carries only PathCount. Overrides
        /// decide which other settings reach the results of Filter, the span methods, Join, Sort
        /// and Clone.
        /// </summary>
        public virtual TAggregates CloneWithoutItems()
        {
            var newAggregate = new TAggregates();

            newAggregate.PathCount = PathCount;

            return newAggregate;
        }

        /// <summary>
        /// Builds the instance through CloneWithoutItems, then copies the path dictionary from this
        /// one.
        /// </summary>
        public TAggregates Clone()
        {
            var newAggregate = CloneWithoutItems();

            newAggregate.CopyItemsFrom(this);

            return newAggregate;
        }

        protected void CopyItemsFrom(Aggregates<TAggregates, TItem, TValue> aggregates)
        {
            CopyItemsFrom(aggregates._PathItems);
        }

        /// <summary>
        /// The new dictionary has its own set of keys but points at the same List&lt;TItem&gt;
        /// objects, so a change to one of those lists shows in both collections.
        /// </summary>
        protected void CopyItemsFrom(Dictionary<int, List<TItem>> items)
        {
            _PathItems = new Dictionary<int, List<TItem>>(items);
        }

        /// <summary>
        /// Builds a new list on each call, so callers can loop over it while entries are added to a
        /// dictionary.
        /// </summary>
        public List<int> PathKeys
        {
            get
            {
                return _PathItems.Keys.ToList();
            }
        }

        /// <summary>
        /// 絞り込み
        /// processNameStr は ProcessStr の戻り値と比較する
        /// </summary>
        public TAggregates Filter(OperationType type, int toolNo, string prgName = "-", DateTime cutBegin = default(DateTime), string processNameStr = "")
        {
            // Each argument left at its sentinel (OperationType.Invalid, Tool.InvalidNo,
            // Mc.McPrgCode.InvalidPrgName, default DateTime, empty string) switches its test off.
            // Items that pass are cloned, and every source path key appears in the result even
            // when none of its items pass.
            var newAggregates = CloneWithoutItems();

            foreach (var pathKey in PathKeys)
            {
                if (!newAggregates._PathItems.ContainsKey(pathKey))
                {
                    newAggregates._PathItems.Add(pathKey, new List<TItem>());
                }

                foreach (var aggregate in _PathItems[pathKey])
                {
                    if (type != OperationType.Invalid && type != aggregate.Type)
                    {
                        continue;
                    }

                    if (toolNo != Tool.InvalidNo && toolNo != aggregate.ToolNo)
                    {
                        continue;
                    }

                    if (prgName != Mc.McPrgCode.InvalidPrgName && prgName != aggregate.MainPrgName)
                    {
                        continue;
                    }

                    if (cutBegin != default(DateTime))
                    {
                        // An item matches when its CutBeginDate lies within one second of
                        // cutBegin, taking Abs of the difference: 0.8 s apart keeps the item and
                        // 1.5 s apart drops it.
                        if ((cutBegin - aggregate.CutBeginDate).TotalSeconds.Abs() > 1)
                        {
                            continue;
                        }
                    }

                    if (!processNameStr.IsNullOrEmpty() && aggregate.ProcessStr() != processNameStr)
                    {
                        continue;
                    }

                    var newAggregate = aggregate.Clone();

                    newAggregates._PathItems[pathKey].Add(newAggregate);
                }
            }
            return newAggregates;
        }

        /// <summary>
        /// Throws KeyNotFoundException when pathIndex is not a path key. Otherwise returns the
        /// first item with that start and type, or default when there is none.
        /// </summary>
        public TItem Find(DateTime beginDate, OperationType type, int pathIndex)
        {
            return _PathItems[pathIndex].Find(x => x.BeginDate == beginDate && x.Type == type);
        }

        /// <summary>
        /// Follows the same lookup rules as Find, matching on program name, exact cut start and
        /// type.
        /// </summary>
        public TItem FindFromPrgNo(string prgName, DateTime CuttingBeginTime, OperationType type, int pathIndex)
        {
            return _PathItems[pathIndex].Find(x => x.MainPrgName == prgName && x.CutBeginDate == CuttingBeginTime && x.Type == type);
        }

        /// <summary>
        /// Moves each item's BeginDate to the start of the shift it falls in. beginTime opens the
        /// day shift and continueTime is its length, and the other shift runs from beginTime +
        /// continueTime until the next beginTime.
        /// </summary>
        public TAggregates GetDayNightSpans(TimeSpan beginTime, TimeSpan continueTime)
        {
            var newAggregates = CloneWithoutItems();

            foreach (var pathKey in PathKeys)
            {
                newAggregates.AddPathKey(pathKey);
                foreach (var aggregate in _PathItems[pathKey])
                {
                    var newAggregate = aggregate.Clone();

                    // In this branch the day shift runs past midnight. Example: beginTime 20:00
                    // and continueTime 12 h end at 08:00 the next day. An item at 05:00 goes to
                    // 20:00 on the previous day, one at 10:00 goes to 08:00 on the same day
                    // (previous day plus 32 h), and one at 21:00 goes to 20:00 on the same day.
                    if (beginTime + continueTime > TimeSpan.FromDays(1))
                    {
                        if (newAggregate.BeginDate.TimeOfDay < beginTime + continueTime - TimeSpan.FromDays(1))
                        {
                            newAggregate.BeginDate = newAggregate.BeginDate.Date.AddDays(-1).Add(beginTime);
                        }
                        else if (beginTime + continueTime - TimeSpan.FromDays(1) <= newAggregate.BeginDate.TimeOfDay && newAggregate.BeginDate.TimeOfDay < beginTime)
                        {
                            newAggregate.BeginDate = newAggregate.BeginDate.Date.AddDays(-1).Add(beginTime + continueTime);

                        }
                        else if (beginTime <= newAggregate.BeginDate.TimeOfDay && newAggregate.BeginDate.TimeOfDay < beginTime + continueTime)
                        {
                            newAggregate.BeginDate = newAggregate.BeginDate.Date.Add(beginTime);
                        }
                        else
                        {
                            newAggregate.BeginDate = newAggregate.BeginDate.Date.Add(beginTime + continueTime);
                        }
                    }
                    else
                    {
                        // Example: beginTime 08:00 and continueTime 12 h. An item at 05:00 goes to
                        // 20:00 on the previous day, one at 10:00 goes to 08:00 and one at 21:00
                        // goes to 20:00 on the same day.
                        if (newAggregate.BeginDate.TimeOfDay < beginTime)
                        {
                            newAggregate.BeginDate = newAggregate.BeginDate.Date.AddDays(-1).Add(beginTime + continueTime);
                        }
                        else if (beginTime <= newAggregate.BeginDate.TimeOfDay && newAggregate.BeginDate.TimeOfDay < beginTime + continueTime)
                        {
                            newAggregate.BeginDate = newAggregate.BeginDate.Date.Add(beginTime);
                        }
                        else
                        {
                            newAggregate.BeginDate = newAggregate.BeginDate.Date.Add(beginTime + continueTime);
                        }
                    }

                    newAggregates._PathItems[pathKey].Add(newAggregate);
                }
            }

            // Join with no flags merges only the items whose key parts all match, and the key now
            // includes the shared bucket start.
            newAggregates = newAggregates.Join();

            return newAggregates;
        }

        /// <summary>
        /// Moves each BeginDate to the start of its day. That is midnight when
        /// EnableDayNightShiftTime is off; otherwise it is config.DayShiftBeginTime, and times
        /// before it count toward the previous day. Example: with a start of 08:00, an item at
        /// 03:00 on the 5th goes to 08:00 on the 4th.
        /// </summary>
        public TAggregates GetDaySpans(LoadResultConfig config)
        {
            // Stays zero unless shift time is enabled, which gives the midnight case.
            var beginTime = default(TimeSpan);
            var newAggregates = CloneWithoutItems();

            foreach (var pathKey in PathKeys)
            {
                newAggregates.AddPathKey(pathKey);
                foreach (var aggregate in _PathItems[pathKey])
                {
                    var newAggregate = aggregate.Clone();

                    if (!config.EnableDayNightShiftTime)
                    {
                        newAggregate.BeginDate = newAggregate.BeginDate.Date.Add(beginTime);
                    }
                    else
                    {
                        beginTime = config.DayShiftBeginTime;
                        if (newAggregate.BeginDate.TimeOfDay < beginTime)
                        {
                            newAggregate.BeginDate = newAggregate.BeginDate.Date.AddDays(-1).Add(beginTime);
                        }
                        else
                        {
                            newAggregate.BeginDate = newAggregate.BeginDate.Date.Add(beginTime);
                        }
                    }

                    newAggregates._PathItems[pathKey].Add(newAggregate);
                }
            }

            newAggregates = newAggregates.Join();

            return newAggregates;
        }

        public TAggregates GetWeekSpans(DateTime beginDate)
        {
            var newAggregates = CloneWithoutItems();

            foreach (var pathKey in PathKeys)
            {
                newAggregates.AddPathKey(pathKey);
                foreach (var aggregate in _PathItems[pathKey])
                {
                    var newAggregate = aggregate.Clone();

                    newAggregate.BeginDate = newAggregate.BeginDate.Date;

                    // C#'s % keeps the sign of the left side, so items before beginDate get a
                    // negative offset. Example, counting days from beginDate: +10 gives 3 and
                    // moves back to +7, while -3 gives -3, moves forward to 0 and then back 7 to
                    // -7, the start of the earlier week.
                    var days = (newAggregate.BeginDate - beginDate).TotalDays.ToInt() % 7;

                    newAggregate.BeginDate = newAggregate.BeginDate.AddDays(-days);
                    if (days < 0)
                    {
                        newAggregate.BeginDate = newAggregate.BeginDate.AddDays(-7);
                    }

                    newAggregates._PathItems[pathKey].Add(newAggregate);
                }
            }

            newAggregates = newAggregates.Join();

            return newAggregates;
        }

        /// <summary>
        /// Moves each item's date to beginDate when both fall in the same year and month; otherwise
        /// it goes to the first day of the item's month. Example: with beginDate 15 March, items on
        /// 10 or 20 March go to 15 March and an item on 10 April goes to 1 April.
        /// </summary>
        public TAggregates GetMonthSpans(DateTime beginDate)
        {
            var newAggregates = CloneWithoutItems();

            foreach (var pathKey in PathKeys)
            {
                newAggregates.AddPathKey(pathKey);
                foreach (var aggregate in _PathItems[pathKey])
                {
                    var newAggregate = aggregate.Clone();

                    newAggregate.BeginDate = newAggregate.BeginDate.Date;

                    var days = (newAggregate.BeginDate - beginDate).TotalDays.ToInt();
                    if (!newAggregate.BeginDate.ToString("yyyy/MM").Equals(beginDate.ToString("yyyy/MM")))
                    {
                        DateTime firstDayOfThisMonthDate = new DateTime(newAggregate.BeginDate.Year, newAggregate.BeginDate.Month, 1);
                        days = (newAggregate.BeginDate - firstDayOfThisMonthDate).TotalDays.ToInt();
                    }

                    newAggregate.BeginDate = newAggregate.BeginDate.AddDays(-days);

                    newAggregates._PathItems[pathKey].Add(newAggregate);
                }
            }

            newAggregates = newAggregates.Join();

            return newAggregates;
        }

        /// <summary>
        /// Merges the items within each path that share a key built from type, start, cut start,
        /// tool, pause comment, ProcessStr(), the pause details when DetailsEnabled is set, and the
        /// sub-process name. Each ignore flag blanks or resets fields on a clone before the key is
        /// built, so more items collide. The first item seen for a key absorbs the later ones
        /// through JoinValue.
        /// </summary>
        public TAggregates Join(bool ignorePrg = false, bool ignoreTool = false, bool ignoreBeginDate = false, bool ignorePauseReason = false, bool ignoreProcessName = false, bool ignorePrgWhenProcessEnabled = false, bool isKaizenApp = false, bool ignoreSubProcessName = false)
        {
            var mergedItems = new Dictionary<int, Dictionary<string, TItem>>();
            mergedItems.Initialize(_PathItems.Keys.ToList(), x => new Dictionary<string, TItem>());

            foreach (var pathKey in _PathItems.Keys.ToList())
            {
                foreach (var aggregate in _PathItems[pathKey])
                {
                    TItem item = aggregate.Clone();
                    // Keeps the process name from before ignoreProcessName or the Kaizen rules
                    // blank it.
                    item.TempProcessName = aggregate.ProcessName;

                    if (ignorePrg)
                    {
                        item.CutBeginDate = new DateTime();

                        // The program name is reset only when both ignorePrg and ignoreProcessName
                        // are set; ignorePrg alone clears just the cut start.
                        if (ignoreProcessName)
                        {
                            item.MainPrgName = Mc.McPrgCode.InvalidPrgName;
                        }
                    }

                    if (ignoreTool)
                    {
                        item.ToolNo = Tool.InvalidNo;
                    }

                    if (ignoreBeginDate)
                    {
                        item.BeginDate = new DateTime();
                    }

                    if (ignorePauseReason)
                    {
                        item.PauseComment = "";
                        item.PauseDetails = null;
                    }

                    if (ignoreSubProcessName)
                    {
                        item.SubProcessName = "";
                    }

                    if (ignoreProcessName)
                    {
                        item.ProcessName = "";
                        item.PartsCode = "";
                        item.PartsName = "";
                        item.Material = "";
                    }
                    else
                    {
                        // With ignorePrgWhenProcessEnabled set, any item whose ProcessStrNonONo is
                        // not empty loses its program name.
                        if (!item.ProcessStrNonONo.IsNullOrEmpty() & ignorePrgWhenProcessEnabled)
                        {
                            item.MainPrgName = Mc.McPrgCode.InvalidPrgName;
                        }
                    }
                    // Kaizen rules: a default process name with no parts code is dropped. After
                    // that, process name and parts code are kept only as a pair, and a kept pair
                    // clears the program name.
                    if (isKaizenApp)
                    {
                        List<string> defaultProcessNames = Ralvero.VALVARIO.KMLib.Mc.McPrgInfo.DefaultProcessName.Values.ToList();
                        //部品情報なしで既定の処理名が入っている場合は、処理名を削除する
                        if (item.PartsCode.IsNullOrEmpty() && !item.ProcessName.IsNullOrEmpty() && defaultProcessNames.Contains(item.ProcessName))
                        {
                            item.ProcessName = "";
                        }
                        if (item.ProcessName.IsNullOrEmpty() || item.PartsCode.IsNullOrEmpty())
                        {
                            item.ProcessName = "";
                            item.PartsCode = "";
                        }
                        else
                        {
                            //加工処理の場合プログラム名は排除
                            item.MainPrgName = Mc.McPrgCode.InvalidPrgName;
                        }
                    }

                    // The key is computed from the adjusted clone, not from the source item.
                    var key = StringMixIn.FormatStr(
                        "{0}_{1}_{2}_{3}_{4}_{5}_{6}_{7}",
                        item.Type.ToInt(),
                        item.BeginDate.ToYYMMDD_HHMMSS(),
                        item.CutBeginDate.ToYYMMDD_HHMMSS(),
                        item.ToolNo,
                        item.PauseComment,
                        item.ProcessStr(),
                        item.DetailsEnabled ? item.PauseDetails.ToStr() : "",
                        item.SubProcessName);

                    // A duplicate is folded into the stored item, and that stored clone, not the
                    // source item, is what the result holds.
                    if (mergedItems[pathKey].ContainsKey(key))
                    {
                        mergedItems[pathKey][key].JoinValue(item);
                        continue;
                    }

                    mergedItems[pathKey].Add(key, item);
                }
            }

            // Every source path key stays in the result, including paths that end up with no
            // items.
            var newAggregates = CloneWithoutItems();
            var newItems = mergedItems.ToDictionary(x => x.Key, x => x.Value.Values.ToList());
            newAggregates.CopyItemsFrom(newItems);

            return newAggregates;
        }

        /// <summary>
        /// Returns a Clone whose per-path lists are sorted by each item's CompareTo for
        /// aggregateType.
        /// </summary>
        public TAggregates Sort(LoadAggregateType aggregateType)
        {
            var newAggregates = Clone();

            foreach (var pathKey in PathKeys)
            {
                newAggregates._PathItems[pathKey].Sort((x, y) =>
                {
                    return x.CompareTo(aggregateType, y);
                });
            }

            return newAggregates;
        }

        /// <summary>
        /// Sorts by Value in descending order (y is compared with x) and breaks ties with
        /// CompareTo. Example: values 5, 9, 9 come out as 9, 9, 5, with the two 9s ordered by
        /// CompareTo.
        /// </summary>
        public TAggregates SortByValue(LoadAggregateType aggregateType)
        {
            var newAggregates = Clone();

            foreach (var pathKey in PathKeys)
            {
                newAggregates._PathItems[pathKey].Sort((x, y) =>
                {
                    var c = y.Value.CompareTo(x.Value);

                    if (c == 0)
                    {
                        c = x.CompareTo(aggregateType, y);
                    }

                    return c;
                });
            }

            return newAggregates;
        }
    }
}
