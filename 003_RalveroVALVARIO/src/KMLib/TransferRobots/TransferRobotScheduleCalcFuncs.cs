/*
 * Builds a schedule of current and forecast machine stops for the transfer robot of each transfer
 * link, and decides when to send it to the robot. CalcAndNotifySchedule drives one cycle. The
 * subclass supplies links, machine info, models and monitoring details. Each link with at least
 * one running machine gets McStates and a new TransferRobotScheduleInfos, built by three ordered
 * passes: current stops and pauses, forecast stops from models, then specified-order placeholders.
 * CheckTransferNotification compares each computed schedule with the last committed one in
 * DestScheduleInfos, notifies through NotifyTransferRobotScheduleAct when stops change or a
 * forecast stop comes near, and commits the computed schedule. The instance's dictionaries keep
 * this state between calls, and change detection depends on that.
 */
namespace Ralvero.VALVARIO.KMLib.TransferRobots
{
    using Ralvero.Common;
    using Ralvero.Common.Data;
    using Ralvero.VALVARIO.KMLib.OperationForecasts;
    using GalleVio;
    using GalleVio.Mobile;
    using GalleVio.ServiceArgses;
    using GalleVio.SqlServerModel;
    using GalleVio.TransferRobots;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// 自動搬送ロボットのスケジュール計算機能を表します。
    /// </summary>
    public abstract class TransferRobotScheduleCalcFuncs
    {
        /// <summary>
        /// 計算対象リンク情報を取得します。
        /// </summary>
        protected abstract List<TransferLinkInfo> GetLinkInfos();

        /// <summary>
        /// 計算対象機械情報を取得します。
        /// </summary>
        /// <param name="calcLinkInfos"></param>
        /// <returns></returns>
        protected abstract List<MachineInfo> GetMachineInfos(List<TransferLinkInfo> calcLinkInfos);

        /// <summary>
        /// 計算対象モデル情報を取得します。
        /// </summary>
        /// <param name="calcLinkInfos"></param>
        /// <returns></returns>
        protected abstract List<McProcessModelInfo> GetModelCollection(List<TransferLinkInfo> calcLinkInfos);

        /// <summary>
        /// 対象装置の装置稼働監視情報を取得します。
        /// </summary>
        /// <param name="calcLinkInfos"></param>
        /// <returns></returns>
        protected abstract List<McStateDetail> GetMcStateDetail(List<TransferLinkInfo> calcLinkInfos);

        /// <summary>
        /// 搬送ロボットスケジュール通知処理
        /// </summary>
        /// <param name="args"></param>
        protected abstract void NotifyTransferRobotScheduleAct(SendTransferRobotScheduleArgs args);

        /// <summary>
        /// スケジュール更新時内部処理
        /// </summary>
        protected abstract void ScheduleUpdatedInner();

        #region 変数

        /// <summary>
        /// 対象機械モデルコレクションを取得します。
        /// </summary>
        private List<McProcessModelInfo> ModelCollection
        {
            // Replaced only by RefreshModelCollection, at most once per ModelUpdateSpan; cycles
            // between refreshes reuse the cached models.
            get;
            set;
        } = new List<McProcessModelInfo>();

        /// <summary>
        /// リンク基づく機械稼働ステートを取得します。
        /// </summary>
        private Dictionary<string, List<McState>> McStates
        {
            // Keyed by link Id; an entry is overwritten only when that link passes CheckNeedCalc,
            // so a link with all machines stopped keeps its last states.
            get;
        } = new Dictionary<string, List<McState>>();

        /// <summary>
        /// 対象機械情報を取得します。
        /// </summary>
        private List<MachineInfo> McInfos
        {
            // Replaced every cycle with the machines of all links being calculated; CreateMcStates
            // filters it by each link's TargetMcIds.
            get;
            set;
        } = new List<MachineInfo>();

