using System;
using System.Collections.Generic;
using System.Linq;
using GalleVio;
using GalleVio.Ai;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;
using Newtonsoft.Json.Linq;

namespace Ralvero.Valvario.KMC
{
    // Image judge configs (a kind per config type, id = config id) and their learning state
    // (ImageAiLearning, id = config id); object AI learning projects, images (ObjectAiLearnImageConfig
    // and ObjectAiLearnImageFile, id = image id), learning runs (ObjectAiLearnResult, id = project id)
    // and models (ObjectAiLearnModelFile, id = project id/file type), which the learning job puts there.
    // Auto learning of a learning result on other machines: its config (MultiAutoLearningConfig) and the
    // state of each machine (MultiAutoLearningInfo), id = learning result id; the learning job updates the states.
    public partial class WebService
    {
        /// <summary> Stores each config under its Id (a new one when it has none). </summary>
        private void PutConfigs<T>(IEnumerable<T> configs)
        {
            foreach (var c in configs)
            {
                var j = (JObject)ToJson(c);
                var id = string.IsNullOrEmpty((string)j["Id"]) ? NewId() : (string)j["Id"];
                j["Id"] = id;
                Put(typeof(T).Name, id, j);
            }
        }

        public List<ChipDetectionConfig> GetChipDetectionConfigs(GetChipDetectionConfigArgs args) => Find<ChipDetectionConfig>(nameof(ChipDetectionConfig), new { args.McIds });
        public void UpdateChipDetectionConfigs(UpdateChipDetectionConfigArgs args) => PutConfigs(args.Configs);
        public void DeleteChipDetectionConfigs(DeleteChipDetectionConfigArgs args) => args.Ids.ForEach(x => Delete(nameof(ChipDetectionConfig), x));
        public List<ImageAiAlarmConfig> GetImageAiAlarmConfigs(GetImageAiAlarmConfigArgs args) => Find<ImageAiAlarmConfig>(nameof(ImageAiAlarmConfig), new { args.McIds });
        public void UpdateImageAiAlarmConfigs(UpdateImageAiAlarmConfigArgs args) => PutConfigs(args.Configs);
        public void DeleteImageAiAlarmConfigs(DeleteImageAiAlarmConfigArgs args) => args.Ids.ForEach(x => Delete(nameof(ImageAiAlarmConfig), x));

        /// <summary> The outcome of the config's last learning run (kind ImageAiAlarmResult, put there by the learning job). </summary>
        public GetImageAiAlarmResultResult GetImageAiAlarmResult(string configId) =>
            Get<GetImageAiAlarmResultResult>("ImageAiAlarmResult", configId) ?? throw new WebServiceException("NotFound", configId);

        public void StartImageAiLearning(string configId) => Put("ImageAiLearning", configId, new { ConfigId = configId, State = "Requested", Date = Now, User = OperationUserName });
        public void CancelImageAiLearning(string configId) => Delete("ImageAiLearning", configId);
        public List<ToolWearConfig> GetToolWearConfigs(GetToolWearConfigArgs args) => Find<ToolWearConfig>(nameof(ToolWearConfig), new { args.McIds });
        public void UpdateToolWearConfigs(UpdateToolWearConfigArgs args) => PutConfigs(args.Configs);
        public void DeleteToolWearConfigs(DeleteToolWearConfigArgs args) => args.Ids.ForEach(x => Delete(nameof(ToolWearConfig), x));

        public void AddObjectAiLearnProject(AddObjectAiLearnProjectArgs args)
        {
            if (string.IsNullOrEmpty(args.Config.ProjectId)) args.Config.ProjectId = NewId();
            args.Config.IsSaved = true;
            Put(nameof(ObjectAiLearnProjectConfig), args.Config.ProjectId, args.Config);
        }

        public void UpdateObjectAiLearnProject(UpdateObjectAiLearnProjectArgs args) => Update(nameof(ObjectAiLearnProjectConfig), args.Config.ProjectId, args.Config);

        /// <summary> The projects, with the counts of their images and of those annotated. </summary>
        public List<ObjectAiLearnProjectConfig> GetObjectAiLearnProjcets(GetObjectAiLearnProjectsArgs args)
        {
            var projects = Find<ObjectAiLearnProjectConfig>(nameof(ObjectAiLearnProjectConfig), new { args.ProjectIds });
            foreach (var p in projects)
            {
                var images = GetObjectAiLearnImageConfigs(new GetObjectAiLearnImageConfigsArgs { ProjectId = p.ProjectId });
                p.ImageCount = images.Count;
                p.AnnotatedCount = images.Count(x => x.AnnotInfo?.IsAnnotated == true);
            }
            return projects;
        }

        public void DeleteObjectAiLearnProject(DeleteObjectAiLearnProjectArgs args)
        {
            DeleteObjectAiLearnImages(new DeleteObjectAiLearnImagesArgs {
                ImageIds = GetObjectAiLearnImageConfigs(new GetObjectAiLearnImageConfigsArgs { ProjectId = args.ProjectId }).Select(x => x.ImageId).ToList() });
            Delete(nameof(ObjectAiLearnResult), args.ProjectId);
            Delete(nameof(ObjectAiLearnProjectConfig), args.ProjectId);
        }

        /// <summary> Stores each image's file and a config naming it in the project. </summary>
        public void AddObjectAiLearnImages(AddObjectAiLearnImagesArgs args)
        {
            foreach (var item in args.Images)
            {
                var id = NewId();
                Put("ObjectAiLearnImageFile", id, new { ImageId = id, args.ProjectId, Bytes = item.FileBytes });
                Put(nameof(ObjectAiLearnImageConfig), id, Make<ObjectAiLearnImageConfig>(new {
                    ImageId = id, args.ProjectId, item.LocalFilePath, item.ImageSize, UploadDate = args.UploadDate == default(DateTimeOffset) ? DateTime.Now : args.UploadDate.LocalDateTime }));
            }
        }

