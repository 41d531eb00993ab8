/*
 * Declares the remaining plug-in service calls as plain request and response signatures. They
 * cover reading and comparing server files, per-program update records, material and tool master
 * lists, and per-machine tool life, state and schedules. Data-sharing and disclosure settings,
 * cycle-time and production-schedule searches, and debug and performance actions are here too. The
 * schedule search is the one call split in two, a start that returns a string and a wait that
 * returns the list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;

namespace Ralvero.Valvario.KMC.Plugin
{
    public partial interface IWebService
    {
        List<ServerFileReadData2> CompareAndReadFiles(IList<ClientFileInfo> fileInfos, string rootDir, bool writeFiles, bool forRefresh);
        List<ServerFileReadData2> ReadDriverFolder(string folder);
        List<ServerFileInfo> SearchFileInfos(string dir, bool allLevels, bool withData);
        void ReadOpcServerInstaller(FileInfo file);
        /// <summary>
        /// ReadLatestToolFile and WriteToolManageFile take the same machine id and path and report
        /// only success or failure as a bool.
        /// </summary>
        bool ReadLatestToolFile(string mcId, string path);
        bool WriteToolManageFile(string mcId, string path);
        byte[] GetChatAttachment(GetChatAttachmentArgs args);
        GetHumanDetectVideoResult GetHumanDetectVideo(GetHumanDetectVideoArgs args);
        List<UpdateInfo> ReadUpdateInfo(string program);
        void WriteUpdateInfo(string program, UpdateInfo info);
        /// <summary>
        /// RemoveUpdateInfo takes the same program key and UpdateInfo as WriteUpdateInfo, and
        /// ReadUpdateInfo returns a list for one program.
        /// </summary>
        void RemoveUpdateInfo(string program, UpdateInfo info);
        UserLocation GetUserLocation();
        List<WorkMaterial> GetDbWorkMaterials();
        List<UserUsageMaterial> GetMaterialUsageList();
        List<WorkMaterialCategory> GetAllWorkCategory();
        void AddCustomWorkMaterial(WorkMaterial material);
        List<ToolCategory> GetToolCategory();
        List<ToolSubcategory> GetToolSubcategory();
        List<ToolManufacture> GetToolManufacture();
        List<ToolSubstrate> GetToolSubstrate();
        List<PartsNoFormat> GetRelationPartsNoFormatList();
        List<SpecificCutForceKcInfo> GetAllSpecificCutForceKcInfos();
        List<ChipDischargeExpressionInfo> GetAllChipDischargeExpressionInfos();
        void ToolLifeUpdate(string mcId, List<ToolLife> lifeList);
        /// <summary>The tool lives last sent by ToolLifeUpdate for the machine.</summary>
        List<ToolLife> GetToolLife(string mcId);
        void SetMcStateDetails(McStateDetail detail);
        List<MachinerySchedule> SearchMachinerySchedule(SearchMachineryScheduleArgs args);
        List<McToolWearRate> SearchMcToolWearRate(SearchMcToolWearRateArgs args);
        McMaintenanceItemSearchResult SearchMcMaintenanceItem(McMaintenanceItemSearchCondition condition);
        List<DataAttributeInfo> GetDataAttributeInfos();
        List<ShareAttributeInfo> GetDataShareList();
        List<ShareAttributeInfo> GetAllDataShareList();
        List<DataDisclosureInfo> GetDataDisclosuresToMachineMaker();
        /// <summary>
        /// Each disclosure setting is read and written as a whole list, with one get and set pair
        /// for machine makers and one for tool makers.
        /// </summary>
        void SetDataDisclosuresToMachineMaker(List<DataDisclosureInfo> list);
        List<DataDisclosureInfo> GetDataDisclosuresToToolMaker();
        void SetDataDisclosuresToToolMaker(List<DataDisclosureInfo> list);
        OperationRateThreshold GetOperationRateThresholds();
        void UpdateOperationRateThresholds(OperationRateThreshold threshold);
        List<CycleTimeAnalysisInfo> SearchCycleTimeAnalysisInfos(CycleTimeAnalysisSearchCondition condition);
        List<CycleTimeAnalysisHistoryData> SearchCycleTimeHistory(SearchCycleTimeHistoryArgs args);
        void DeleteCycleTimeData(DeleteCycleTimeAnalysisDataArgs args);
        List<ProductionScheduleCsvInfo> GetProductionScheduleCsvInfos();
        void UpdateProductionScheduleCsvInfos(List<ProductionScheduleCsvInfo> infos);
        void DeleteProductionScheduleCsvInfos(List<ProductionScheduleCsvInfo> infos);
        /// <summary>
        /// Only a string comes back here; the ScheduleDataList itself comes from
        /// WaitSearchScheduleData, which takes a task id string.
        /// </summary>
        string SearchScheduleData(GetAutomaticProductionDataArgs args);
        ScheduleDataList WaitSearchScheduleData(string taskId);
        GetWorkIdScheduleResult GetWorkIdSchedule(string mcId);
        void SetWorkIdSchedule(SetWorkIdScheduleArgs args);
        LoadViewsResult GetLoadViewData(LoadViewsArgs args);
        /// <summary>
        /// Returns the same paged wrapper as the warehouse searches, with ResultList, Count and
        /// Message.
        /// </summary>
        SearchResult<UnusualPcOff> SearchUnusualPcOffHistory(UnusualPcOffSearchCondition condition);
        /// <summary>
        /// The parameters go as untyped objects, so their number and types for a key are not
        /// checked at compile time.
        /// </summary>
        Stream GetDebugActionStream(string key, List<object> parameters);
        StartPerformanceCheckResult StartPerformanceCheck(StartPerformanceCheckArgs args);
    }
}