        /// <summary>
        /// 対象機械の稼働監視情報を取得します。
        /// </summary>
        private List<McStateDetail> McStateDetails
        {
            // Refreshed every cycle; it feeds CheckNeedCalc, CreateMcStates and the stop list in
            // CreateScheduleInfos.
            get;
            set;
        } = new List<McStateDetail>();

        /// <summary>
        /// 対搬送ロボットの計算スケジュール情報を取得します。
        /// </summary>
        private Dictionary<string, TransferRobotScheduleInfos> ScheduleInfos
        {
            // Schedules built by CreateScheduleInfos, keyed by link Id. Entries are never removed,
            // so a link skipped by CheckNeedCalc, or whose build threw, keeps its earlier schedule
            // and is still checked by CheckTransferNotification.
            get;
            set;
        } = new Dictionary<string, TransferRobotScheduleInfos>();

        /// <summary>
        /// 対搬送ロボットの確定スケジュール情報を取得します。
        /// </summary>
        protected Dictionary<string, TransferRobotScheduleInfos> DestScheduleInfos
        {
            // The baseline that CheckTransferNotification compares against. After every check the
            // computed schedule for the link is copied here, whether or not a notification went
            // out, so each change is detected against the previous cycle only.
            get;
        } = new Dictionary<string, TransferRobotScheduleInfos>();

        /// <summary>
        /// リンクごとの最終通知日時を取得します。
        /// </summary>
        private Dictionary<string, DateTime> NotifyDates
        {
            // Time of the last sent notification per link Id, written inside the callback in
            // NotificationSchedule and read there for throttling.
            get;
        } = new Dictionary<string, DateTime>();

        /// <summary>
        /// スケジュール計算用のモデル更新日時を取得もしくは設定します。
        /// </summary>
        private DateTime ModelUpdateDate
        {
            // Starts at default(DateTime), which is DateTime.MinValue, so the first
            // RefreshModelCollection always loads models.
            get;
            set;
        }

        /// <summary>
        /// モデル情報を更新する時間間隔
        /// </summary>
        private TimeSpan ModelUpdateSpan
        {
            get
            {
                // Minimum age of ModelCollection before RefreshModelCollection fetches models
                // again.
                return 1.Minute();
            }
        }

        /// <summary>
        /// 通知間隔スパンを取得します。
        /// </summary>
        private TimeSpan NotifySpan
        {
            get
            {
                // Throttle window for NotificationSchedule; stop and stop-to-move notifications
                // ignore it.
                return 0.5.Minute();
            }
        }

        #endregion

        /// <summary>
        /// 計算して通知を行います。
        /// </summary>
        protected void CalcAndNotifySchedule(SkinLogArgs log)
        {
            // Links come from the subclass on every call; with none, nothing is refreshed,
            // computed or committed.
            var calcLinkInfos = GetLinkInfos();

            if (calcLinkInfos.Count > 0)
            {
                // These three refreshes must come before the loop, because CheckNeedCalc,
                // CreateMcStates and CreateScheduleInfos read McInfos, ModelCollection and
                // McStateDetails from the fields they set.
                RefreshMcInfos(calcLinkInfos);
                log.AddLog("RefreshMcInfos");

                RefreshModelCollection(calcLinkInfos);
                log.AddLog("RefreshModelCollection");

                RefreshTargetMcStateDetails(calcLinkInfos);
                log.AddLog("RefreshTargetMcStateDetails");

                // A link whose machines are all InStop, AutoStop or None keeps its previous
                // McStates and ScheduleInfos entries.
                foreach (var info in calcLinkInfos.ToList())
                {
                    if (!CheckNeedCalc(info))
                        continue;

                    // CreateMcStates runs outside any try, so an exception here ends the cycle
                    // before CheckTransferNotification; CreateScheduleInfos catches its own
                    // exceptions.
                    CreateMcStates(info);
                    log.AddLog($"CreateMcStates id={info.Id} McCount={info.TargetMcIds.Count}");

                    CreateScheduleInfos(info);
                    log.AddLog($"CreateScheduleInfos id={info.Id} McCount={info.TargetMcIds.Count}");
                }

                // Checks every key in ScheduleInfos, not only the links recomputed in the loop
                // above.
                CheckTransferNotification(calcLinkInfos);
                log.AddLog("CheckTransferNotification CheckTransferNotification");
            }
        }


