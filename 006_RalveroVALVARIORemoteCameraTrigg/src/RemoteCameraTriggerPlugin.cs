/*
 * Relays NC machine events to a remote camera service and writes the results back into macro
 * variables. LoggerPlugin forwards every host hook to one Seq, which owns the Config and one
 * CameraSeq per configured camera item, matched by index. Seq.Init creates a timer with a
 * five-minute interval that reloads the remote configuration at most once an hour. It also
 * subscribes to callbacks that reload the configuration on demand or route a finished capture to
 * its CameraSeq. Each CameraSeq compares the current NC state with the previous loop's values to
 * find edges, or reacts to alarm and process-end events, and sends capture requests through
 * SendTrigger. On completion it resets the trigger macro and writes image-judge NG values.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KML.BigData;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Logger;
using Ralvero.VALVARIO.KMLib.Plugin;
using Ralvero.VALVARIO.KMLL.Configs;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using Ralvero.VALVARIO.LoggerPluginBase;
using Ralvero.VALVARIO.NcLib;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.Callbacks;
using GalleVio.Enums;
using GalleVio.Loggers;
using GalleVio.Remotes;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using JetBrains.Annotations;

namespace Ralvero.VALVARIO.RemoteCameraTriggerPlugin
{
    using Program = Ralvero.VALVARIO.LoggerPluginBase.Program;

    /// <summary>
    /// Settings read and written through IniFlow: the linked remote machine id plus a nested camera
    /// section. RefreshConfig overwrites both with the values held by the remote service.
    /// </summary>
    class Config : ConfigBase
    {
        public string RemoteMcId { get; set; } = "";
        public RemoteCameraConfig Camera { get; } = new RemoteCameraConfig();

        public Config()
        {
            Clear();
        }

        /// <summary>
        /// Built anew on every access and bound to this instance, so Read and Write each use a
        /// fresh mapping. RemoteMcId defaults to an empty string, and the camera settings go under
        /// the "Camera" key.
        /// </summary>
        IniFlow<Config> Flow
        {
            get
            {
                var flow = new IniFlow<Config>(this)
                {
                    { _ => _.RemoteMcId, "" },
                };
                flow.AddConfig(Camera, "Camera");
                return flow;
            }
        }

        protected override bool ReadInner(IniBase ini)
        {
            return Flow.Read(ini);
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            return Flow.Write(ini, all);
        }
    }

    /// <summary>
    /// Host-facing plugin; apart from Name and GetMenuItems, every override here delegates to the
    /// single Seq it owns. Seq.Init subscribes to Program.Logger.Service callbacks, so it runs from
    /// AfterServiceInitAction rather than Init.
    /// </summary>
    public sealed class LoggerPlugin : LoggerPluginBase.LoggerPluginBase
    {
        public override string Name => GetType().Assembly.GetName().Name;

        public override IList<MenuItem> GetMenuItems()
        {
            return null;
        }

        public override bool Init()
        {
            return true;
        }

        public override void AfterServiceInitAction()
        {
            Seq.Init();
        }

        public override bool Term()
        {
            Seq.Term();
            return true;
        }

        public override ConfigBase GetConfig()
        {
            return Seq.Config;
        }

        public override void OnOneLoopEnd(INcPath ncPath)
        {
            Seq.OnOneLoopEnd(ncPath);
        }

        public override void OnAlarm(INcPath ncPath, AlmData alarm)
        {
            Seq.OnAlarm(ncPath, alarm);
        }

        public override void OnAiAlarm(INcPath ncPath, AiAlarm aiAlarm)
        {
            Seq.OnAiAlarm(ncPath, aiAlarm);
        }

        /// <summary>
        /// The cut result is not passed on; CameraSeq only needs the path state.
        /// </summary>
        public override void OnProcessEnd(INcPath ncPath, KMLib.Work.CutResult cutResult)
        {
            Seq.OnProcessEnd(ncPath);
        }

        public override List<int> GetRequiredMacroNos()
        {
            return Seq.GetRequiredMacroNos();
        }

        /// <summary>
        /// Three outcomes: null while the service is disconnected, an empty string when no remote
        /// id is set or the lookup yields null, otherwise the machine's McStr.
        /// </summary>
        public override string GetLinkedMcNameForRemote()
        {
            if (!Program.Logger.Service.IsConnected)
            {
                return null;
            }
            if (Seq.Config.RemoteMcId.IsNullOrWhiteSpace())
            {
                return "";
            }
            return Program.Logger.Service.GetMcInfo(Seq.Config.RemoteMcId)?.McStr() ?? "";
        }

        public override UsingMacroInfo GetWritingMacroNos()
        {
            var info = new UsingMacroInfo();
            info.AddWrites(Seq.Config.Camera.GetWritingMacroNos(), UsingMacroFeatureType.RemoteCamera);
            return info;
        }

        public override UsingMacroInfo GetReadingMacroNos()
        {
            var info = new UsingMacroInfo();
            info.AddReads(Seq.Config.Camera.GetReadingMacroNos(), UsingMacroFeatureType.RemoteCamera);
            return info;
        }

        Seq Seq { get; } = new Seq();
    }

    /// <summary>
    /// Owns the shared Config and the per-camera sequences, keeps the configuration in sync with
    /// the remote service, and fans NC events out to every CameraSeq while the camera feature is
    /// enabled.
    /// </summary>
    public class Seq
    {
        internal Config Config { get; } = new Config();
        /// <summary>
        /// Non-null once Init has run; Init uses it as a guard so a second call neither creates
        /// another timer nor subscribes the callbacks twice.
        /// </summary>
        TimerWork Timer { get; set; }
        /// <summary>
        /// Stays stopped until the first successful refresh, so the first timer tick always tries
        /// to reload.
        /// </summary>
        Stopwatch ConfigRefreshStopwatch { get; } = new Stopwatch();
        /// <summary>
        /// Entry i serves Config.Camera.Items[i]. Sequences keep their previous-value state across
        /// refreshes because they read their item settings through the index on each call.
        /// </summary>
        List<CameraSeq> CameraSeqs { get; } = new List<CameraSeq>();

        public void Init()
        {
            if (Timer != null)
            {
                return;
            }

            ResizeCameraSeqs();
            Timer = new TimerWork(5.Minute(), true, DoWork);
            Program.Logger.Service.Callback.RemoteConfigChanged += Callback_RemoteConfigChanged;
            Program.Logger.Service.Callback.RemoteCameraComplete += Callback_RemoteCameraComplete;
        }

        void ResizeCameraSeqs()
        {
            if (CameraSeqs.Count == Config.Camera.Items.Count)
            {
                return;
            }
            // When the item count has not changed, the early return above leaves the existing
            // sequences and their edge-detection state untouched.
            CameraSeqs.Resize(Config.Camera.Items.Count, i => new CameraSeq(i, Config));
        }

        void Callback_RemoteCameraComplete(object sender, RemoteCameraCompleteCallbackNotifyInfo e)
        {
            // Handled through Skin.Async, as the capture request is, so the service callback does
            // not wait on the handling.
            Skin.Async(() => OnRemoteCameraComplete(e));
        }

        void OnRemoteCameraComplete(RemoteCameraCompleteCallbackNotifyInfo info)
        {
            // An index with no sequence, for example after the item list shrank, is ignored.
            var cameraSeq = CameraSeqs.ValueOrDefault(info.CameraIndex);
            if (cameraSeq == null)
            {
                return;
            }
            cameraSeq.OnRemoteCameraComplete(info);
        }

        void Callback_RemoteConfigChanged(object sender, EventArgs e)
        {
            Skin.Async(RefreshConfig);
        }

        public void Term()
        {
            // Waits up to three seconds for the timer work to cancel.
            Timer?.CancelAndWait(3.Sec());
        }

        void DoWork()
        {
            // Example: after a refresh at 0 min, the ticks at 5 to 55 min skip, and the tick at 60
            // min reloads. While the service is disconnected nothing restarts the stopwatch, so
            // every later tick retries.
            if (!ConfigRefreshStopwatch.IsRunning || ConfigRefreshStopwatch.Elapsed >= 1.Hour())
            {
                RefreshConfig();
            }
        }

        /// <summary>
        /// Locks the instance so a timer tick and a config-change callback cannot replace Config
        /// and resize CameraSeqs at the same time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        void RefreshConfig()
        {
            if (Program.Logger.Service.IsConnected)
            {
                // The remote configuration is fetched for this logger's own McId.
                var remoteConfig = Program.Logger.Service.GetRemoteConfig(Program.Logger.McId);
                Config.RemoteMcId = remoteConfig.RemoteMcId;
                Config.Camera.CopyFrom(remoteConfig.CameraConfig);
                ResizeCameraSeqs();
                ConfigRefreshStopwatch.Restart();
            }
        }

        public void OnOneLoopEnd(INcPath ncPath)
        {
            if (!Config.Camera.Enabled)
            {
                return;
            }
            // Iterates a snapshot so a concurrent resize in RefreshConfig cannot break the
            // enumeration; the same holds for the other event fan-outs below.
            foreach (var cameraSeq in CameraSeqs.ToList())
            {
                cameraSeq.OnOneLoopEnd(ncPath);
            }
        }

        public void OnAlarm(INcPath ncPath, AlmData alarm)
        {
            if (!Config.Camera.Enabled)
            {
                return;
            }
            foreach (var cameraSeq in CameraSeqs.ToList())
            {
                cameraSeq.OnAlarm(ncPath, alarm);
            }
        }

        public void OnAiAlarm(INcPath ncPath, AiAlarm aiAlarm)
        {
            if (!Config.Camera.Enabled)
            {
                return;
            }
            foreach (var cameraSeq in CameraSeqs.ToList())
            {
                cameraSeq.OnAiAlarm(ncPath, aiAlarm);
            }
        }

        public void OnProcessEnd(INcPath ncPath)
        {
            if (!Config.Camera.Enabled)
            {
                return;
            }
            foreach (var cameraSeq in CameraSeqs.ToList())
            {
                cameraSeq.OnProcessEnd(ncPath);
            }
        }

        /// <summary>
        /// Returns null when the camera feature is disabled. Otherwise it returns the macro numbers
        /// of items that trigger on macro change; two items may contribute the same number.
        /// </summary>
        public List<int> GetRequiredMacroNos()
        {
            if (!Config.Camera.Enabled)
            {
                return null;
            }
            var ret = new List<int>();
            foreach (var item in Config.Camera.Items)
            {
                if (item.WhenMacroChanged)
                {
                    ret.Add(item.MacroNo);
                }
            }
            return ret;
        }
    }

    /// <summary>
    /// Detects trigger conditions for one camera item and builds its capture requests.
    /// Previous-loop values start as NaN or default, so the first observation only sets a baseline
    /// and never triggers.
    /// </summary>
    public class CameraSeq
    {
        Stopwatch TriggerStopwatch { get; } = new Stopwatch();
        int Index { get; }
        internal Config Config { get; }
        OperationType PrevOperationType { get; set; }
        double PrevMacroValue { get; set; } = double.NaN;
        List<double> PrevDataValues { get; } = new List<double>();
        RemoteCameraItemConfig ItemConfig => Config.Camera.Items.ValueOrDefault(Index);

        internal CameraSeq(int index, Config config)
        {
            Index = index;
            Config = config;
        }

        public void OnOneLoopEnd(INcPath ncPath)
        {
            OnOneLoopEndForMacroChanged(ncPath);
            OnOneLoopEndForPause(ncPath);
            OnOneLoopEndForDataChanged(ncPath);
        }

        /// <summary>
        /// Example: the previous value is 5 and the current value is 7 while the program runs, so
        /// it triggers. A current value of 0 never triggers; that is the value
        /// OnRemoteCameraComplete writes back.
        /// </summary>
        void OnOneLoopEndForMacroChanged(INcPath ncPath)
        {
            if (!ItemConfig.WhenMacroChanged)
            {
                return;
            }
            if (!Program.Logger.Config.MajorType.MacroVariableSupport())
            {
                return;
            }
            // A macro missing from the path gives NaN and returns before the baseline is touched.
            var macroValue = ncPath.MacroValues.ValueOrDefault(ItemConfig.MacroNo, double.NaN);
            if (macroValue.IsNaN())
            {
                return;
            }
            bool changed =
                !macroValue.Equals(0) &&
                PrevMacroValue.IsValue() &&
                !macroValue.NearlyEquals(PrevMacroValue) &&
                ncPath.IsConnect &&
                ncPath.OperationType.IsPrgExec();

            // Storing NaN while disconnected means the first value after reconnecting is only a
            // baseline, so a reconnect alone does not fire.
            PrevMacroValue = ncPath.IsConnect ? macroValue : double.NaN;

            if (changed)
            {
                SendTrigger(ncPath, RemoteCameraTiming.MacroChanged);
            }
        }

        /// <summary>
        /// Fires once on the transition into pause, not on every loop spent paused; the previous
        /// type is updated on every loop.
        /// </summary>
        void OnOneLoopEndForPause(INcPath ncPath)
        {
            if (!ItemConfig.WhenPause)
            {
                return;
            }
            var changed =
                ncPath.OperationType.IsPause() &&
                !PrevOperationType.IsPause();

            PrevOperationType = ncPath.OperationType;

            if (changed)
            {
                SendTrigger(ncPath, RemoteCameraTiming.Pause);
            }
        }

        /// <summary>
        /// Per valid entry, a trigger fires when the value goes from not matching to matching while
        /// the program runs. Several entries crossing in the same loop still send a single trigger.
        /// </summary>
        void OnOneLoopEndForDataChanged(INcPath ncPath)
        {
            if (!ItemConfig.WhenDataChanged)
            {
                return;
            }
            // Keeps the baseline list aligned with the entry count; new slots start as NaN, which
            // means no baseline.
            PrevDataValues.Resize(ItemConfig.DataChanges.Count, double.NaN);
            bool changed = false;
            foreach (var (item, index) in ItemConfig.DataChanges.AndIndex())
            {
                if (item.Valid.Not())
                {
                    continue;
                }
                var value = ncPath.GetLastWriteTrendValue(item.TrendInfo);
                // An unusable reading is skipped and the old baseline is kept for the next loop.
                if (value.IsValue().Not())
                {
                    continue;
                }
                var prevValue = PrevDataValues.ValueOrDefault(index, double.NaN);

                bool nowMatch = item.IsMatch(value);
                bool prevMatch = item.IsMatch(prevValue);
                bool running = ncPath.IsConnect && ncPath.OperationType.IsPrgExec();

                bool changed2 =
                    nowMatch &&
                    prevValue.IsValue() &&
                    !prevMatch &&
                    running;

                if (changed2)
                {
                    changed = true;
                    Program.AddLog(Current.Method, new { index, value, prevValue, item.TrendInfo.Name, item.Threshold, item.IsUnder }.GetDump());
                }

                // The baseline is cleared while not running, so a crossing that happens during a
                // stop is not reported after resuming.
                PrevDataValues[index] = running ? value : double.NaN;
            }
            if (changed)
            {
                SendTrigger(ncPath, RemoteCameraTiming.DataChanged);
            }
        }

        /// <summary>
        /// Fires only for alarm numbers in the item's list, and only while a program is executing.
        /// </summary>
        public void OnAlarm(INcPath ncPath, AlmData alarm)
        {
            if (!ItemConfig.WhenAlarm)
            {
                return;
            }
            if (!ncPath.OperationType.IsPrgExec())
            {
                return;
            }
            if (!ItemConfig.AlarmNos.Contains(alarm.AlmNo))
            {
                return;
            }

            Program.AddLog(Current.Method, new { hit = alarm.AlmNo, all = ItemConfig.AlarmNos }.GetDump());
            SendTrigger(ncPath, RemoteCameraTiming.Alarm, alarm);
        }

        /// <summary>
        /// Apart from the item flag, AI alarms and process end have no condition besides the
        /// debounce in SendTrigger.
        /// </summary>
        public void OnAiAlarm(INcPath ncPath, AiAlarm aiAlarm)
        {
            if (!ItemConfig.WhenAiAlarm)
            {
                return;
            }
            SendTrigger(ncPath, RemoteCameraTiming.AiAlarm);
        }

        public void OnProcessEnd(INcPath ncPath)
        {
            if (!ItemConfig.WhenProcessEnd)
            {
                return;
            }
            SendTrigger(ncPath, RemoteCameraTiming.ProcessEnd);
        }

        /// <summary>
        /// Per-sequence debounce: for example, with a trigger at 0.0 s, one at 0.4 s is dropped and
        /// one at 1.2 s is sent. Dropped triggers return before the restart, so they do not extend
        /// the window.
        /// </summary>
        void SendTrigger(INcPath ncPath, RemoteCameraTiming timing, [CanBeNull] AlmData alarm = null)
        {
            if (TriggerStopwatch.IsRunning && TriggerStopwatch.Elapsed < 1.Sec())
            {
                // トリガーが短時間に連続した場合は無視する。
                return;
            }
            TriggerStopwatch.Restart();

            var args = new NotifyRemoteCameraCaptureArgs()
            {
                RemoteMcId = Config.RemoteMcId,
                CameraIndex = Index,
                Timing = timing,
            };

            args.Photo.OperationType = ncPath.OperationType;
            args.Photo.Material = ncPath.MainPrgInfo.Material;
            args.Photo.HeatTreatmentSymbol = ncPath.MainPrgInfo.HeatTreatmentSymbol;
            args.Photo.WorkPartsName = ncPath.MainPrgInfo.PartName;
            args.Photo.WorkPartsNo = ncPath.MainPrgInfo.PartCode;
            args.Photo.WorkId = Program.Logger.WorkIds.JoinStr("|");
            args.Photo.ProcessName = ncPath.MainPrgInfo.ProcessName;
            args.Photo.MainPrgNo = ncPath.MainPrgInfo.Name;
            args.Photo.PrgNo = ncPath.PrgName;
            args.Photo.ToolNo = ncPath.ToolNo;
            var tool = ncPath.Tool;
            args.Photo.ToolName = tool.Name;
            args.Photo.ToolType = tool.Type;
            args.Photo.ToolCategory = tool.ToolCategory;
            args.Photo.ToolSubCategory = tool.ToolSubcategory;
            args.Photo.ToolDiameter = tool.Dia;
            args.Photo.CutterCount = tool.CutterCount;
            args.Photo.ToolLength = tool.Length;
            // The tool's cut distance is divided by 1000 and rounded to three decimals.
            args.Photo.ToolCutDist = (tool.CutDist/1000).Round(3);
            args.Photo.SumProcessTime = tool.SumProcessTime;
            args.Photo.WorkNum = tool.WorkNum;
            args.Photo.CutForceIntegralValue = tool.CutForceIntegralValue;
            args.Photo.CuttingChipsChangeDate = null;
            // The pause comment is sent only for the Pause timing; other timings send an empty
            // string.
            args.Photo.PauseFactor = timing == RemoteCameraTiming.Pause ? ncPath.PauseComment : "";

            // Fields set after CopyFromGeneralData take precedence over anything it copies for the
            // same fields.
            var generalData = Program.Logger.CreateDwhGeneralData();
            args.Photo.CopyFromGeneralData(generalData);
            args.Photo.SystemNo = ncPath.PathNo;
            args.Photo.DataAttributeStr = ncPath.LastDataAttribute.JoinStr(",");
            args.Photo.PrgRow = ncPath.BlockNo;
            args.Photo.AlarmContent = alarm?.AlmMsg ?? "";
            args.Photo.AlarmNo = alarm?.AlmNo.ToString() ?? "";

            // 画像取得は現在の加工プロセス（工程）をブロックしないように別スレッドで行う。
            Skin.Async(() => Program.Logger.NotifyRemoteCameraCapture(args));
        }

        /// <summary>
        /// When the item watches a macro, it resets that macro to 0, which the change check
        /// ignores, so the reset does not retrigger. On success it writes each reported NG value to
        /// the image-judge macro if writing is enabled.
        /// </summary>
        public void OnRemoteCameraComplete(RemoteCameraCompleteCallbackNotifyInfo info)
        {
            if (ItemConfig.WhenMacroChanged)
            {
                Program.AddLog(Current.Method, new { info.CameraIndex, ItemConfig.MacroNo }.GetDump());
                // Macros are always written to path 0, whichever path raised the trigger.
                Program.Logger.GetNcPath(0)?.WriteMacroVariable(ItemConfig.MacroNo, 0);
            }

            if (info.Success)
            {
                foreach (var (imageJudgeType, NGValue) in info.JudgeNgMacroValues)
                {
                    var imageJudge = Program.Logger.Config.ImageJudge[imageJudgeType];
                    Program.AddLog(Current.Method, new { info.CameraIndex, imageJudgeType, NGValue, imageJudge.MacroNo, imageJudge.MacroWriteEnabled }.GetDump());
                    if (imageJudge.MacroWriteEnabled)
                    {
                        Program.Logger.GetNcPath(0)?.WriteMacroVariable(imageJudge.MacroNo, NGValue);
                    }
                }
            }
        }
    }
}
