/*
 * Pages data-warehouse searches over records fetched whole. Each plain search hands its condition
 * to Search, which fetches every match of the record's kind, cuts one page and reports the total
 * before paging. The latest-value searches go through Latest instead, which drops the time range
 * and keeps the newest record of each machine. The explicit IWebService aggregate search reuses
 * the concrete one and only recasts its list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;
using Newtonsoft.Json.Linq;
using Ralvero.Valvario.KMC.Plugin;

namespace Ralvero.Valvario.KMC
{
    // Searches of the data warehouse: the records the loggers wrote (or a data file put there), a
    // kind per record type named after it, filtered by the condition's fields, then paged.
    public partial class WebService
    {
        /// <summary>
        /// Every match is fetched before paging, so Count is the full match count. For example, 35
        /// matches with offset 20 and limit 10 give items 21 to 30 and Count 35; an offset past the
        /// end gives an empty page with the same Count.
        /// </summary>
        private SearchResult<T> Search<T>(object condition, int limit, int offset, string kind = null)
        {
            // The kind defaults to T's type name; a caller passes another when its record type is
            // stored under a differently named kind.
            var all = Find<T>(kind ?? typeof(T).Name, condition);
            return new SearchResult<T> { ResultList = all.Skip(offset).Take(limit).ToList(), Count = all.Count, Message = "" };
        }

        public SearchResult<ProcessEnd> SearchDwhProcessEnd(ProcessEndSearchCondition condition, int limit, int offset) => Search<ProcessEnd>(condition, limit, offset);
        public SearchResult<ProcessPause> SearchDwhProcessPause(ProcessPauseSearchCondition condition, int limit, int offset) => Search<ProcessPause>(condition, limit, offset);
        public SearchResult<ProcessStart> SearchDwhProcessStart(ProcessStartSearchCondition condition, int limit, int offset) => Search<ProcessStart>(condition, limit, offset);
        public SearchResult<ProcessStop> SearchDwhProcessStop(ProcessStopSearchCondition condition, int limit, int offset) => Search<ProcessStop>(condition, limit, offset);
        public SearchResult<ProductionVolume> SearchDwhProductionVolume(ProductionVolumeSearchCondition condition, int limit, int offset) => Search<ProductionVolume>(condition, limit, offset);
        public SearchResult<ToolingList> SearchDwhToolingList(ToolingListSearchCondition condition, int limit, int offset) => Search<ToolingList>(condition, limit, offset);
        public SearchResult<WeldingCondition> SearchDwhWeldingCondition(WeldingConditionSearchCondition condition, int limit, int offset) => Search<WeldingCondition>(condition, limit, offset);

        /// <summary>
        /// Unlike SearchDwhWeldingCondition, this ignores the condition's FromDate and ToDate and
        /// returns one record for each machine.
        /// </summary>
        public SearchResult<WeldingCondition> SearchDwhLatestWeldingCondition(WeldingConditionSearchCondition condition, int limit, int offset) =>
            Latest<WeldingCondition>(condition, limit, offset);

        /// <summary> The newest record (by its first time) of each machine; a latest search has no time range (the viewer hides it). </summary>
        private SearchResult<T> Latest<T>(object condition, int limit, int offset)
        {
            // Serialized to a JObject so the time range can be removed; removing a field the
            // condition lacks does nothing.
            var filter = JObject.FromObject(condition, FilterSerializer);
            filter.Remove("FromDate");
            filter.Remove("ToDate");
            // Records with no McId share one null group. The sort key is the record's first
            // Date-typed property; a record with none sorts as DateTime.MinValue, so it wins only
            // when no record of its machine has a date. On ties the record found first wins, since
            // OrderByDescending keeps order.
            var latest = Find<JObject>(typeof(T).Name, filter).GroupBy(x => (string)x["McId"])
                .Select(g => g.OrderByDescending(x => (DateTime?)x.Properties().FirstOrDefault(p => p.Value.Type == JTokenType.Date)?.Value ?? DateTime.MinValue).First())
                .Select(x => FromJson<T>(x)).ToList();
            // Paging runs over the per-machine list, so Count is the number of machines. Machine A
            // with records at t1 < t2 and machine B with one record give two results, A's at t2,
            // and Count 2.
            return new SearchResult<T> { ResultList = latest.Skip(offset).Take(limit).ToList(), Count = latest.Count, Message = "" };
        }

        public SearchResult<AiAlarm> SearchDwhAiAlarm(AiAlarmSearchCondition condition, int limit, int offset) => Search<AiAlarm>(condition, limit, offset);
        public SearchResult<Aggregate> SearchDwhAggregate(AggregateSearchCondition condition, int limit, int offset) => Search<Aggregate>(condition, limit, offset);

        /// <summary>
        /// Serves IWebService's version typed with IAggregate: the concrete search runs once, only
        /// the list's element type changes, and Count and Message pass through.
        /// </summary>
        SearchResult<IAggregate> IWebService.SearchDwhAggregate(AggregateSearchCondition condition, int limit, int offset)
        {
            var r = SearchDwhAggregate(condition, limit, offset);
            return new SearchResult<IAggregate> { ResultList = r.ResultList.Cast<IAggregate>().ToList(), Count = r.Count, Message = r.Message };
        }

        /// <summary>
        /// Reads the CuttingCondition3 kind, since the anonymous type has no kind of its own.
        /// </summary>
        public SearchResult<AnonymousCuttingCondition> SearchDwhAnonymousCuttingCondition(AnonymousCuttingConditionSearchCondition condition, int limit, int offset) =>
            Search<AnonymousCuttingCondition>(condition, limit, offset, nameof(CuttingCondition3));
        public SearchResult<McIndicatorData> SearchDwhMcIndicatorData(McIndicatorDataSearchCondition condition, int limit, int offset) => Search<McIndicatorData>(condition, limit, offset);
        public SearchResult<Photo> SearchDwhPhoto(PhotoSearchCondition condition, int limit, int offset) => Search<Photo>(condition, limit, offset);
        public SearchResult<CuttingCondition3> SearchDwhCuttingCondition3(CuttingConditionSearchCondition condition, int limit, int offset) => Search<CuttingCondition3>(condition, limit, offset);

        /// <summary>
        /// Same as SearchDwhLatestWeldingCondition for cutting conditions.
        /// </summary>
        public SearchResult<CuttingCondition3> SearchDwhLatestCuttingCondition3(CuttingConditionSearchCondition condition, int limit, int offset) =>
            Latest<CuttingCondition3>(condition, limit, offset);

        public SearchResult<CuttingChipsChange> SearchDwhCuttingChipsChange(CuttingChipsChangeSearchCondition condition, int limit, int offset) => Search<CuttingChipsChange>(condition, limit, offset);
        public SearchResult<ImageJudge> SearchDwhImageJudge(ImageJudgeSearchCondition condition, int limit, int offset) => Search<ImageJudge>(condition, limit, offset);
        public SearchResult<MeasStartEnd> SearchDwhMeasStartEnd(MeasStartEndSearchCondition condition, int limit, int offset) => Search<MeasStartEnd>(condition, limit, offset);

        /// <summary> Part name, number, process and program of the process ends found. </summary>
        public List<PipeProcessInfo> SearchDwhProcessInfoList(ProcessEndSearchCondition condition) => Find<PipeProcessInfo>(nameof(ProcessEnd), condition);

        /// <summary> The photo file (kind PhotoFile: McId, PhotoId, IsDriveRecorder, FileName, Bytes); Exist false when there is none. </summary>
        public GetPhotoFileResult GetPhotoFile(GetPhotoFileArgs args) =>
            Find<GetPhotoFileResult>("PhotoFile", new { args.McId, args.PhotoId, args.IsDriveRecorder })
                .Select(x => { x.Exist = true; return x; }).FirstOrDefault() ?? new GetPhotoFileResult { Exist = false };

        /// <summary> The files of the photo's image judgements (kind ImageJudgeFile: McId, PhotoId, ImageJudgeId, FileName, Bytes). </summary>
        public GetImageJudgeFilesResult GetImageJudgeFiles(GetImageJudgeFilesArgs args) =>
            Make<GetImageJudgeFilesResult>(new { Items = Find<object>("ImageJudgeFile", new { args.McId, args.PhotoId, args.ImageJudgeId }) });

        /// <summary>
        /// Answers many keys with one search over all their machines instead of a query for each
        /// key.
        /// </summary>
        public Dictionary<QualityDataKey, bool> SearchQualityDataExists(List<QualityDataKey> keys)
        {
            // Machine ids are de-duplicated, so keys sharing a machine add nothing to the query.
            var found = Find<QualityDataKey>("QualityData", new { McIds = keys.Select(x => x.McId).Distinct().ToList() });
            // A key is true when a found record has both its McId and its exact StartDate. For
            // example, keys (M1, t1) and (M1, t2) with only (M1, t1) stored map to true and false.
            return keys.Distinct().ToDictionary(x => x, x => found.Any(f => f.McId == x.McId && f.StartDate == x.StartDate));
        }

    }
}