        #region 機械情報取得・モデル情報取得

        /// <summary>
        /// 機械情報を更新します。
        /// </summary>
        private void RefreshMcInfos(List<TransferLinkInfo> calcLinkInfos)
        {
            McInfos = GetMachineInfos(calcLinkInfos);
        }

        /// <summary>
        /// モデル情報を更新します。
        /// </summary>
        private void RefreshModelCollection(List<TransferLinkInfo> calcLinkInfos)
        {
            // Elapsed time must strictly exceed ModelUpdateSpan; a call exactly at the span
            // boundary keeps the cached models.
            if (DateTime.Now - ModelUpdateDate > ModelUpdateSpan)
            {
                ModelCollection = GetModelCollection(calcLinkInfos);
                ModelUpdateDate = DateTime.Now;
            }
        }

        /// <summary>
        /// 対象機械の状態詳細を更新します。
        /// </summary>
        /// <param name="calcLinkInfos"></param>
        private void RefreshTargetMcStateDetails(List<TransferLinkInfo> calcLinkInfos)
        {
            McStateDetails = GetMcStateDetail(calcLinkInfos);
            // Diagnostic only; the refreshed list itself is not altered.
            App.AddLog(this.Method("RefreshTargetMcStateDetails"), McStateDetails.Select(x => $"[{x.McId.Left(10)}.. OpeType={x.OperationType()} DetOpe={x.DetOperationType()}]").JoinStr(",") ?? "", false);
        }

        /// <summary>
        /// 計算が必要かチェックします。
        /// </summary>
        private bool CheckNeedCalc(TransferLinkInfo info)
        {
            // 対象のリンク内の機械情報を抽出
            return McStateDetails.Where(x => info.TargetMcIds.Contains(x.McId))
                // リンク内の機械稼働状態がいずれかで動いているもの
                .Any(x => !x.GetForecastOperationType().EqualsAny(OperationType.InStop, OperationType.AutoStop, OperationType.None));
        }

        #endregion

        /// <summary>
        /// 装置状態を作成します。
        /// </summary>
        private void CreateMcStates(TransferLinkInfo calcLinkInfos)
        {
            var targetMcs = calcLinkInfos.TargetMcIds;
            // Keyed by McId, so two MachineInfo entries with the same McId make ToDictionary throw
            // ArgumentException.
            var machineInfos = McInfos.Where(x => targetMcs.Contains(x.McId)).ToDictionary(x => x.McId);
            var stateDetails = McStateDetails.Where(x => targetMcs.Contains(x.McId)).ToList();
            // Only models of this link's machines are wrapped, so the states built here never see
            // models of other links.
            var modelCollection = new McProcessModelCollection(ModelCollection.Where(x => targetMcs.Contains(x.McId)).ToList());
            var states = McState.CreateMcStates(stateDetails, machineInfos, modelCollection);
            // CalcForecastInfos runs on the created states and its result replaces the list; the
            // model and specified-order passes read these states.
            states = McState.CalcForecastInfos(states);

            // CreateScheduleInfos reads this entry right after, for the same link.
            McStates[calcLinkInfos.Id] = states;
        }

        #region スケジュール情報作成

