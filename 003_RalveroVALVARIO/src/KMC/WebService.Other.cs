/*
 * Serves stored files as ServerFileReadData2 and writes them to disk on the client, and keeps tool
 * files under Tools\<machine id> with a timestamped name per upload. It reads and writes the other
 * records by kind and id, most with no change. The update-info, schedule-edit and
 * performance-check members shape or check their data first. File paths go through the same Norm
 * and FilePaths helpers as the server-file members of the class, so they match case-insensitively
 * with backslashes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;
using Newtonsoft.Json.Linq;

namespace Ralvero.Valvario.KMC
{
    // Server files (File, id = path: Path, LastWriteDate, Data), documents (McDocumentInfo and
    // McDocument, id = document id), update infos (UpdateInfo, id = program/version), master tables
    // and the other records read and written as they are (a kind per type).
    public partial class WebService
    {
        #region files
        /// <summary>
        /// Builds the read result from the stored record, or a result with Exists false for a
        /// missing path. Length is estimated from the Base64 text of Data at three bytes per four
        /// characters: 8 characters give 6.
        /// </summary>
        private ServerFileReadData2 ReadFile(string path) => Make<ServerFileReadData2>(Get<JObject>("File", Norm(path)) is { } f
            ? new { Info = new { Path = (string)f["Path"], Exists = true, LastWriteDate = f["LastWriteDate"], Length = ((string)f["Data"] ?? "").Length * 3 / 4 }, Values = f["Data"] }
            : (object)new { Info = new { Path = path, Exists = false } });

        /// <summary> The server files newer than the client's copies (or that the client lacks), written under rootDir when writeFiles. </summary>
        public List<ServerFileReadData2> CompareAndReadFiles(IList<ClientFileInfo> fileInfos, string rootDir, bool writeFiles, bool forRefresh)
        {
            // Keeps a file when the client lacks it, when the server lacks it (returned with
            // Exists false), or when the client copy is older than the server one.
            var ret = fileInfos.Select(x => (client: x, server: ReadFile(x.Path)))
                .Where(x => !x.client.Exists || !x.server.Info.Exists || x.client.LastWriteDate < x.server.Info.LastWriteDate).Select(x => x.server).ToList();
            // Only files the server has are written; the missing ones are just reported back.
            if (writeFiles) ret.Where(x => x.Info.Exists).ToList().ForEach(x => CreateFileFromFileData(new DirectoryInfo(rootDir), x, false));
            return ret;
        }

        /// <summary> Writes the file's bytes to its path under dir (an existing file is kept when keepExisting) and sets its File. </summary>
        public static void CreateFileFromFileData(DirectoryInfo dir, ServerFileReadData2 data, bool keepExisting)
        {
            // Leading separators are trimmed because Path.Combine would otherwise treat the stored
            // path as rooted and drop dir.
            var path = Path.Combine(dir.FullName, data.Info.Path.Replace('\\', Path.DirectorySeparatorChar).TrimStart(Path.DirectorySeparatorChar));
            if (keepExisting && File.Exists(path)) return;
            // Creates the folder, writes the bytes and sets data.File, all inside
            // LockForFileAccess.
            LockForFileAccess(() => {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllBytes(path, data.Values);
                data.File = new FileInfo(path);
            });
        }

        /// <summary>
        /// Takes every file at any depth below the folder and reads each one in full, bytes
        /// included.
        /// </summary>
        public List<ServerFileReadData2> ReadDriverFolder(string folder) =>
            FilePaths().Where(x => Norm(x).StartsWith(Norm(folder) + "\\", StringComparison.OrdinalIgnoreCase)).Select(ReadFile).ToList();

        /// <summary>
        /// Without allLevels, a path is kept only when no backslash follows dir, which means
        /// directly in it. Only the Info part of each file is returned.
        /// </summary>
        public List<ServerFileInfo> SearchFileInfos(string dir, bool allLevels, bool withData) =>
            FilePaths().Where(x => Norm(x).StartsWith(Norm(dir) + "\\", StringComparison.OrdinalIgnoreCase)
                && (allLevels || !Norm(x).Substring(Norm(dir).Length + 1).Contains("\\"))).Select(x => ReadFile(x).Info).ToList();

        /// <summary>
        /// Writes the first file found under OpcServer, or throws NotFound when that folder has
        /// none.
        /// </summary>
        public void ReadOpcServerInstaller(FileInfo file) => File.WriteAllBytes(file.FullName,
            (ReadDriverFolder("OpcServer").FirstOrDefault() ?? throw new WebServiceException("NotFound", "OpcServer")).Values);

        /// <summary> Downloads the newest tool file of the machine (files under Tools\&lt;mcId&gt;) to path. </summary>
        public bool ReadLatestToolFile(string mcId, string path)
        {
            // Picks the file with the latest LastWriteDate among all uploads for the machine.
            var latest = ReadDriverFolder("Tools\\" + mcId).OrderByDescending(x => x.Info.LastWriteDate).FirstOrDefault();
            if (latest == null) return false;
            // GetFullPath makes sure a bare file name still has a folder for CreateDirectory.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllBytes(path, latest.Values);
            return true;
        }

        public bool WriteToolManageFile(string mcId, string path)
        {
            // A timestamp prefix puts each upload under its own id, so earlier uploads are kept
            // and ReadLatestToolFile picks the newest.
            var name = $"Tools\\{mcId}\\{DateTime.Now:yyyyMMdd_HHmmss}_{Path.GetFileName(path)}";
            Put("File", name, new { Path = name, LastWriteDate = DateTime.Now, Data = File.ReadAllBytes(path) });
            return true;
        }
        #endregion

        /// <summary>
        /// The id joins thread, message and attachment, for example "T/M/A"; when no attachment is
        /// stored it throws NotFound.
        /// </summary>
        public byte[] GetChatAttachment(GetChatAttachmentArgs args) =>
            Get<byte[]>("ChatAttachment", $"{args.ThreadId}/{args.MessageId}/{args.AttachmentId}") ?? throw new WebServiceException("NotFound", args.AttachmentId);

        public GetHumanDetectVideoResult GetHumanDetectVideo(GetHumanDetectVideoArgs args)
        {
            // Exist is not part of the stored record; it is set true on a found video, and a new
            // result with false is returned otherwise.
            var video = Find<GetHumanDetectVideoResult>("HumanDetectVideo", new { args.HumanDetectMcId, args.Date }).FirstOrDefault();
            if (video != null) video.Exist = true;
            return video ?? new GetHumanDetectVideoResult { Exist = false };
        }

        public List<UpdateInfo> ReadUpdateInfo(string program) => Find<UpdateInfo>(nameof(UpdateInfo), new { Program = program });
        /// <summary>
        /// Adds Program to the info's JSON before storing, so ReadUpdateInfo can find it by
        /// program. The id is program/version, so the same version replaces the earlier one.
        /// </summary>
        public void WriteUpdateInfo(string program, UpdateInfo info) => Put(nameof(UpdateInfo), $"{program}/{info.Version}", Make<UpdateInfo>(Merge(info, new { Program = program })));
        public void RemoveUpdateInfo(string program, UpdateInfo info) => Delete(nameof(UpdateInfo), $"{program}/{info.Version}");

        private static JObject Merge(object o, object more)
        {
            // The cast expects o to serialize to a JSON object.
            var j = (JObject)ToJson(o);
            // Properties of more are written into j, replacing ones with the same name.
            j.Merge(ToJson(more));
            return j;
        }

        /// <summary>
        /// Keyed by the login user; a user with no record gets a new, empty UserLocation.
        /// </summary>
        public UserLocation GetUserLocation() => Get<UserLocation>(nameof(UserLocation), OperationUserName) ?? new UserLocation();
        public List<WorkMaterial> GetDbWorkMaterials() => Find<WorkMaterial>(nameof(WorkMaterial));
        public List<LoggerTool> GetLoggerTools(string mcId) => Find<LoggerTool>(nameof(LoggerTool), new { McId = mcId });
        public List<UsageInfo> GetUsageInfos() => Find<UsageInfo>(nameof(UsageInfo));
        public List<UserUsageMaterial> GetMaterialUsageList() => Find<UserUsageMaterial>(nameof(UserUsageMaterial), new { User = OperationUserName });
        public List<WorkMaterialCategory> GetAllWorkCategory() => Find<WorkMaterialCategory>(nameof(WorkMaterialCategory));
        public void AddCustomWorkMaterial(WorkMaterial material)
        {
            // The id is set on the caller's object before the put.
            if (string.IsNullOrEmpty(material.Id)) material.Id = NewId();
            Put(nameof(WorkMaterial), material.Id, material);
        }
        public List<ToolCategory> GetToolCategory() => Find<ToolCategory>(nameof(ToolCategory));
        public List<ToolSubcategory> GetToolSubcategory() => Find<ToolSubcategory>(nameof(ToolSubcategory));
        public List<ToolManufacture> GetToolManufacture() => Find<ToolManufacture>(nameof(ToolManufacture));
        public List<ToolSubstrate> GetToolSubstrate() => Find<ToolSubstrate>(nameof(ToolSubstrate));
        public List<PartsNoFormat> GetRelationPartsNoFormatList() => Find<PartsNoFormat>(nameof(PartsNoFormat));
        public List<SpecificCutForceKcInfo> GetAllSpecificCutForceKcInfos() => Find<SpecificCutForceKcInfo>(nameof(SpecificCutForceKcInfo));
        public List<ChipDischargeExpressionInfo> GetAllChipDischargeExpressionInfos() => Find<ChipDischargeExpressionInfo>(nameof(ChipDischargeExpressionInfo));
        /// <summary>
        /// The whole list is one record per machine, replaced as a whole.
        /// </summary>
        public void ToolLifeUpdate(string mcId, List<ToolLife> lifeList) => Put(nameof(ToolLife), mcId, lifeList);
        public List<ToolLife> GetToolLife(string mcId) => Get<List<ToolLife>>(nameof(ToolLife), mcId) ?? new List<ToolLife>();
        public void SetMcStateDetails(McStateDetail detail) => Put(nameof(McStateDetail), detail.McId, detail);
        public List<MachinerySchedule> SearchMachinerySchedule(SearchMachineryScheduleArgs args) => Find<MachinerySchedule>(nameof(MachinerySchedule), args);
        public List<McToolWearRate> SearchMcToolWearRate(SearchMcToolWearRateArgs args) => Find<McToolWearRate>(nameof(McToolWearRate), args);

        /// <summary> The maintenance items of the machines by machine id and their recorded inspections (kind McInspection) by maintenance id. </summary>
        public McMaintenanceItemSearchResult SearchMcMaintenanceItem(McMaintenanceItemSearchCondition condition)
        {
            // Both kinds are filtered by the same machine selection.
            var filter = new { condition.McIdFilterEnabled, condition.SelectedMcIdList };
            return Make<McMaintenanceItemSearchResult>(new {
                McMaintenanceItems = Find<JObject>("McMaintenanceItem", filter).GroupBy(x => (string)x["McId"]).ToDictionary(x => x.Key, x => x.ToList()),
                McInspections = Find<JObject>("McInspection", filter).GroupBy(x => (string)x["MaintenanceId"]).ToDictionary(x => x.Key, x => x.ToList()),
            });
        }

        public List<DataAttributeInfo> GetDataAttributeInfos() => Find<DataAttributeInfo>(nameof(DataAttributeInfo), new { User = OperationUserName });
        /// <summary> The attribute shares given to this login (User2; User1, the giver, encrypted with the login id) and, apart, the shares of all data (User1 plain). </summary>
        public List<ShareAttributeInfo> GetDataShareList() => Find<ShareAttributeInfo>(nameof(ShareAttributeInfo), new { User2 = OperationUserName });
        /// <summary>
        /// The shares of all data, read from the AllDataShare kind.
        /// </summary>
        public List<ShareAttributeInfo> GetAllDataShareList() => Find<ShareAttributeInfo>("AllDataShare");
        public List<DataDisclosureInfo> GetDataDisclosuresToMachineMaker() => Get<List<DataDisclosureInfo>>("DataDisclosureToMachineMaker", OperationUserName) ?? new List<DataDisclosureInfo>();
        public void SetDataDisclosuresToMachineMaker(List<DataDisclosureInfo> list) => Put("DataDisclosureToMachineMaker", OperationUserName, list);
        public List<DataDisclosureInfo> GetDataDisclosuresToToolMaker() => Get<List<DataDisclosureInfo>>("DataDisclosureToToolMaker", OperationUserName) ?? new List<DataDisclosureInfo>();
        public void SetDataDisclosuresToToolMaker(List<DataDisclosureInfo> list) => Put("DataDisclosureToToolMaker", OperationUserName, list);
        /// <summary> The one record of the thresholds (a put with an empty id would make a new record each time). </summary>
        public OperationRateThreshold GetOperationRateThresholds() => Get<OperationRateThreshold>(nameof(OperationRateThreshold), "Default") ?? new OperationRateThreshold();
        /// <summary>
        /// Always the Default id, the same one GetOperationRateThresholds reads.
        /// </summary>
        public void UpdateOperationRateThresholds(OperationRateThreshold threshold) => Put(nameof(OperationRateThreshold), "Default", threshold);

        public List<CycleTimeAnalysisInfo> SearchCycleTimeAnalysisInfos(CycleTimeAnalysisSearchCondition condition) => Find<CycleTimeAnalysisInfo>(nameof(CycleTimeAnalysisInfo), condition);
        public List<CycleTimeAnalysisHistoryData> SearchCycleTimeHistory(SearchCycleTimeHistoryArgs args) => Find<CycleTimeAnalysisHistoryData>(nameof(CycleTimeAnalysisHistoryData), args);
        /// <summary>
        /// Deletes each id in turn; an id that does not exist is passed to Delete like any other.
        /// </summary>
        public void DeleteCycleTimeData(DeleteCycleTimeAnalysisDataArgs args) => args.Ids.ForEach(x => Delete(nameof(CycleTimeAnalysisInfo), x));
        public List<ProductionScheduleCsvInfo> GetProductionScheduleCsvInfos() => Find<ProductionScheduleCsvInfo>(nameof(ProductionScheduleCsvInfo));
        /// <summary>
        /// Each info is put under its own Id, so the info has to carry one.
        /// </summary>
        public void UpdateProductionScheduleCsvInfos(List<ProductionScheduleCsvInfo> infos) => infos.ForEach(x => Put(nameof(ProductionScheduleCsvInfo), x.Id, x));
        public void DeleteProductionScheduleCsvInfos(List<ProductionScheduleCsvInfo> infos) => infos.ForEach(x => Delete(nameof(ProductionScheduleCsvInfo), x.Id));

        /// <summary> Files the search; WaitSearchScheduleData gives the schedule data the server holds for it (kind ScheduleDataList, id = schedule id). </summary>
        public string SearchScheduleData(GetAutomaticProductionDataArgs args) => Put("ScheduleSearchTask", null, args);

        /// <summary>
        /// Returns the schedule data of the TargetScheduleId filed by SearchScheduleData, or an
        /// empty list when the server holds none for it.
        /// </summary>
        public ScheduleDataList WaitSearchScheduleData(string taskId)
        {
            // An unknown or already collected task id throws NotFound.
            var args = Get<GetAutomaticProductionDataArgs>("ScheduleSearchTask", taskId) ?? throw new WebServiceException("NotFound", taskId);
            // The task is deleted once read, so a second wait on the same id fails.
            Delete("ScheduleSearchTask", taskId);
            return Get<ScheduleDataList>(nameof(ScheduleDataList), args.TargetScheduleId) ?? new ScheduleDataList();
        }

        /// <summary>
        /// A machine with no stored schedule gets an empty one.
        /// </summary>
        public GetWorkIdScheduleResult GetWorkIdSchedule(string mcId) =>
            new GetWorkIdScheduleResult { McId = mcId, Schedule = Get<WorkIdSchedule>(nameof(WorkIdSchedule), mcId) ?? new WorkIdSchedule() };

        /// <summary> Replaces the machine's schedule; refused when it changed since PrevSchedule was read. </summary>
        public void SetWorkIdSchedule(SetWorkIdScheduleArgs args)
        {
            // PrevSchedule is compared as JSON, so it has to match the stored schedule field for
            // field, UpdatedDate included.
            var a = (JObject)ToJson(args);
            // When no schedule is stored yet, the check below is skipped.
            var stored = Get<JToken>("WorkIdSchedule", args.McId);
            if (stored != null && !JToken.DeepEquals(stored, a["PrevSchedule"]))
                throw new WebServiceException("AlreadyEdited", "The schedule was changed by someone else.");
            // The new UpdatedDate is part of what gets stored, so the next caller's PrevSchedule
            // has to include it.
            args.Schedule.UpdatedDate = DateTime.Now;
            Put("WorkIdSchedule", args.McId, args.Schedule);
        }

        /// <summary> A machine without statistics gets none, of the raw-value kind (LoadView draws a kind that has a graph type). </summary>
        public LoadViewsResult GetLoadViewData(LoadViewsArgs args) =>
            Find<LoadViewsResult>("LoadView", args).FirstOrDefault() ?? new LoadViewsResult { MeasValueType = GalleVio.LoadViews.LoadMeasValueType.CutTorqueCutForce };

        /// <summary>
        /// int.MaxValue as the limit with offset 0 asks for every match in one page.
        /// </summary>
        public SearchResult<UnusualPcOff> SearchUnusualPcOffHistory(UnusualPcOffSearchCondition condition) => Search<UnusualPcOff>(condition, int.MaxValue, 0);

        /// <summary> Debug action: the records of the kind named by key, as JSON. </summary>
        public Stream GetDebugActionStream(string key, List<object> parameters) =>
            new MemoryStream(Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(Find<object>(key))));

        /// <summary> Times the round trips to the server's store; lines given are added to the program's server log of the day. </summary>
        public StartPerformanceCheckResult StartPerformanceCheck(StartPerformanceCheckArgs args)
        {
            // The log lines are written before timing starts.
            if (args.ServerLogLines.Count > 0) AppendServerLog(args.ServerLogLines);
            // Runs n full reads of the kind and records each one's elapsed milliseconds. For n = 3
            // the result is three times; for n = 0 it is an empty list.
            List<long> Times(int n, string kind) => Enumerable.Range(0, n).Select(_ => { var sw = Stopwatch.StartNew(); Find<object>(kind); return sw.ElapsedMilliseconds; }).ToList();
            // Each store is timed on one kind: ProcessEnd for the data warehouse, MachineInfo for
            // the database and File for blobs.
            return Make<StartPerformanceCheckResult>(new {
                Success = true, Errs = new List<string>(),
                DwhTimes = Times(args.DwhCheckCount, nameof(ProcessEnd)), DbTimes = Times(args.DbCheckCount, "MachineInfo"), BlobTimes = Times(args.BlobCheckCount, "File"),
            });
        }
    }
}
