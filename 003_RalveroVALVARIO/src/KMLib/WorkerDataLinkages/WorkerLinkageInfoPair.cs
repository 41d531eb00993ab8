/*
 * Maps each date to that day's WorkerLinkageInfos, built from matching per-date interval and area
 * lists. After building, every date is made to cover the same set of areas. An area seen on any
 * date but missing on another gets a copy of its LinkAreaInfo and a single Unknown interval
 * spanning that whole day. This gives every day a value for every known area.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GalleVio;
using Ralvero.Common.Data;
using static System.Math;

namespace Ralvero.VALVARIO.KMLib.WorkerDataLinkages
{
    public class WorkerLinkageInfoPair : Dictionary<DateTime, WorkerLinkageInfos>
    {
        #region コンストラクタ

        public WorkerLinkageInfoPair(
            Dictionary<DateTime, List<LinkageInfo>> workerLinkageInfoList,
            Dictionary<DateTime, List<LinkAreaInfo>> workerLinkAreaInfo)
        {
            // Every date key in workerLinkageInfoList must also be a key in workerLinkAreaInfo;
            // otherwise the indexer throws. Dates found only in the area dictionary are ignored.
            foreach (var date in workerLinkageInfoList.Keys.ToList())
            {
                this[date] = new WorkerLinkageInfos(workerLinkageInfoList[date],
                    workerLinkAreaInfo[date], date);
            }
            ValidateData();
        }

        #endregion

        /// <summary>何らからのデータを有するか</summary>
        public bool ContainsValidData() =>
            this.Any(x => x.Value.ValidData());

        /// <summary>総労働時間の計算用データを修正</summary>
        private void ValidateData()
        {
            // 全日付の行程を取得
            var pr = new Dictionary<WorkerLinkageAreaIdType, LinkAreaInfo>();
            // Builds the union of areas across all dates. When several dates list the same AreaId,
            // the one visited last supplies the name and work type.
            foreach (var key in this.Keys.ToList())
                if (this[key].WorkerLinkAreaInfo.Count > 0)
                    foreach (var info in this[key].WorkerLinkAreaInfo)
                        pr[info.AreaId] = info.Clone();

            foreach (var (date, wli) in this)
            {
                foreach (var (areaId, linkAreaInfo) in pr)
                {
                    if (wli.WorkerLinkAreaInfo.Any(x => x.AreaId.Equals(areaId)))
                        continue;//行程情報が既にあれば不要。
                    // Only the lists inside each WorkerLinkageInfos change here, not the outer
                    // dictionary's keys, so enumerating this dictionary at the same time is
                    // allowed.
                    wli.WorkerLinkAreaInfo.Add(linkAreaInfo.Clone());
                    //CreateUnknownDayDataは、状態不明、周期：始め～終わりをつくるだけ
                    //     date:テーブルのDate 作業者管理対象日(0時から23時59分59.999で終了)
                    wli.WorkerLinkageInfoList[areaId] = new List<LinkageInfo> {
                        CreateUnknownDayData(date, linkAreaInfo) };
                }
            }
        }


        /// <summary>状態不明の一日分のデータを作成</summary>
        private static LinkageInfo CreateUnknownDayData(DateTime date, LinkAreaInfo areaInfo)
            => new LinkageInfo(areaInfo.AreaId, WorkerStateType.Unknown, "",
                    date.Date, date.Date.AddDays(1).AddMilliseconds(-1));
    }
}