        /// <summary>
        /// スケジュール情報を作成します。
        /// </summary>
        private void CreateScheduleInfos(TransferLinkInfo info)
        {
            // Any exception is logged through App.SetErr; because the dictionary assignment is the
            // last step, ScheduleInfos then keeps the link's previous schedule.
            try
            {
                // 対象機械のステートモデルを取得
                var targetStates = McStates[info.Id];

                // 対象搬送ロボットのスケジュールインフォを作成
                var scheduleInfos = new TransferRobotScheduleInfos();
                scheduleInfos.LinkInfoId = info.Id;
                scheduleInfos.TransferRobotId = info.TransferRobotId;
                scheduleInfos.TargetMcIds = info.TargetMcIds;
                scheduleInfos.CreateDate = DateTimeOffset.Now;

                // 装置が停止ステートの装置の詳細情報を対象にスケジュールを生成
                var stopList = McStateDetails
                    // 対象のリンクに関係のある装置を対象にする
                    .Where(x => info.TargetMcIds.Contains(x.McId))
                    .ToList()
                    // 運転以外で停止している装置
                    .Where(x => x.GetForecastOperationType().IsStop() || x.GetForecastOperationType().IsPause())
                    .ToList();

                // The passes take TargetMcIds and McConfigs from this config, not from the link.
                var infoConfig = info.GetConfig();

                // スケジュールを設定
                SetScheduleFromState(infoConfig, scheduleInfos, stopList, targetStates);

                // ステートモデルからスケジュールを設定
                SetScheduleFromModel(infoConfig, scheduleInfos, targetStates);

                // 指定順序用スケジュールを設定
                SetSpecifiedOrderSchedule(infoConfig, scheduleInfos, targetStates);

                // Pass order matters. The model and specified-order passes skip machines that
                // already have a schedule, so a current stop or pause wins over a forecast, and a
                // forecast wins over a placeholder.
                ScheduleInfos[info.Id] = scheduleInfos;
            }
            catch (Exception ex)
            {
                App.SetErr(ex);
            }
        }

        /// <summary>
        /// 装置稼働監視情報からスケジュールを設定します。
        /// </summary>
        private void SetScheduleFromState(TransferLinkInfoConfig info, TransferRobotScheduleInfos scheduleInfos, List<McStateDetail> stopList, List<McState> targetStates)
        {
            // Oldest StartDate first, so machines that stopped earlier get lower schedule keys
            // through SetSchedule.
            stopList.Sort((x, y) => x.StartDate.CompareTo(y.StartDate));

            foreach (var state in stopList)
            {
                var mcId = state.McId;

                // This filter uses the config's TargetMcIds, while stopList was filtered by the
                // link's TargetMcIds.
                if (!info.TargetMcIds.Contains(mcId))
                    continue;

                var mcInfo = info.McConfigs[mcId];
                if (!mcInfo.IsEnable)
                    continue;

                // IsPauseOrStop marks entries from this pass; CheckTransferNotification uses it to
                // detect stops that appear, change type or end.
                var mcSchedule = new TransferRobotScheduleInfo()
                {
                    TargetMcId = mcId,
                    OperationType = state.GetForecastOperationType(),
                    IsPauseOrStop = true,
                };

                if (mcSchedule.OperationType.IsStop())
                {
                    // A stop is scheduled only when process-stop linking is enabled for the
                    // machine and PrevIsProcess is not false; its style, station and task come
                    // from the machine's process-stop config.
                    if (!mcInfo.ProcessStopLinkEnabled || state.PrevIsProcess == false)
                        continue;

                    mcSchedule.SetPauseDate(state);
                    mcSchedule.StyleNo = mcInfo.ProcessStopExecStyleNo;
                    mcSchedule.StationNo = mcInfo.ProcessStopStationNo;
                    mcSchedule.TaskNo = mcInfo.ProcessStopExecTaskNo;
                    mcSchedule.IsTypeProcessEnd = state.PrevIsTypeProcessEnd;
                }
                else
                {
                    // A pause is scheduled only when PauseIsM0 is not false; the robot's style,
                    // station and task are parsed from the pause comment.
                    if (state.PauseIsM0 == false)
                        continue;

                    mcSchedule.BlockNo = state.CurrentBlock;
                    mcSchedule.StopPrgNo = state.ProgramNo;
                    mcSchedule.PauseComment = state.PauseComment;
                    mcSchedule.SetPauseDate(state);

                    // isMatched is not consulted here, so the pause is scheduled with whatever
                    // station, style and task the match returns.
                    var match = TransferRobotFuncs.FindInfoFromComment(state.PauseComment);
                    var stationNo = match.staNo;
                    var pn = match.pN;
                    var taskNo = match.taskID;

                    mcSchedule.StyleNo = pn;
                    mcSchedule.StationNo = stationNo;
                    mcSchedule.TaskNo = taskNo;
                    mcSchedule.CutBeginDate = state.StartDate;
                    mcSchedule.MainProgramName = state.MainProgramNo;
                    mcSchedule.PartsNum = state.PartsNum;
                    mcSchedule.ProcessName = state.ProcessName;
                    // The McState for the machine may be absent; SetPauseModelInfo then leaves
                    // PauseModelInfo untouched.
                    SetPauseModelInfo(targetStates.FirstOrDefault(x => x.MachineInfo.McId == mcId), mcSchedule);
                }

                SetSchedule(scheduleInfos, mcSchedule);
                App.AddLog(this.Method("SetScheduleFromState"), $"SetStopSchedule McId={mcSchedule.TargetMcId}", false);
            }
        }

