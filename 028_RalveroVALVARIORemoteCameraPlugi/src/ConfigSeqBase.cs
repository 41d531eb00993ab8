/*
 * Runs a settings window for one kind of image-judgement config, and `CreateObj` picks the
 * subclass that talks to the service for that kind. The constructor builds the edit sequence and
 * the form and links them. `ShowForm` loads the machines that have remote camera enabled and
 * copies the shared plugin `Config` into this instance's working `Config`. It then shows the form
 * as a child window, and the working copy is written back to the shared one only when the form
 * closes. `Copy`, `Delete` and `EditEnabled` act on the cached `Configs` list and save through the
 * subclass overrides, and `RefreshConfigs` reloads that list through `GetConfigs`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLL.Configs;
using Ralvero.VALVARIO.RemoteCameraPlugin.AiAlarms;
using Ralvero.VALVARIO.ViewerPluginBase;
using GalleVio;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.RemoteCameraPlugin
{
    internal abstract class ConfigSeqBase
    {
        protected abstract ConfigEditSeqBase CreateEditSeq();
        public Config Config { get; } = new Config();
        public List<MachineInfo> Mcs { get; private set; } = new List<MachineInfo>();
        private Dictionary<string, MachineInfo> McDic { get; set; } = new Dictionary<string, MachineInfo>();
        public List<IImageJudgeConfig> Configs { get; private set; } = new List<IImageJudgeConfig>();
        private ConfigForm Form { get; }
        public ConfigEditSeqBase EditSeq { get; }

        /// <summary>
        /// Maps each of the three judgement types to a new sequence object; any other value falls
        /// through to `Exception()`.
        /// </summary>
        public static ConfigSeqBase CreateObj(ImageJudgeType type)
        {
            return type.Switch<ConfigSeqBase>()
                .Case(ImageJudgeType.AiAlarm, () => new AiAlarmSeq())
                .Case(ImageJudgeType.ToolWear, () => new ToolWearSeq())
                .Case(ImageJudgeType.ChipDetection, () => new ChipDetectionSeq())
                .Exception();
        }

        /// <summary>
        /// `CreateEditSeq` is a virtual call made from the base constructor, so an override runs
        /// before the subclass constructor body and must not depend on it. The form receives `this`
        /// before `EditSeq.Form` is set.
        /// </summary>
        protected ConfigSeqBase()
        {
            EditSeq = CreateEditSeq();
            Form = new ConfigForm(this);
            EditSeq.Form = Form;
        }

        public void ShowForm()
        {
            Skin.Progress(ResStr(1), () =>
            {
                Mcs = Program.Viewer.GetMachineInfos(false).ToList();
                // Machines without remote camera enabled are dropped, so `SelectedMcs` and
                // `GetMcInfo` never see them; `ToDictionary` throws if two machines share a
                // `McId`.
                Mcs = Mcs.Where(x => x.IsRemoteCameraEnabled).ToList();
                McDic = Mcs.ToDictionary(x => x.McId, x => x);
            });
            ViewerPlugin.Config.Validate();
            // Editing works on this copy, so the shared config is untouched until
            // `Form_FormClosed` copies it back.
            Config.CopyFrom(ViewerPlugin.Config);
            Form.FormClosing += Form_FormClosing;
            Form.FormClosed += Form_FormClosed;
            Program.Viewer.AddChildForm(Form);
        }

        public void ShowForm(string mcId, string configId)
        {
            // The machine is added to the shared config before `ShowForm` copies it, so it starts
            // out selected; for example, `McIds` ["A"] with `mcId` "B" becomes ["A","B"].
            if (!ViewerPlugin.Config.McIds.Contains(mcId))
            {
                ViewerPlugin.Config.McIds.Add(mcId);
            }

            Form.DirectConfigId = configId;
            ShowForm();
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close started by the user can prompt; closes for other reasons pass straight
            // through.
            if (e.CloseReason != CloseReason.UserClosing)
            {
                return;
            }

            if (EditSeq.IsEditing.Not())
            {
                return;
            }

            // The close is cancelled when the answer to the discard prompt is not OK.
            e.Cancel = MsgBox.Show(ResStr(2), Program.Name, MsgBoxButtons.YesNo).IsNotOk();
        }

        private void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form.FormClosed -= Form_FormClosed;
            // Publishes the working selection and settings back to the static config shared
            // through `ViewerPlugin`.
            ViewerPlugin.Config.CopyFrom(Config);
        }

        /// <summary>
        /// An id in `Config.McIds` whose machine is not in `Mcs` (not loaded or not remote-camera
        /// enabled) is silently left out.
        /// </summary>
        public List<MachineInfo> SelectedMcs => Mcs.Where(x => Config.McIds.Contains(x.McId)).ToList();

        public void RefreshConfigs()
        {
            // Reloading is skipped while editing, so the list under edit is not replaced.
            if (EditSeq.IsEditing)
            {
                return;
            }

            var configs = new List<IImageJudgeConfig>();
            // Results are sorted by `McId`, then by oldest `UpdateDate`. The list is built in a
            // local variable and only assigned to `Configs` afterwards.
            Program.Viewer.Service.CancelableProgress(ResStr(3), () => configs = GetConfigs(Config.McIds).ToList().OrderBy(x => x.McId).ThenBy(x => x.UpdateDate).ToList());
            Configs = configs;
        }

        protected abstract IEnumerable<IImageJudgeConfig> GetConfigs(List<string> mcIds);
        protected abstract void UpdateConfigs(IImageJudgeConfig config);
        protected abstract void DeleteConfigs(string id);

        /// <summary>
        /// A null or empty id returns null without a lookup.
        /// </summary>
        public MachineInfo GetMcInfo(string mcId) => mcId.IsNullOrEmpty() ? null : McDic.ValueOrDefault(mcId);

        public string Copy(string id)
        {
            var config = Configs.FirstOrDefault(x => x.Id == id);
            if (config == null)
            {
                Program.ThrowCancel();
            }
            // The clone gets a new id, starts disabled, is stamped now and gets a name built from
            // resource text around the old name. It is saved, and the list is reloaded so the
            // returned id can be found in `Configs`.
            var newConfig = config.Clone();
            newConfig.Id = DateGuid.NewStr();
            newConfig.JudgeEnabled = false;
            newConfig.UpdateDate = DateTimeOffset.Now;
            newConfig.Name = ResStr(4).FormatStr(newConfig.Name);
            newConfig.ResetState();
            UpdateConfigs(newConfig);
            RefreshConfigs();
            return newConfig.Id;
        }

        public void Delete(string id)
        {
            var config = Configs.FirstOrDefault(x => x.Id == id);
            if (config == null)
            {
                Program.ThrowCancel();
            }
            // A non-OK answer cancels before anything is deleted.
            MsgBox.Show(ResStr(5).FormatStr(config.Name), Program.Name, MsgBoxButtons.YesNo).IfNotOkThenCancel();
            DeleteConfigs(id);
            RefreshConfigs();
        }

        public bool ToolSupport => ImageJudgeType.ToolSupport();
        public abstract ImageJudgeType ImageJudgeType { get; }

        /// <summary>
        /// Loads configs without showing the window. The machine is added only to the working copy
        /// here, unlike in `ShowForm(mcId, configId)`.
        /// </summary>
        public void ShowLeanResult(string mcId, string configId)
        {
            ViewerPlugin.Config.Validate();
            Config.CopyFrom(ViewerPlugin.Config);
            if (Config.McIds.Contains(mcId).Not())
            {
                Config.McIds.Add(mcId);
            }
            RefreshConfigs();

            // An unknown `configId` raises an exception carrying resource message 6.
            var config = Configs.FirstOrDefault(x => x.Id == configId).IfNullThenException(ResStr(6));
            ShowLeanResult(config);
        }

        public virtual void ShowLeanResult(IImageJudgeConfig config) { }
        public virtual void CancelLean(IImageJudgeConfig config) { }
        public virtual bool AutoRefreshConfigsEnabled => false;

        public virtual void EditEnabled(string id)
        {
            var config = Configs.FirstOrDefault(x => x.Id == id);
            if (config == null)
            {
                Program.ThrowCancel();
            }
            var form = new Commons.EnabledForm();
            form.IsEnabled = config.JudgeEnabled;
            // Cancelling the dialog aborts; on OK the cached config object itself is changed and
            // saved, without reloading the list.
            form.ShowDialog(Form).IfNotOkThenCancel();
            config.JudgeEnabled = form.IsEnabled;
            config.UpdateDate = DateTimeOffset.Now;
            UpdateConfigs(config);
        }

        /// <summary>
        /// Resource strings are keyed by this class name plus a number.
        /// </summary>
        private static string ResStr(int no) => ViewerPlugin.ResStr.Get(nameof(ConfigSeqBase), no);
    }
}
