/*
 * Binds the base settings sequence to the tool-wear config service calls and tool-wear edit
 * sequence. Updates and deletes each wrap a single config or id in a one-item list for the
 * service.
 */
using System.Collections.Generic;
using Ralvero.VALVARIO.KMLL.Configs;
using Ralvero.VALVARIO.ViewerPluginBase;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.RemoteCameraPlugin
{
    internal class ToolWearSeq : ConfigSeqBase
    {
        protected override ConfigEditSeqBase CreateEditSeq() => new ToolWearEditSeq();

        /// <summary>
        /// Builds the request from the instance's `Config.McIds`.
        /// </summary>
        protected override IEnumerable<IImageJudgeConfig> GetConfigs(List<string> mcIds) =>
            Program.Viewer.Service.GetToolWearConfigs(new GetToolWearConfigArgs() { McIds = Config.McIds });

        /// <summary>
        /// The `as` cast puts null in the list if the config is not a `ToolWearConfig`.
        /// </summary>
        protected override void UpdateConfigs(IImageJudgeConfig config) =>
            Program.Viewer.Service.UpdateToolWearConfigs(new UpdateToolWearConfigArgs() { Configs = new List<ToolWearConfig> { config as ToolWearConfig } });

        protected override void DeleteConfigs(string id) =>
            Program.Viewer.Service.DeleteToolWearConfigs(new DeleteToolWearConfigArgs() { Ids = new List<string>() { id } });

        public override ImageJudgeType ImageJudgeType => ImageJudgeType.ToolWear;
    }
}