        /// <summary>
        /// モデル情報からスケジュールを設定します。
        /// </summary>
        private void SetScheduleFromModel(TransferLinkInfoConfig infoConfig, TransferRobotScheduleInfos scheduleInfos, List<McState> targetStates)
        {
            foreach (var state in targetStates)
            {
                var mcId = state.MachineInfo.McId;
                // Only states reporting IsRunning get forecast stops here.
                if (!state.IsRunning())
                    continue;

                // スケジュール情報を取得
                if (scheduleInfos.Schedules.Any(x => x.Value.TargetMcId == mcId))
                    continue;

                // モデルが取得できない場合は作成しない
                if (state.CurrentModelInfo == null)
                    continue;

                // No TargetMcIds check comes before this lookup; targetStates already holds only
                // this link's machines.
                var mcInfo = infoConfig.McConfigs[mcId];
                if (!mcInfo.IsEnable)
                    continue;

                // TimeToAction is in minutes (TotalMinutes), so a TimeToNextStop of 4 min 30 s
                // gives 4.5. IsScheduleStop sends the entry to the timing checks in
                // CheckTransferNotification.
                var mcSchedule = new TransferRobotScheduleInfo()
                {
                    TargetMcId = mcId,
                    OperationType = state.McStateDetail.GetForecastOperationType(),
                    TimeToAction = state.TimeToNextStop.TotalMinutes,
                    NextStopIsEnd = NextStopIsEnd(state),
                    IsScheduleStop = true
                };


                // For a process end, the robot action comes from the process-stop config, and the
                // entry is made only when linking is enabled.
                if(mcSchedule.NextStopIsEnd)
                {
                    // 工程終了
                    if (!mcInfo.ProcessStopLinkEnabled)
                        continue;

                    mcSchedule.StyleNo = mcInfo.ProcessStopExecStyleNo;
                    mcSchedule.StationNo = mcInfo.ProcessStopStationNo;
                    mcSchedule.TaskNo = mcInfo.ProcessStopExecTaskNo;
                    mcSchedule.CutBeginDate = state.McStateDetail.StartDate;
                }
                else
                {
                    // 個数停止
                    mcSchedule.BlockNo = state.CurrentModelInfo.BlockNo;
                    mcSchedule.StopPrgNo = state.CurrentModelInfo.PrgNo;
                    mcSchedule.PauseComment = state.CurrentModelInfo.PauseFactor;

                    // The comment parsed is state.PauseComment, not the
                    // CurrentModelInfo.PauseFactor copied into PauseComment above; a comment that
                    // does not match drops the machine.
                    var match = TransferRobotFuncs.FindInfoFromComment(state.PauseComment);
                    var isMatched = match.isMatched;
                    var stationNo = match.staNo;
                    var pn = match.pN;
                    var taskNo = match.taskID;

                    if(isMatched == false)
                        continue;

                    mcSchedule.StyleNo = pn;
                    mcSchedule.StationNo = stationNo;
                    mcSchedule.TaskNo = taskNo;
                    mcSchedule.CutBeginDate = state.McStateDetail.StartDate;
                    mcSchedule.MainProgramName = state.CurrentModelInfo.MainPrgNo;
                    mcSchedule.PartsNum = state.CurrentModelInfo.PartsNum;
                    mcSchedule.ProcessName = state.CurrentModelInfo.ProcessName;

                    // SetPauseModelInfo overwrites StopPrgNo with the next-or-current stop model's
                    // PrgNo, or empty when there is no such model; CheckTransferNotification
                    // compares this value.
                    SetPauseModelInfo(state, mcSchedule);
                }

                SetSchedule(scheduleInfos, mcSchedule);
            }
        }

