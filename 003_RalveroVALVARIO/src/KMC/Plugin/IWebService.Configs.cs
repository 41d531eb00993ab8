/*
 * Part of the service interface for AI settings: chip detection, image AI alarms, tool wear,
 * object AI projects and images, learning result infos, multi-machine auto learning, and welder
 * abnormality configs. Most groups follow a get, update and delete pattern with typed argument
 * objects. Learning jobs are started and cancelled by config or project id.
 */
using System.Collections.Generic;
using GalleVio;
using GalleVio.Ai;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;

namespace Ralvero.Valvario.KMC.Plugin
{
    public partial interface IWebService
    {
        List<ChipDetectionConfig> GetChipDetectionConfigs(GetChipDetectionConfigArgs args);
        void UpdateChipDetectionConfigs(UpdateChipDetectionConfigArgs args);
        void DeleteChipDetectionConfigs(DeleteChipDetectionConfigArgs args);
        List<ImageAiAlarmConfig> GetImageAiAlarmConfigs(GetImageAiAlarmConfigArgs args);
        void UpdateImageAiAlarmConfigs(UpdateImageAiAlarmConfigArgs args);
        void DeleteImageAiAlarmConfigs(DeleteImageAiAlarmConfigArgs args);
        GetImageAiAlarmResultResult GetImageAiAlarmResult(string configId);
        void StartImageAiLearning(string configId);
        void CancelImageAiLearning(string configId);
        List<ToolWearConfig> GetToolWearConfigs(GetToolWearConfigArgs args);
        void UpdateToolWearConfigs(UpdateToolWearConfigArgs args);
        void DeleteToolWearConfigs(DeleteToolWearConfigArgs args);
        void AddObjectAiLearnProject(AddObjectAiLearnProjectArgs args);
        void UpdateObjectAiLearnProject(UpdateObjectAiLearnProjectArgs args);
        List<ObjectAiLearnProjectConfig> GetObjectAiLearnProjcets(GetObjectAiLearnProjectsArgs args);
        void DeleteObjectAiLearnProject(DeleteObjectAiLearnProjectArgs args);
        void AddObjectAiLearnImages(AddObjectAiLearnImagesArgs args);
        List<ObjectAiLearnImageConfig> GetObjectAiLearnImageConfigs(GetObjectAiLearnImageConfigsArgs args);
        void UpdateObjectAiLearnImageConfigs(UpdateObjectAiLearnImageConfigsArgs args);
        void DeleteObjectAiLearnImages(DeleteObjectAiLearnImagesArgs args);
        List<ReadObjectAiLearnImageFileResult> ReadObjectAiLearnImageFiles(ReadObjectAiLearnImageFilesArgs args);
        /// <summary>
        /// Object AI learning is started and cancelled by project id, whereas the image AI calls
        /// take a config id.
        /// </summary>
        void StartObjectAiLearning(string projectId);
        void CancelObjectAiLearning(string projectId);
        List<ObjectAiLearnResult> GetObjectAiLearnResults(GetObjectAiLearnResultsArgs args);
        ReadObjectAiLearnModelFileResult ReadObjectAiLearnModelFile(ReadObjectAiLearnModelFileArgs args);
        List<LearningResultInfo> GetAiLearningResultInfos();
        /// <summary>
        /// The abnormal detection plugin treats a null result as no config sent yet and creates a
        /// new one with this id.
        /// </summary>
        MultiAutoLearningConfig GetMultiAutoLearningConfig(string id);
        MultiAutoLearningInfo GetMultiAutoLearningInfo(string id);
        /// <summary>
        /// The plugin passes its edited config and the machines that learn anew, then keeps a clone
        /// of that config as the last sent one.
        /// </summary>
        void StartMultiAutoLearning(MultiAutoLearningConfig config, List<string> reLearningMcIds);
        List<WelderAbnormalPreDetConfig> GetWelderAbnormalPreDetConfigs(GetWelderAbnormalPreDetConfigsArgs args);
        List<WelderAbnormalDetExpInfo> GetWelderAbnormalDetExpInfoList();
        List<WelderAbnormalDetData> SearchWelderAbnormalDetData(SearchWelderAbnormalDetDataArgs args);
        /// <summary>
        /// Takes the configs as a plain list rather than an args object.
        /// </summary>
        void UpdateWelderAbnormalAndonConfigs(List<WelderAbnormalPreDetConfig> configs);
    }
}
