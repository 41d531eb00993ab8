/*
 * Holds one day's worker intervals grouped by area, plus that day's area descriptions and per-area
 * totals of Exists hours. The constructor clones the input intervals and sums Exists hours before
 * anything else, so the totals reflect only the original data. It then fills every gap in each
 * area's day with generated intervals and joins neighbours with the same state. The result is a
 * continuous timeline for graph display.
 */
using Ralvero.Common.Data;

using GalleVio;

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static System.Activator;
using static System.Math;

namespace Ralvero.VALVARIO.KMLib.WorkerDataLinkages
{
    public class WorkerLinkageInfos
    {
        public DateTime Date { get; }
        public SortedDictionary<WorkerLinkageAreaIdType, List<LinkageInfo>> WorkerLinkageInfoList { get; set; }
        public List<LinkAreaInfo> WorkerLinkAreaInfo { get; set; }
        /// <summary>
        /// The field initializer runs before the constructor body, so CreateAreaLinkInfo can safely
        /// Clear and fill this dictionary.
        /// </summary>
        public SortedDictionary<WorkerLinkageAreaIdType, double> WorkerExistHourList { get; set; } =
            new SortedDictionary<WorkerLinkageAreaIdType, double>();

        public WorkerLinkageInfos(
            List<LinkageInfo> workerLinkageInfoList,
            List<LinkAreaInfo> workerLinkAreaInfo,
            DateTime date)
        {
            // Only the date part is kept; all gap filling measures time of day from midnight of
            // this date.
            this.Date = date.Date;
            WorkerLinkageInfoList = CreateAreaLinkInfo(this.Date, workerLinkageInfoList);
            WorkerLinkAreaInfo = new List<LinkAreaInfo>(
                workerLinkAreaInfo.Select(x => x.Clone()));
        }

        #region メソッド

        /// <summary>グラフを並べ替え</summary>
        public List<WorkerLinkageAreaIdType> GetDisplayAreaKey() =>
            WorkerLinkAreaInfo.OrderBy(x => x.WorkType.GetGraphOrderNo())
                .ThenBy(x => x.AreaId).Select(x => x.AreaId).ToList();

        /// <summary>何かしらのデータを持つか</summary>
        /// <returns></returns>
        public bool ValidData() => WorkerLinkageInfoList.Any(x =>
            x.Value.Any(y => y.StateType.Equals(WorkerStateType.Unknown).Not()))
            && WorkerLinkAreaInfo.IsNullOrEmpty().Not();

        /// <summary>
        /// Expects infoList in start order. Any item starting before the end of the previous kept
        /// item is dropped. The list is replaced in place with the filled timeline, and generated
        /// gaps are split by SplitHour.
        /// </summary>
        private static void AddLinkInfoUnknown(WorkerLinkageAreaIdType areaId, List<LinkageInfo> infoList, DateTime date)
        {
            var newLil = new List<LinkageInfo>();
            var linkTime = new TimeSpan();
            LinkageInfo linkInfo = null;
            foreach (var li in infoList)
            {
                if (linkTime > li.StartTime) continue;
                var diff = (li.StartTime - linkTime).TotalSeconds;
                // Gaps over one second, and the time before the very first item, become Unknown. A
                // gap of at most one second is filled with the previous item's state instead.
                if (diff > 1 || linkInfo == null)
                {
                    var u = new LinkageInfo(li.AreaType, WorkerStateType.Unknown, li.HumanDetectMcId,
                        date + linkTime, li.StartDate).SplitHour();
                    newLil.AddRange(u);
                }
                else if (diff > 0)
                {
                    var u = new LinkageInfo(li.AreaType, linkInfo.StateType, li.HumanDetectMcId,
                        date + linkTime, li.StartDate).SplitHour();
                    newLil.AddRange(u);
                }
                newLil.Add(li);
                // linkTime becomes the offset of this item's end from midnight, and it is the
                // start of the next gap.
                linkTime = li.EndDate - date;
                linkInfo = li;
            }

            // The day is filled to 24:00 for past dates and only up to the current time of day for
            // today. Future dates get no trailing Unknown interval.
            var endTime = new TimeSpan(1, 0, 0, 0);
            if (date == DateTime.Now.Date) endTime = DateTime.Now.TimeOfDay;
            if (linkTime < endTime)
            {
                if (date <= DateTime.Now.Date)
                {
                    var u = new LinkageInfo(areaId, WorkerStateType.Unknown, "",
                        date + linkTime, date + endTime).SplitHour();
                    newLil.AddRange(u);
                }
            }
            infoList.Clear();
            infoList.AddRange(newLil);
        }

        /// <summary>
        /// For example, a past day with Exists 08:00–12:00 and NotExist 12:00:00.5–17:00 ends up as
        /// Unknown 00:00–08:00, Exists 08:00–12:00:00.5, NotExist 12:00:00.5–17:00 and Unknown
        /// 17:00–24:00. Along the way, 4.0 is recorded as Exists hours.
        /// </summary>
        private SortedDictionary<WorkerLinkageAreaIdType, List<LinkageInfo>> CreateAreaLinkInfo(DateTime date, List<LinkageInfo> workerLinkageInfoList)
        {
            var ret = new SortedDictionary<WorkerLinkageAreaIdType, List<LinkageInfo>>();
            WorkerExistHourList.Clear();
            foreach (var linkerInfo in workerLinkageInfoList)
            {
                if (ret.ContainsKey(linkerInfo.AreaType).Not())
                    ret[linkerInfo.AreaType] = new List<LinkageInfo>();
                if (WorkerExistHourList.ContainsKey(linkerInfo.AreaType).Not())
                    WorkerExistHourList[linkerInfo.AreaType] = 0;

                ret[linkerInfo.AreaType].Add(linkerInfo.CloneInfo());
                if (linkerInfo.StateType.Equals(WorkerStateType.Exists))
                    WorkerExistHourList[linkerInfo.AreaType] =
                        WorkerExistHourList.ValueOrDefault(linkerInfo.AreaType) + linkerInfo.GetTotalHour();
            }

            // 未登録中の時間を作成
            foreach (WorkerLinkageAreaIdType areaId in ret.Keys.ToList())
            {
                AddLinkInfoUnknown(areaId, ret[areaId], date);
                // Join merges back the hourly Unknown pieces and the short filler pieces, because
                // they are contiguous and share a state with their neighbour.
                ret[areaId] = LinkageInfo.Join(ret[areaId]);
            }

            return ret;
        }

        /// <summary>
        /// Returns the first non-blank HumanDetectMcId in the area's intervals, or an empty string
        /// when the area is absent or has none.
        /// </summary>
        public string GetHumanDetectMcId(WorkerLinkageAreaIdType type)
        {
            var list = WorkerLinkageInfoList.ValueOrDefault(type);
            return list?.FirstOrDefault(x => x.HumanDetectMcId.IsNullOrWhiteSpace().Not())?.HumanDetectMcId ?? "";
        }
        #endregion
    }
}