        /// <summary>
        /// 次の停止要因の工程終了であるかを取得します。
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public static bool NextStopIsEnd(McState state)
        {
            // Example: a running state with HasNextStop false gives true; a paused state gives
            // false whatever HasNextStop is.
            return IsPause(state) == false && state.HasNextStop == false;
        }

        /// <summary>
        /// 停止要因が割り込みであるかを取得します。
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public static bool IsPause(McState state)
        {
            // Judged from the forecast operation type of the monitoring detail.
            return state.McStateDetail.GetForecastOperationType().IsPause();
        }

        /// <summary>
        /// 停止モデル情報を設定します。
        /// </summary>
        /// <param name="state"></param>
        /// <param name="mcSchedule"></param>
        private static void SetPauseModelInfo(McState state, TransferRobotScheduleInfo mcSchedule)
        {
            // A null state means no McState exists for the machine, and the schedule is left
            // unchanged.
            if (state != null)
            {
                var info = mcSchedule.PauseModelInfo;
                // Model fields fall back to empty or 0 when there is no next-or-current stop
                // model; style, station and task always come from the state itself.
                var model = state.NextOrCurrentStopModel;
                mcSchedule.StopPrgNo = model?.PrgNo ?? "";
                info.BlockNo = model?.BlockNo ?? 0;
                info.PrgNo = model?.PrgNo ?? "";
                info.StyleNo = state.StyleNo;
                info.StationNo = state.StationNo;
                info.TaskNo = state.TaskNo;
                info.PauseComment = model?.PauseFactor ?? "";
                info.ExecOrder = model?.ExecOrder ?? 0;
                info.Id = model?.Id ?? "";
            }
        }

        /// <summary>
        /// スケジュール情報に取得したスケジュール情報を追加します。
        /// </summary>
        /// <param name="scheduleInfos"></param>
        /// <param name="addSchedule"></param>
        private void SetSchedule(TransferRobotScheduleInfos scheduleInfos, TransferRobotScheduleInfo addSchedule)
        {
            // Keys grow from the last key in enumeration order. Empty gives 0, so the first key is
            // 1; after keys 1 and 2 the next is 3. Add throws if the computed key already exists.
            var lastKey = scheduleInfos.Schedules.Keys.LastOrDefault(0);

            scheduleInfos.Schedules.Add(lastKey + 1, addSchedule);
        }

        #endregion

        #region 通知処理

