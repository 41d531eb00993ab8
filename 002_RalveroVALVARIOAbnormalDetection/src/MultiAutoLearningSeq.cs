using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalleVio.Ai;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.MideRa.Ai;

namespace Ralvero.VALVARIO.AbnormalDetectionAiPlugin
{
    /// <summary>
    /// 異常検知AI 自動作成: a learning result (Config.Id) is learnt again on other machines. Config is what is
    /// edited, PrevConfig what was last sent; ReLearningMcIds are the machines of PrevConfig that learn anew.
    /// </summary>
    public class MultiAutoLearningSeq
    {
        public MultiAutoLearningConfig Config { get; private set; } = new MultiAutoLearningConfig();

        public MultiAutoLearningConfig PrevConfig { get; private set; } = new MultiAutoLearningConfig();

        public List<string> ReLearningMcIds { get; set; } = new List<string>();

        public Dictionary<string, MachineInfo> McDic { get; private set; } = new Dictionary<string, MachineInfo>();

        public MultiAutoLearningInfo Info { get; private set; } = new MultiAutoLearningInfo();

        /// <summary>Takes the learning result's last sent config (a new one when none was) and its states.</summary>
        public void Load(LearningResultKey key)
        {
            PrevConfig = App.Service.GetMultiAutoLearningConfig(key.Id) ?? new MultiAutoLearningConfig { Id = key.Id };
            Config = (MultiAutoLearningConfig)PrevConfig.Clone();
            Config.DisplayName = key.Name;
            ReLearningMcIds = new List<string>();
            McDic = MachineInfo.GetMachineInfos().Distinct(x => x.McId).ToDictionary(x => x.McId);
            RefreshLearning();
        }

        public void SelectLearning(Form owner)
        {
            var info = LearningResultInfoMixIn.Select(owner, new LearningResultKey { Id = Config.Id, Name = Config.DisplayName }, false);
            if (info != null)
                Load(info.Key);
        }

        /// <summary>The machines left out stop learning.</summary>
        public void SelectMc(Form owner)
        {
            var mcs = MachineInfo.GetMachineInfos();
            var selected = mcs.SelectItemsAndSuccess(owner, false, mcs.Where(x => Config.McIds.Contains(x.McId)).ToList(), true);
            if (selected.IsFail)
                return;
            McDic = mcs.Distinct(x => x.McId).ToDictionary(x => x.McId);
            Config.McIds = selected.Value.Select(x => x.McId).ToList();
            Config.LearningMcIds = Config.LearningMcIds.Intersect(Config.McIds).ToList();
        }

        /// <summary>Cancel keeps the config as it was.</summary>
        public void EditConfig(Form owner)
        {
            var before = Config.Clone();
            if (new MultiAutoLearningConfigForm(this).ShowDialogAndDispose(owner) != DialogResult.OK)
                Config.CopyFrom(before);
        }

        public void Learn()
        {
            App.Service.StartMultiAutoLearning(Config, ReLearningMcIds);
            PrevConfig = (MultiAutoLearningConfig)Config.Clone();
            ReLearningMcIds = new List<string>();
            RefreshLearning();
        }

        public void RefreshLearning()
        {
            Info = App.Service.GetMultiAutoLearningInfo(Config.Id);
        }

        /// <summary>The pages of the config dialog.</summary>
        public List<Type> GetPages() => new List<Type> { typeof(Pages.ValueFilterPage) };

        public KeyValueList<string, string> GetNameAndValues()
        {
            var kvs = NameAndValuesGetHelper.GetNameAndValues(Config, "Config");
            kvs.AddRange(NameAndValuesGetHelper.GetNameAndValues(PrevConfig, "PrevConfig"));
            kvs.Add("ReLearningMcIds", ReLearningMcIds.JoinStr(","));
            return kvs;
        }
    }
}
