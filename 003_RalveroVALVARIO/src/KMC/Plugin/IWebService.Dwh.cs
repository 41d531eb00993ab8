/*
 * Part of the service interface for the Dwh searches. Most calls take a typed condition plus a
 * limit and offset for paging, and return a SearchResult of one record type. A few calls fetch
 * files or existence flags instead.
 */
using System.Collections.Generic;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;

namespace Ralvero.Valvario.KMC.Plugin
{
    public partial interface IWebService
    {
        /// <summary>
        /// The learning process page calls this with limit int.MaxValue and offset 0 to get every
        /// match at once, then reads ResultList.
        /// </summary>
        SearchResult<ProcessEnd> SearchDwhProcessEnd(ProcessEndSearchCondition condition, int limit, int offset);
        SearchResult<ProcessPause> SearchDwhProcessPause(ProcessPauseSearchCondition condition, int limit, int offset);
        SearchResult<ProcessStart> SearchDwhProcessStart(ProcessStartSearchCondition condition, int limit, int offset);
        SearchResult<ProcessStop> SearchDwhProcessStop(ProcessStopSearchCondition condition, int limit, int offset);
        SearchResult<ProductionVolume> SearchDwhProductionVolume(ProductionVolumeSearchCondition condition, int limit, int offset);
        SearchResult<ToolingList> SearchDwhToolingList(ToolingListSearchCondition condition, int limit, int offset);
        SearchResult<WeldingCondition> SearchDwhWeldingCondition(WeldingConditionSearchCondition condition, int limit, int offset);
        /// <summary>
        /// Uses the same condition type as SearchDwhWeldingCondition.
        /// </summary>
        SearchResult<WeldingCondition> SearchDwhLatestWeldingCondition(WeldingConditionSearchCondition condition, int limit, int offset);
        SearchResult<AiAlarm> SearchDwhAiAlarm(AiAlarmSearchCondition condition, int limit, int offset);
        SearchResult<IAggregate> SearchDwhAggregate(AggregateSearchCondition condition, int limit, int offset);
        SearchResult<AnonymousCuttingCondition> SearchDwhAnonymousCuttingCondition(AnonymousCuttingConditionSearchCondition condition, int limit, int offset);
        SearchResult<McIndicatorData> SearchDwhMcIndicatorData(McIndicatorDataSearchCondition condition, int limit, int offset);
        SearchResult<Photo> SearchDwhPhoto(PhotoSearchCondition condition, int limit, int offset);
        SearchResult<CuttingCondition3> SearchDwhCuttingCondition3(CuttingConditionSearchCondition condition, int limit, int offset);
        /// <summary>
        /// Uses the same condition type as SearchDwhCuttingCondition3.
        /// </summary>
        SearchResult<CuttingCondition3> SearchDwhLatestCuttingCondition3(CuttingConditionSearchCondition condition, int limit, int offset);
        SearchResult<CuttingChipsChange> SearchDwhCuttingChipsChange(CuttingChipsChangeSearchCondition condition, int limit, int offset);
        SearchResult<ImageJudge> SearchDwhImageJudge(ImageJudgeSearchCondition condition, int limit, int offset);
        SearchResult<MeasStartEnd> SearchDwhMeasStartEnd(MeasStartEndSearchCondition condition, int limit, int offset);
        /// <summary>
        /// Takes the process-end condition but no limit or offset, and returns a plain list.
        /// </summary>
        List<PipeProcessInfo> SearchDwhProcessInfoList(ProcessEndSearchCondition condition);
        /// <summary>
        /// File fetches take args objects and return dedicated result types instead of a
        /// SearchResult.
        /// </summary>
        GetPhotoFileResult GetPhotoFile(GetPhotoFileArgs args);
        GetImageJudgeFilesResult GetImageJudgeFiles(GetImageJudgeFilesArgs args);
        /// <summary>
        /// Answers are keyed by QualityDataKey, so a caller looks up each of its keys in the
        /// returned dictionary.
        /// </summary>
        Dictionary<QualityDataKey, bool> SearchQualityDataExists(List<QualityDataKey> keys);
    }
}