        /// <summary>
        /// 搬送ロボットへの通知が必要であるかチェックを行います。
        /// </summary>
        /// <returns></returns>
        private void CheckTransferNotification(List<TransferLinkInfo> calcLinkInfos)
        {
            // Iterates a snapshot of ScheduleInfos. Every key, including links skipped this cycle,
            // reaches the finally block, even through continue or an exception.
            foreach (var (key, value) in ScheduleInfos.ToList())
            {
                try
                {
                    // A missing baseline counts as an empty one, so every stop in a link's first
                    // schedule is treated as new.
                    var schedules = DestScheduleInfos.ValueOrDefault(key, new TransferRobotScheduleInfos());
                    var linkInfo = calcLinkInfos.FirstOrDefault(x => x.Id == key);

                    // A link no longer returned by GetLinkInfos is not notified, yet its schedule
                    // is still committed in finally.
                    if (linkInfo == null)
                        continue;

                    var config = linkInfo.GetConfig();
                    var destScheduleList = schedules.Schedules.Select(x => x.Value).ToList();
                    // Check 1 notifies when a stop or pause has no baseline entry for its machine,
                    // was not a stop or pause before, or has a different OperationType.
                    var notiScheduleList = value.Schedules.Where(x => x.Value.IsPauseOrStop).ToList();

                    var notification = false;
                    foreach (var (_, item) in notiScheduleList)
                    {
                        var sche = destScheduleList.FirstOrDefault(x => item.TargetMcId.Equals(x.TargetMcId));
                        if (sche == null || !sche.IsPauseOrStop || sche.OperationType != item.OperationType)
                        {
                            notification = true;
                            break;
                        }
                    }

                    // Check 2, for specified-order links only: a process-end stop placeholder for
                    // a machine with process-stop linking enabled triggers a notification when the
                    // machine had no baseline or its OperationType changed.
                    if (config.RunOrderType.IsSpecifiedOrder())
                    {
                        foreach (var (_, item) in value.Schedules.Where(x => x.Value.HasOperationTypeOnly && x.Value.OperationType.IsStop() && x.Value.IsTypeProcessEnd).ToList())
                        {
                            var sche = destScheduleList.FirstOrDefault(x => item.TargetMcId.Equals(x.TargetMcId));
                            if (!config.McConfigs[item.TargetMcId].ProcessStopLinkEnabled)
                                continue;

                            if (sche == null || sche.OperationType != item.OperationType)
                            {
                                notification = true;
                                break;
                            }
                        }
                    }

                    if (notification)
                    {
                        // Checks 1 and 2 end here; isStop bypasses the NotifySpan throttle, and
                        // continue still runs the commit in finally.
                        NotificationSchedule(value, linkInfo, isStop: true);
                        continue;
                    }

                    // Check 3, forecast stops. With no baseline for the machine, it notifies once
                    // TimeToAction is within PreMovementMinForStop plus 1.5 minutes: with 5, the
                    // limit is 6.5, so 6.2 notifies and 7.0 does not.
                    foreach (var (_, item) in value.Schedules.Where(x => x.Value.IsScheduleStop).ToList())
                    {
                        var sche = destScheduleList.FirstOrDefault(x => item.TargetMcId.Equals(x.TargetMcId));
                        if (sche == null)
                        {
                            if (item.TimeToAction <= config.PreMovementMinForStop + 1.5)
                            {
                                App.AddLog(Current.Method, $"Notify1 Time={item.TimeToAction}", false);

                                notification = true;
                                break;
                            }
                        }
                        else
                        {
                            // The same stop means the same block and stop program. If that stop
                            // came more than half a minute closer since the baseline, for example
                            // 10.0 to 9.3, it notifies; a different stop uses the same limit as
                            // the no-baseline case.
                            var sameTime = sche.BlockNo == item.BlockNo && sche.StopPrgNo == item.StopPrgNo;

                            if (sameTime && (sche.TimeToAction - item.TimeToAction) > 0.5)
                            {
                                App.AddLog(Current.Method, $"Notify2 Time={item.TimeToAction}", false);

                                notification = true;
                                break;
                            }
                            else if (sameTime == false && item.TimeToAction <= config.PreMovementMinForStop + 1.5)
                            {
                                App.AddLog(Current.Method, $"Notify3 Time={item.TimeToAction}", false);
                                
                                notification = true;
                                break;
                            }
                        }
                    }

                    // Check 4 finds a machine whose baseline was a stop or pause but which now has
                    // no schedule or a non-stop one; stopToMove lets this bypass the throttle.
                    var stopToMove = false;

                    foreach (var destSche in destScheduleList)
                    {
                        if (destSche.IsPauseOrStop)
                        {
                            // When nothing matches, FirstOrDefault on the dictionary yields a
                            // default pair whose Value is null, which the next line handles.
                            var sche = value.Schedules.FirstOrDefault(x => x.Value.TargetMcId.Equals(destSche.TargetMcId)).Value;

                            if (sche == null || sche.IsPauseOrStop == false)
                            {
                                notification = true;
                                stopToMove = true;
                                App.AddLog(Current.Method, $"Notify4", false);
                                break;
                            }
                        }
                    }

                    // Checks 3 and 4 end here. Only stopToMove bypasses the NotifySpan throttle,
                    // and the baseline is committed either way.
                    if (notification)
                        NotificationSchedule(value, linkInfo, stopToMove: stopToMove);
                }
                finally
                {
                    // The commit is made under lock(this), and ScheduleUpdatedInner runs once per
                    // key after it, whether or not a notification went out.
                    lock (this)
                        DestScheduleInfos[key] = value;

                    ScheduleUpdatedInner();
                }
            }
        }