        public List<ObjectAiLearnImageConfig> GetObjectAiLearnImageConfigs(GetObjectAiLearnImageConfigsArgs args) =>
            Find<ObjectAiLearnImageConfig>(nameof(ObjectAiLearnImageConfig), new { args.ProjectId });

        public void UpdateObjectAiLearnImageConfigs(UpdateObjectAiLearnImageConfigsArgs args) =>
            args.Configs.ForEach(x => Update(nameof(ObjectAiLearnImageConfig), x.ImageId, x));

        public void DeleteObjectAiLearnImages(DeleteObjectAiLearnImagesArgs args) => args.ImageIds.ForEach(x => {
            Delete(nameof(ObjectAiLearnImageConfig), x);
            Delete("ObjectAiLearnImageFile", x);
        });

        /// <summary> The image files in the order of the ids asked for (missing ones left out). </summary>
        public List<ReadObjectAiLearnImageFileResult> ReadObjectAiLearnImageFiles(ReadObjectAiLearnImageFilesArgs args) =>
            args.ImageIds.Select(x => Get<ReadObjectAiLearnImageFileResult>("ObjectAiLearnImageFile", x)).Where(x => x != null).Select(x => { x.Exist = true; return x; }).ToList();

        /// <summary> Files a learning run of the project for the learning job, which updates the result as it goes. </summary>
        public void StartObjectAiLearning(string projectId) => Put(nameof(ObjectAiLearnResult), projectId, Make<ObjectAiLearnResult>(new {
            ProjectId = projectId, LearnId = NewId(), State = ObjectAiLearnState.Learning, EpochProgress = 0,
            LearnCond = GetObjectAiLearnProjcets(new GetObjectAiLearnProjectsArgs { ProjectIds = new List<string> { projectId } }).FirstOrDefault()?.LearnCond,
        }));

        public void CancelObjectAiLearning(string projectId)
        {
            var result = Get<ObjectAiLearnResult>(nameof(ObjectAiLearnResult), projectId) ?? throw new WebServiceException("NotFound", projectId);
            result.State = ObjectAiLearnState.Cancel;
            Put(nameof(ObjectAiLearnResult), projectId, result);
        }

        public List<ObjectAiLearnResult> GetObjectAiLearnResults(GetObjectAiLearnResultsArgs args) =>
            Find<ObjectAiLearnResult>(nameof(ObjectAiLearnResult), new { args.ProjectIds });

        public ReadObjectAiLearnModelFileResult ReadObjectAiLearnModelFile(ReadObjectAiLearnModelFileArgs args)
        {
            var a = (JObject)ToJson(args);
            var file = Get<ReadObjectAiLearnModelFileResult>("ObjectAiLearnModelFile", $"{a["ProjectId"]}/{a["FileType"]}");
            if (file == null) return new ReadObjectAiLearnModelFileResult { Exist = false };
            file.Exist = true;
            return file;
        }

        public List<LearningResultInfo> GetAiLearningResultInfos() => Find<LearningResultInfo>(nameof(LearningResultInfo));

        /// <summary> The config last sent for the learning result; null when none was. </summary>
        public MultiAutoLearningConfig GetMultiAutoLearningConfig(string id) => Get<MultiAutoLearningConfig>(nameof(MultiAutoLearningConfig), id);

        public MultiAutoLearningInfo GetMultiAutoLearningInfo(string id) =>
            Get<MultiAutoLearningInfo>(nameof(MultiAutoLearningInfo), id) ?? new MultiAutoLearningInfo { Id = id };

        /// <summary>
        /// Stores the config and files a learning for each learning machine that has none yet or is to learn
        /// again; the machines no longer learning are dropped.
        /// </summary>
        public void StartMultiAutoLearning(MultiAutoLearningConfig config, List<string> reLearningMcIds)
        {
            Put(nameof(MultiAutoLearningConfig), config.Id, config);
            var info = GetMultiAutoLearningInfo(config.Id);
            info.Items = config.LearningMcIds.Select(mcId => info.Items.FirstOrDefault(x => x.McId == mcId && !reLearningMcIds.Contains(mcId))
                ?? new AutoLearningInfo { McId = mcId, State = AutoLearningState.Learning, StartDate = DateTime.Now }).ToList();
            Put(nameof(MultiAutoLearningInfo), config.Id, info);
        }
        public List<WelderAbnormalPreDetConfig> GetWelderAbnormalPreDetConfigs(GetWelderAbnormalPreDetConfigsArgs args) =>
            Find<WelderAbnormalPreDetConfig>(nameof(WelderAbnormalPreDetConfig), new { args.McIds });
        public List<WelderAbnormalDetExpInfo> GetWelderAbnormalDetExpInfoList() => Find<WelderAbnormalDetExpInfo>(nameof(WelderAbnormalDetExpInfo));
        // A machine's detection records (WelderAbnormalDetData, filed with their McId) ended within the period.
        public List<WelderAbnormalDetData> SearchWelderAbnormalDetData(SearchWelderAbnormalDetDataArgs args) =>
            Find<WelderAbnormalDetData>(nameof(WelderAbnormalDetData), new { args.McId, ProcessEndDateFrom = args.StartDate, ProcessEndDateTo = args.EndDate });
        // One pre-detection config a machine (id = McId), as GetWelderAbnormalPreDetConfigs reads them.
        public void UpdateWelderAbnormalAndonConfigs(List<WelderAbnormalPreDetConfig> configs) =>
            configs.ForEach(x => Put(nameof(WelderAbnormalPreDetConfig), x.McId, x));
    }
}
