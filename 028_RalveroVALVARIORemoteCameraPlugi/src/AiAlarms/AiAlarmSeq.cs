/*
 * Lists, updates and deletes image AI alarm configs through the viewer service, and gates the
 * actions that depend on learning state. Results open only after 学習完了, and セットアップ失敗 shows the
 * service's error. Cancelling is allowed only in 学習中, and editing only for a 学習完了 config. The
 * editing itself is handed to a new AiAlarmEditSeq.
 */
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLL.Configs;
using Ralvero.VALVARIO.ViewerPluginBase;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.VALVARIO.RemoteCameraPlugin.AiAlarms
{
    internal class AiAlarmSeq : ConfigSeqBase
    {
        protected override ConfigEditSeqBase CreateEditSeq()
        {
            return new AiAlarmEditSeq();
        }

        protected override IEnumerable<GalleVio.SqlServerModel.IImageJudgeConfig> GetConfigs(List<string> mcIds)
        {
            return Program.Viewer.Service.GetImageAiAlarmConfigs(new GetImageAiAlarmConfigArgs()
            {
                McIds = Config.McIds,
            });
        }

        protected override void UpdateConfigs(GalleVio.SqlServerModel.IImageJudgeConfig config)
        {
            Program.Viewer.Service.UpdateImageAiAlarmConfigs(new UpdateImageAiAlarmConfigArgs()
            {
                Configs = new List<ImageAiAlarmConfig>()
                {
                    config as ImageAiAlarmConfig,
                },
            });
        }

        /// <summary>
        /// Deletes one config by wrapping its id in a one-item list.
        /// </summary>
        protected override void DeleteConfigs(string id)
        {
            Program.Viewer.Service.DeleteImageAiAlarmConfigs(new DeleteImageAiAlarmConfigArgs()
            {
                Ids = new List<string>()
                {
                    id,
                },
            });
        }

        public override ImageJudgeType ImageJudgeType
        {
            get
            {
                return ImageJudgeType.AiAlarm;
            }
        }

        public override void ShowLeanResult(GalleVio.SqlServerModel.IImageJudgeConfig config)
        {
            // A config of another type becomes a blank ImageAiAlarmConfig, so the state checks run
            // on its default state.
            var aiAlarm = config as ImageAiAlarmConfig ?? new ImageAiAlarmConfig();
            if (aiAlarm.State == ImageAiAlarmLeanState.セットアップ失敗)
            {
                // Shows the full error message from the service's stored result for this config.
                Program.ShowErrMsgBox(Program.Viewer.Service.GetImageAiAlarmResult(config.Id).Error.FullMessage);
                return;
            }
            if (aiAlarm.State != ImageAiAlarmLeanState.学習完了)
            {
                MsgBox.Show(ResStr(1));
                return;
            }
            // Only a config in 学習完了 reaches this point; it opens ResultSeq with the config's
            // machine info.
            var seq = new ResultSeq();
            seq.ShowForm(aiAlarm, GetMcInfo(config.McId));
        }

        public override void CancelLean(GalleVio.SqlServerModel.IImageJudgeConfig config)
        {
            var aiAlarm = config as ImageAiAlarmConfig ?? new ImageAiAlarmConfig();
            // The cancel request goes to the service only in 学習中, and a toast then confirms it.
            if (aiAlarm.State != ImageAiAlarmLeanState.学習中)
            {
                MsgBox.Show(ResStr(2));
                return;
            }
            Program.Viewer.Service.CancelImageAiLearning(config.Id);
            Toast.Show(ResStr(3));
        }

        public override bool AutoRefreshConfigsEnabled
        {
            get
            {
                return true;
            }
        }

        public override void EditEnabled(string id)
        {
            // The id is looked up among the loaded Configs. An unknown id, or a config not in
            // 学習完了, shows a message and the base is never called.
            var config = Configs.FirstOrDefault(x => x.Id == id) as ImageAiAlarmConfig;
            if (config == null || config.State != ImageAiAlarmLeanState.学習完了)
            {
                MsgBox.Show(ResStr(4));
                return;
            }
            base.EditEnabled(id);
        }

        private static string ResStr(int no)
        {
            return ViewerPlugin.ResStr.Get("AiAlarmSeq", no);
        }
    }
}