        /// <summary>
        /// 指定順序用スケジュールを設定します。
        /// </summary>
        /// <param name="infoConfig"></param>
        /// <param name="scheduleInfos"></param>
        /// <param name="targetStates"></param>
        private void SetSpecifiedOrderSchedule(TransferLinkInfoConfig infoConfig, TransferRobotScheduleInfos scheduleInfos, List<McState> targetStates)
        {
            // Placeholders are added only for links in specified-order mode.
            if (!infoConfig.RunOrderType.IsSpecifiedOrder())
                return;

            foreach (var state in targetStates)
            {
                var mcId = state.MachineInfo.McId;
                var detail = state.McStateDetail;
                // Machines already scheduled by the earlier passes are skipped, so each remaining
                // machine gets one entry holding only its operation type.
                if (scheduleInfos.Schedules.Any(x => x.Value.TargetMcId == mcId))
                    continue;

                var mcSchedule = new TransferRobotScheduleInfo()
                {
                    TargetMcId = mcId,
                    OperationType = detail.GetForecastOperationType(),
                    HasOperationTypeOnly = true,
                };

                if (mcSchedule.OperationType.IsStop())
                {
                    // IsTypeProcessEnd is set only for stops; check 2 in CheckTransferNotification
                    // looks for these stop entries.
                    mcSchedule.IsTypeProcessEnd = detail.PrevIsTypeProcessEnd;
                }

                SetSchedule(scheduleInfos, mcSchedule);
            }
        }

        /// <summary>
        /// 搬送ロボットへのスケジュール通知を行います。
        /// </summary>
        /// <param name="notiInfo"></param>
        /// <param name="linkInfo"></param>
        /// <param name="isStop"></param>
        /// <param name="stopToMove"></param>
        private void NotificationSchedule(TransferRobotScheduleInfos notiInfo, TransferLinkInfo linkInfo, bool isStop = false, bool stopToMove = false)
        {
            // Time-based notifications within NotifySpan of the link's last send are dropped;
            // isStop or stopToMove always goes through.
            var spendDate = NotifyDates.ValueOrDefault(linkInfo.Id);
            if (isStop == false && stopToMove == false && DateTime.Now - spendDate < NotifySpan)
                return;

            // Skin.Async is given the send as a callback; notiInfo is the same object that
            // CheckTransferNotification commits to DestScheduleInfos.
            Skin.Async(() =>
            {
                var args = new SendTransferRobotScheduleArgs();
                args.ScheduleInfos = notiInfo;
                args.NotificationDate = DateTimeOffset.Now;
                args.TransferRobotId = notiInfo.TransferRobotId;
                args.LinkInfo = linkInfo;

                NotifyTransferRobotScheduleAct(args);

                App.AddLog(this.Method("NotificationSchedule"), $"Id={linkInfo.Id} isStop={isStop} stopToMove={stopToMove} ScheduleLog={notiInfo.GetStopLog()}", false);
                // The send time is recorded inside the callback after
                // NotifyTransferRobotScheduleAct returns, so the throttle counts from the
                // completed send.
                NotifyDates[args.LinkInfo.Id] = DateTime.Now;
            });
        }

        #endregion
    }
}
