using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GalleVio;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;
using GalleVio.ResultCollections;
using Ralvero.Valvario.KMC.Plugin;

namespace Ralvero.Valvario.KMC
{
    // Searches of the data warehouse: the records the loggers wrote (or a data file put there), a
    // kind per record type named after it, filtered by the condition's fields, then paged.
    public partial class WebService
    {
        private SearchResult<T> Search<T>(object condition, int limit, int offset, string kind = null)
        {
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

        /// <summary> The newest record of each machine. </summary>
        public SearchResult<WeldingCondition> SearchDwhLatestWeldingCondition(WeldingConditionSearchCondition condition, int limit, int offset) =>
            Latest(SearchDwhWeldingCondition(condition, int.MaxValue, 0).ResultList, x => x.McId, x => x.Date, limit, offset);

        private static SearchResult<T> Latest<T>(List<T> all, Func<T, string> mcId, Func<T, DateTime> date, int limit, int offset)
        {
            var latest = all.GroupBy(mcId).Select(x => x.OrderByDescending(date).First()).ToList();
            return new SearchResult<T> { ResultList = latest.Skip(offset).Take(limit).ToList(), Count = latest.Count, Message = "" };
        }

        public SearchResult<AiAlarm> SearchDwhAiAlarm(AiAlarmSearchCondition condition, int limit, int offset) => Search<AiAlarm>(condition, limit, offset);
        public SearchResult<Alarm> SearchDwhAlarm(AlarmSearchCondition condition, int limit, int offset) => Search<Alarm>(condition, limit, offset);
        public SearchResult<Aggregate> SearchDwhAggregate(AggregateSearchCondition condition, int limit, int offset) => Search<Aggregate>(condition, limit, offset);

        SearchResult<IAggregate> IWebService.SearchDwhAggregate(AggregateSearchCondition condition, int limit, int offset)
        {
            var r = SearchDwhAggregate(condition, limit, offset);
            return new SearchResult<IAggregate> { ResultList = r.ResultList.Cast<IAggregate>().ToList(), Count = r.Count, Message = r.Message };
        }

        public SearchResult<AnonymousCuttingCondition> SearchDwhAnonymousCuttingCondition(AnonymousCuttingConditionSearchCondition condition, int limit, int offset) =>
            Search<AnonymousCuttingCondition>(condition, limit, offset, nameof(CuttingCondition3));
        public SearchResult<McIndicatorData> SearchDwhMcIndicatorData(McIndicatorDataSearchCondition condition, int limit, int offset) => Search<McIndicatorData>(condition, limit, offset);
        public SearchResult<Photo> SearchDwhPhoto(PhotoSearchCondition condition, int limit, int offset) => Search<Photo>(condition, limit, offset);
        public SearchResult<CuttingCondition3> SearchDwhCuttingCondition3(CuttingConditionSearchCondition condition, int limit, int offset) => Search<CuttingCondition3>(condition, limit, offset);

        public SearchResult<CuttingCondition3> SearchDwhLatestCuttingCondition3(CuttingConditionSearchCondition condition, int limit, int offset) =>
            Latest(SearchDwhCuttingCondition3(condition, int.MaxValue, 0).ResultList, x => x.McId, x => x.Date, limit, offset);

        public SearchResult<CuttingChipsChange> SearchDwhCuttingChipsChange(CuttingChipsChangeSearchCondition condition, int limit, int offset) => Search<CuttingChipsChange>(condition, limit, offset);
        public SearchResult<ImageJudge> SearchDwhImageJudge(ImageJudgeSearchCondition condition, int limit, int offset) => Search<ImageJudge>(condition, limit, offset);
        public SearchResult<MeasStartEnd> SearchDwhMeasStartEnd(MeasStartEndSearchCondition condition, int limit, int offset) => Search<MeasStartEnd>(condition, limit, offset);

        /// <summary> Part name, number, process and program of the process ends found. </summary>
        public List<PipeProcessInfo> SearchDwhProcessInfoList(ProcessEndSearchCondition condition) => Find<PipeProcessInfo>(nameof(ProcessEnd), condition);

        /// <summary> An alarm as the logger's CSV row: machine id first, message and time (yyyyMMdd HHmmss) at 7 and 8. </summary>
        public void AddAlarm(List<string> row) => Put(nameof(Alarm), null, Make<Alarm>(new {
            McId = row[0], Message = row[7], Date = DateTime.ParseExact(row[8], "yyyyMMdd HHmmss", CultureInfo.InvariantCulture),
        }));

        /// <summary> The photo file (kind PhotoFile: McId, PhotoId, IsDriveRecorder, FileName, Bytes); Exist false when there is none. </summary>
        public GetPhotoFileResult GetPhotoFile(GetPhotoFileArgs args) =>
            Find<GetPhotoFileResult>("PhotoFile", new { args.McId, args.PhotoId, args.IsDriveRecorder })
                .Select(x => { x.Exist = true; return x; }).FirstOrDefault() ?? new GetPhotoFileResult { Exist = false };

        /// <summary> The files of the photo's image judgements (kind ImageJudgeFile: McId, PhotoId, ImageJudgeId, FileName, Bytes). </summary>
        public GetImageJudgeFilesResult GetImageJudgeFiles(GetImageJudgeFilesArgs args) =>
            Make<GetImageJudgeFilesResult>(new { Items = Find<object>("ImageJudgeFile", new { args.McId, args.PhotoId, args.ImageJudgeId }) });

        public Dictionary<QualityDataKey, bool> SearchQualityDataExists(List<QualityDataKey> keys)
        {
            var found = Find<QualityDataKey>("QualityData", new { McIds = keys.Select(x => x.McId).Distinct().ToList() });
            return keys.Distinct().ToDictionary(x => x, x => found.Any(f => f.McId == x.McId && f.StartDate == x.StartDate));
        }

        public List<Parts3DData> Get3DPartsDataListByPartsNums(List<string> partsNums) => Find<Parts3DData>(nameof(Parts3DData), new { PartsNums = partsNums });
        public List<Machine3DData> ReadMachine3DDatas(List<string> mcIds) => Find<Machine3DData>(nameof(Machine3DData), new { McIds = mcIds });
        public WeldingCoefficient GetWeldingCoefficientByKey(WeldingCoefficientKey key) => Find<WeldingCoefficient>(nameof(WeldingCoefficient), key).FirstOrDefault();
    }
}
