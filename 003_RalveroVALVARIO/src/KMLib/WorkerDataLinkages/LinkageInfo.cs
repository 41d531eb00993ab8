/*
 * Holds one time interval during which a worker was in one state in one area, along with tools to
 * reshape lists of such intervals. SplitHour cuts an interval into hour-based pieces, and Join
 * glues back adjacent pieces that share a state. AggregateLinkageInfos and ValidateLinkageList
 * merge overlapping intervals by widening an existing entry. Several of these static methods
 * change the LinkageInfo objects they are given instead of copies, so callers that need the
 * originals intact should pass CloneInfo results.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Ralvero.Common;
using Ralvero.Common.Data;
using GalleVio;

namespace Ralvero.VALVARIO.KMLib.WorkerDataLinkages
{
    public class LinkageInfo : INameAndValuesGetMethod
    {
        /// <summary>作業開始の時刻</summary>
        public TimeSpan StartTime => StartDate.TimeOfDay;
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public DateTime LastCsvDate { get; set; }
        public bool IsUpdateInfo { get; set; }
        public WorkerStateType StateType { get; set; }
        public WorkerLinkageAreaIdType AreaType { get; set; }
        /// <summary>
        /// New intervals start with NewState set to true; CloneInfo carries the current value
        /// across.
        /// </summary>
        public bool NewState { get; set; } = true;
        public string HumanDetectMcId { get; set; } = "";

        public LinkageInfo() { }
        /// <summary>
        /// The shorter constructors collapse to StartDate == EndDate, using DateTime.Now when no
        /// date is given, so they create a zero-length interval.
        /// </summary>
        public LinkageInfo(WorkerLinkageAreaIdType areaType, WorkerStateType stateType, string humanDetectMcId) :
            this(areaType, stateType, humanDetectMcId, DateTime.Now)
        { }
        public LinkageInfo(WorkerLinkageAreaIdType areaType, WorkerStateType stateType, string humanDetectMcId, DateTime date) :
            this(areaType, stateType, humanDetectMcId, date, date)
        { }
        public LinkageInfo(WorkerLinkageAreaIdType areaType, WorkerStateType stateType, string humanDetectMcId, DateTime startDate, DateTime endDate)
        {
            this.AreaType = areaType;
            this.StateType = stateType;
            this.HumanDetectMcId = humanDetectMcId;

            this.StartDate = startDate;
            this.EndDate = endDate;
        }

        /// <summary>
        /// デバッグログ出力
        /// </summary>
        /// <returns></returns>
        public string GetDebugLogStr() =>
            $"Date={StartDate.ToYYYYMMDD_HHMMSS(false)}-{EndDate.ToYYYYMMDD_HHMMSS(false)}" +
                $" Update={IsUpdateInfo} State={StateType} Area={AreaType}" +
                $" NewState={NewState} HumanDetectMcId={HumanDetectMcId}";
        /// <summary>合計時間を取得</summary>
        public double GetTotalHour()
        {
            // A reversed interval counts as 0 hours instead of a negative number; for example,
            // 08:00–10:30 gives 2.5.
            if (StartDate > EndDate) return 0;
            return (EndDate - StartDate).TotalHours;
        }
        /// <summary>
        /// Copies every settable property; StartTime is derived from StartDate, so it needs no
        /// copy.
        /// </summary>
        public LinkageInfo CloneInfo() => new LinkageInfo
        {
            StartDate = this.StartDate,
            EndDate = this.EndDate,
            LastCsvDate = this.LastCsvDate,
            StateType = this.StateType,
            AreaType = this.AreaType,
            IsUpdateInfo = this.IsUpdateInfo,
            NewState = this.NewState, HumanDetectMcId = HumanDetectMcId,
        };

        /// <summary>
        /// Returns new objects and leaves this one unchanged. Each piece starts where the previous
        /// one ended and ends at CutMinute(start) plus one hour. The last piece always ends at
        /// this.EndDate.
        /// </summary>
        public List<LinkageInfo> SplitHour()
        {
            var ret = new List<LinkageInfo>();
            LinkageInfo cloneInfo = CloneInfo();
            while (true)
            {
                //時間が、 開始：年月日時分 終了：年月日時分 の場合、
                //開始と終了の時分が同じならループを抜ける
                if (cloneInfo.StartDate > this.EndDate ||
                    cloneInfo.StartDate.CutMinute() == this.EndDate.CutMinute()) break;
                // Only the first piece keeps the original IsUpdateInfo, because it is reset to
                // false after the first copy is taken.
                cloneInfo.EndDate = cloneInfo.StartDate.CutMinute().AddHours(1);
                ret.Add(cloneInfo.CloneInfo());
                cloneInfo.StartDate = cloneInfo.EndDate;
                cloneInfo.IsUpdateInfo = false;
            }
            cloneInfo.EndDate = this.EndDate;
            // The trailing piece is added even when the loop never ran, so the result always has
            // at least one element.
            ret.Add(cloneInfo.CloneInfo());
            return ret;
        }
        /// <summary>
        /// Only neighbouring items are compared, so the input must already be in time order. When
        /// two items join, the earlier object's EndDate is overwritten in place, and that object is
        /// also one of the caller's list items.
        /// </summary>
        public static List<LinkageInfo> Join(List<LinkageInfo> items)
        {
            var ret = new List<LinkageInfo>();
            foreach (var item in items)
            {
                if (ret.Count <= 0) { ret.Add(item); continue; }
                LinkageInfo last = ret.Last();
                if (IsJoin(last, item)) last.EndDate = item.EndDate;
                else ret.Add(item);
            }
            return ret;
        }
        private static bool IsJoin(LinkageInfo lastItem, LinkageInfo nowItem)
        {
            if (lastItem.StateType != nowItem.StateType) return false;
            // The absolute gap must be within 0.1 s. For example, an item ending at 09:00:00.05
            // and the next starting at 09:00:00.00 differ by 0.05 s and are joined.
            var gap = (lastItem.EndDate - nowItem.StartDate).TotalSeconds;
            if (gap.Abs() > 0.1) return false;
            return true;
        }
        /// <summary>
        /// Clamps a reversed interval to zero length at StartDate.
        /// </summary>
        public void ValidateData()
        {
            if (EndDate < StartDate)
                EndDate = StartDate;
        }

        public KeyValueList<string, string> GetNameAndValues() => this.GetDumpKeyValueList();

        /// <summary>
        /// Adds only Exists intervals from list into ret, as clones. Each clone widens the first
        /// ret entry it overlaps (by the IsBetween checks) to the union of both ranges, or else is
        /// appended. Only that first match is widened, so ret entries are not re-merged with each
        /// other.
        /// </summary>
        public static void AggregateLinkageInfos(List<LinkageInfo> list, List<LinkageInfo> ret)
        {
            var newList = list.Where(x => x.StateType.Equals(WorkerStateType.Exists))
                .Select(x => x.CloneInfo()).ToList();
            if (newList.Count <= 0) return;
            // An empty ret simply receives all filtered clones, without any overlap checks.
            if (ret.Count <= 0)
            {
                ret.AddRange(newList);
                return;
            }
            foreach (var newLinkageInfo in newList)
            {
                var isSearch = false;
                foreach(var linkageInfo in ret)
                {
                    if (linkageInfo.StartDate.IsBetween(
                        newLinkageInfo.StartDate, newLinkageInfo.EndDate) ||
                        linkageInfo.EndDate.IsBetween(
                        newLinkageInfo.StartDate, newLinkageInfo.EndDate) ||
                        newLinkageInfo.StartDate.IsBetween(
                        linkageInfo.StartDate, linkageInfo.EndDate))
                    {
                        linkageInfo.StartDate =
                            new DateTime(Math.Min(linkageInfo.StartDate.Ticks, newLinkageInfo.StartDate.Ticks));
                        linkageInfo.EndDate =
                            new DateTime(Math.Max(linkageInfo.EndDate.Ticks, newLinkageInfo.EndDate.Ticks));
                        isSearch = true;
                        break;
                    }
                }
                if (isSearch.Not()) ret.Add(newLinkageInfo);
            }
        }

        /// <summary>
        /// Sorts by StartDate and then folds each interval into the previous kept one when they
        /// overlap. The widened entry is the caller's own object, not a copy. State type is
        /// ignored, so overlapping intervals of different states become one.
        /// </summary>
        public static List<LinkageInfo> ValidateLinkageList(List<LinkageInfo> baseData)
        {
            var list = baseData.OrderBy(x => x.StartDate).ToList();
            var ret = new List<LinkageInfo>();
            foreach (var linkageInfo in list)
            {
                var last = ret.LastOrDefault();
                if (last == null) ret.Add(linkageInfo);
                else if (last.StartDate.IsBetween(
                    linkageInfo.StartDate, linkageInfo.EndDate) ||
                    last.EndDate.IsBetween(
                    linkageInfo.StartDate, linkageInfo.EndDate) ||
                    linkageInfo.StartDate.IsBetween(
                    last.StartDate, last.EndDate))
                {
                    last.StartDate =
                        new DateTime(Math.Min(last.StartDate.Ticks, linkageInfo.StartDate.Ticks));
                    last.EndDate =
                        new DateTime(Math.Max(last.EndDate.Ticks, linkageInfo.EndDate.Ticks));
                }
                else ret.Add(linkageInfo);
            }
            return ret;
        }
    }
}
