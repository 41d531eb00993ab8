/*
 * Keeps the schedule state of one transfer robot and moves it forward one polling step per call.
 * CalcSchedule picks or revises the target schedule from ScheduleInfos. ScheduleAction, or
 * ScheduleActionForArmOnly when the robot does not travel, then moves the robot through Nc between
 * the charge, standby and execution stations and starts the style or task program. A target is
 * acted on only once it is unchanged across two consecutive action calls, because each action call
 * stores it in DestSchedule on exit and compares against it on entry. Five skip lists keep
 * schedules out of selection in FilterScheduleList, and StyleNoExecScheduleList also records
 * programs already started, which ScheduleExecuted reads. In the specified run order the robot
 * serves one machine at a time, LastLinkageInfo.LastMcId, which ToNextMc rotates through the
 * configured order.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.NcLib;
using GalleVio.SqlServerModel;
using GalleVio.TransferRobots;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Linq;
using static Ralvero.Common.Data.Skin;
using static GalleVio.SqlServerModel.TransferRoboRunOrderTypeMixIn;
using static Ralvero.VALVARIO.KMLib.OperationTypeMixIn;
using static Ralvero.Common.Data.KeyValuePairMixIn;
using static Ralvero.Common.Data.StringMixIn;
using static Ralvero.Common.Data.BoolMixIn;
using static Ralvero.Common.Data.IDictionaryMixIn;
using static Ralvero.Common.Data.IListMixIn;

namespace Ralvero.VALVARIO.KMLL.TransferRobots
{
    /// <summary>
    /// スケジュール状態クラス
    /// </summary>
    public class ScheduleStatus
    {
        /// <summary>
        /// 次トランスファーロボットスケジュール
        /// </summary>
        private TransferRobotScheduleInfo DestSchedule { get; set; } = new TransferRobotScheduleInfo();

        /// <summary>
        /// NC情報(RobotInterface使用)
        /// </summary>
        public ITransferRobotNc Nc { get; }

        #region 自動スキップリスト

        /// <summary>
        /// 工程中処理不可能情報
        /// </summary>
        private List<TransferRobotScheduleInfo> SkipScheduleInProcessInfo { get; } = new List<TransferRobotScheduleInfo>();

        /// <summary>
        /// 現在ステニョ・タスク処理不可情報
        /// </summary>
        private List<TransferRobotScheduleInfo> CurrentActionSkipList { get; } = new List<TransferRobotScheduleInfo>();

        /// <summary>
        /// スタイルNC処理不可情報
        /// </summary>
        private List<TransferRobotScheduleInfo> StyleNoExecScheduleList { get; } = new List<TransferRobotScheduleInfo>();

        /// <summary>
        /// 他MC停止による保留情報リスト
        /// </summary>
        private List<TransferRobotScheduleInfo> OtherStopSkipSchedule { get; } = new List<TransferRobotScheduleInfo>();

        /// <summary>
        /// 3分停止予測機知による保留情報リスト
        /// </summary>
        private List<TransferRobotScheduleInfo> OutForecastSchedule { get; } = new List<TransferRobotScheduleInfo>();

        #endregion 自動スキップリスト

        /// <summary>
        /// バックステーション処理後スケジュール
        /// </summary>
        public TransferRobotScheduleInfo BackStationSchedule { get; set; } = new TransferRobotScheduleInfo();

        /// <summary>
        /// スタイルエラースケジュール
        /// </summary>
        public TransferRobotScheduleInfo StyleErrorSchedule { get; private set; } = new TransferRobotScheduleInfo();

        /// <summary>
        /// リトライスケジュール
        /// </summary>
        public TransferRobotScheduleInfo RetrySchedule { get; private set; } = new TransferRobotScheduleInfo();

        /// <summary>
        /// 実行スケジュール
        /// </summary>
        public TransferRobotScheduleInfo CurrentExecSchedule { get; set; } = new TransferRobotScheduleInfo();

        /// <summary>
        /// 現在のスケジュール状態
        /// </summary>
        public CurrentScheduleActionInfo CurrentScheduleStatus { get; } = new CurrentScheduleActionInfo();

        /// <summary>
        /// トランスファーロボットコンフィグ
        /// </summary>
        public ITransferRobotConfig TransferRobotConfig { get; set; } = new TransferRobotConfigNull();

        /// <summary>
        /// 次MCID
        /// </summary>
        public LastLinkageInfo LastLinkageInfo { get; }

        /// <summary>
        /// 連携順序
        /// </summary>
        internal LinkageSeq Seq { get; }

        /// <summary>
        /// スケジュール情報リスト
        /// </summary>
        public TransferRobotScheduleInfos ScheduleInfos { get; }

        /// <summary>
        /// スケジュール状態コンストラクタ
        /// </summary>
        /// <param name="lastInfo">次MCID</param>
        /// <param name="nc">NC情報</param>
        /// <param name="linkageSeq">連携順序</param>
        /// <param name="scheduleInfos">スケジュール情報リスト</param>
        public ScheduleStatus(LastLinkageInfo lastInfo, ITransferRobotNc nc, LinkageSeq linkageSeq, TransferRobotScheduleInfos scheduleInfos)
        {
            // LastLinkageInfo is changed in place by ToNextMc, so its new LastMcId reaches every
            // other holder of the same object.
            LastLinkageInfo = lastInfo;
            Nc = nc;
            Seq = linkageSeq;
            ScheduleInfos = scheduleInfos;
        }

        /// <summary>
        /// フィルタリストリセットメソッド
        /// </summary>
        public void ResetFilterList()
        {
            // Clears the five skip lists in place; TempScheduleList returns the field instances
            // themselves, so clearing each sublist empties the fields. RetrySchedule,
            // StyleErrorSchedule and the current target are left unchanged.
            var list = TempScheduleList;
            foreach (var subList in list)
            {
                subList.Clear();
            }

            // Any pending back-station hold is dropped too, so BackStationCheck returns true on
            // its next call.
            BackStationSchedule = new TransferRobotScheduleInfo();
        }

        /// <summary>
        /// 一時スケジュールリスト
        /// </summary>
        private List<List<TransferRobotScheduleInfo>> TempScheduleList
        {
            get
            {
                // A new outer list is built on every access, but its elements are the same list
                // objects as the fields. Callers can therefore clear them or identify one with
                // ReferenceEquals.
                var Ans = new List<List<TransferRobotScheduleInfo>>
                        { SkipScheduleInProcessInfo, CurrentActionSkipList, StyleNoExecScheduleList, OtherStopSkipSchedule, OutForecastSchedule };
                return Ans;
            }
        }

        /// <summary>
        /// 現在処理スケジュール
        /// </summary>
        public TransferRobotScheduleInfo TargetSchedule => CurrentScheduleStatus?.TargetSchedule;

        /// <summary>
        /// 現在MC電源OFF確認
        /// </summary>
        public bool CurrentMcPowerOff { get; set; }

        /// <summary>
        /// 停止中ロボットメソッド
        /// </summary>
        /// <returns></returns>
        public bool CurrentIsDefault()
        {
            // An empty (default) target means the robot has nothing to serve, which the action
            // methods treat as the stopped state.
            return CurrentScheduleStatus.TargetSchedule.IsDefaultSchedule;
        }

        /// <summary>
        /// スケジュールリスト確認メソッド
        /// </summary>
        /// <param name="scheduleInfos">スケジュール情報</param>
        public void ValidateTempScheduleList(TransferRobotScheduleInfos scheduleInfos)
        {
            // Removes entries for the same machine whose CutBeginDate differs from the live
            // schedule, which are skip records left over from an earlier cut. It iterates over a
            // copy so that removing items does not break the enumeration.
            void ValidateList(TransferRobotScheduleInfo targetSchedule, List<TransferRobotScheduleInfo> list)
            {
                foreach (var s in list.ToList())
                {
                    // For example, a skip entry for machine A with cut start T1 is dropped once
                    // A's live schedule shows cut start T2. An entry that also shows T2 stays.
                    if (s.TargetMcId == targetSchedule.TargetMcId && s.CutBeginDate != targetSchedule.CutBeginDate)
                    {
                        list.Remove(s);
                    }
                }
            }

            foreach (var (_, e) in scheduleInfos.Schedules)
            {
                // A live schedule without a cut start never removes anything.
                if (e.CutBeginDate == default) continue;
                foreach (var p in TempScheduleList)
                {
                    // While a program is running (CurrentExecSchedule is set), the executed-record
                    // list is left untouched. ScheduleExecuted and CalcSchedule still need that
                    // entry to detect completion.
                    if (ReferenceEquals(p, StyleNoExecScheduleList) && !CurrentExecSchedule.IsDefaultSchedule)
                    {
                        continue;
                    }

                    ValidateList(e, p);
                }
            }
        }

        /// <summary>
        /// ロボ移載のみ動作メソッド
        /// </summary>
        /// <param name="linkInfoConfig">連携情報コンフィグ</param>
        public void ScheduleActionForArmOnly(TransferLinkInfoConfig linkInfoConfig)
        {
            try
            {
                // The target seen at the end of the previous call. Comparing it with the current
                // target tells whether the target has stayed the same for two calls.
                var destSchedule = DestSchedule;
                var currentSchedule = CurrentScheduleStatus.TargetSchedule;
                // Both are empty, so there is nothing to do and the wait bookkeeping is cleared.
                // Unlike ScheduleAction, this path makes no move to the charge station.
                if (destSchedule.IsDefaultSchedule && currentSchedule.IsDefaultSchedule)
                {
                    // 停止中ロボットメソッド
                    CurrentScheduleStatus.WaitInfoReset();
                }
                else if (currentSchedule.IsDefaultSchedule || !currentSchedule.EqualsScheduleInfo(destSchedule))
                {
                    // The target is new or has changed since the last call, so only the wait
                    // stopwatch is reset. Real work starts on the next call, once the same target
                    // has been seen twice.
                    CurrentScheduleStatus.WaitSw.Reset();
                }
                else if (linkInfoConfig.McConfigs.ValueOrDefault(CurrentScheduleStatus.TargetSchedule.TargetMcId) == null)
                {
                    // A target whose machine has no entry in McConfigs is only logged and is never
                    // acted on.
                    AddLog($"{Current.MethodName} McConfigIsNone");
                }
                else
                {
                    // Completed means the schedule is already in StyleNoExecScheduleList. The
                    // target and the running record are then cleared and the robot goes back to
                    // Wait.
                    if (ScheduleExecuted(CurrentScheduleStatus.TargetSchedule))
                    {
                        var currentTargetSchedule = CurrentScheduleStatus.TargetSchedule;
                        CurrentExecSchedule = new TransferRobotScheduleInfo();
                        CurrentScheduleStatus.TargetSchedule = new TransferRobotScheduleInfo();
                        CurrentScheduleStatus.TargetActionType = StationActionType.Wait;
                        // This checks the copy taken before the target was cleared, so the
                        // hand-over to the next machine still sees the finished schedule.
                        if (currentTargetSchedule.IsNextMcState())
                        {
                            // 次工程状態の場合は次の工程に渡す
                            ToNextMc();
                        }
                    }
                    else if (CurrentScheduleStatus.TargetSchedule.IsPauseOrStop)
                    {
                        // A paused or stopped target is started at once; in this mode no station
                        // move comes before the program start.
                        CurrentScheduleStatus.TargetActionType = StationActionType.ExecPrg;
                        CurrentScheduleStatus.WaitSw.Reset();
                        // Success clears StyleErrorSchedule. Failure keeps the schedule there so
                        // that SetRetry can later retry it or mark it as done.
                        if (SetAndExec(CurrentScheduleStatus.TargetSchedule))
                        {
                            StyleErrorSchedule = new TransferRobotScheduleInfo();
                        }
                        else
                        {
                            // エラー
                            StyleErrorSchedule = CurrentScheduleStatus.TargetSchedule;
                        }

                        // Both records are made whether or not the start succeeded.
                        // CurrentExecSchedule stops CalcSchedule from choosing a new target, and
                        // the list entry is what ScheduleExecuted later finds.
                        CurrentExecSchedule = CurrentScheduleStatus.TargetSchedule;
                        StyleNoExecScheduleList.Add(CurrentScheduleStatus.TargetSchedule);
                        AddLog($"{Current.MethodName} StyleNoExecScheduleAdd={CurrentScheduleStatus.TargetSchedule.GetStopLog()}");
                    }
                    else if (!CurrentScheduleStatus.WaitSw.IsRunning)
                    {
                        // The first stable pass on a running (not paused) target starts the wait
                        // stopwatch; later passes go on to CheckWaitTimeout.
                        CurrentScheduleStatus.WaitSw.Restart();
                    }
                    else
                    {
                        // 待機時間確認
                        CheckWaitTimeout(linkInfoConfig);
                    }
                }
            }
            finally
            {
                // Runs even if a branch throws. The next call then compares against the target as
                // this call left it, including a target cleared here or by CheckWaitTimeout.
                DestSchedule = CurrentScheduleStatus.TargetSchedule;
            }
        }




        /// <summary>
        /// スケジュール動作メソッド
        /// </summary>
        /// <param name="linkInfoConfig">連携情報コンフィグ</param>
        public void ScheduleAction(TransferLinkInfoConfig linkInfoConfig)
        {
            try
            {
                var destSchedule = DestSchedule;
                var currentSchedule = CurrentScheduleStatus.TargetSchedule;
                // An idle robot with no target before or now has its wait state cleared.
                if (destSchedule.IsDefaultSchedule && currentSchedule.IsDefaultSchedule)
                {
                    // 停止中ロボットメソッド
                    CurrentScheduleStatus.WaitInfoReset();
                    // The idle robot is sent to the charge station unless it is already there.
                    if (Nc.CurrentStationNo != TransferRobotConfig.ChargeStationNo)
                    {
                        ToChargeStation();
                    }
                }
                else if (currentSchedule.IsDefaultSchedule || !currentSchedule.EqualsScheduleInfo(destSchedule))
                {
                    // Same two-call stability rule as the arm-only path: a changed target only
                    // resets the stopwatch.
                    CurrentScheduleStatus.WaitSw.Reset();
                }
                else
                {
                    // Looks up the config by target machine; null covers a machine that is missing
                    // from McConfigs.
                    var linkMcConfig = linkInfoConfig.McConfigs.ValueOrDefault(CurrentScheduleStatus.TargetSchedule.TargetMcId);
                    if (linkMcConfig == null)
                    {
                        AddLog($"{Current.MethodName} McConfigIsNone");
                    }
                    else if (CurrentIsWaitStation(linkMcConfig))
                    {
                        // The robot is at the machine's standby station. A finished schedule is
                        // cleared, a paused one triggers the move to its execution station, and a
                        // running one waits on the stopwatch until CheckWaitTimeout decides.
                        if (ScheduleExecuted(CurrentScheduleStatus.TargetSchedule))
                        {
                            var currentTargetSchedule = CurrentScheduleStatus.TargetSchedule;
                            CurrentExecSchedule = new TransferRobotScheduleInfo();
                            CurrentScheduleStatus.TargetSchedule = new TransferRobotScheduleInfo();
                            if (currentTargetSchedule.IsNextMcState())
                            {
                                // 次工程状態の場合は次の工程に渡す
                                ToNextMc();
                            }
                        }
                        else if (CurrentScheduleStatus.TargetSchedule.IsPauseOrStop)
                        {
                            // Only the move is commanded here. The program starts on a later call,
                            // when CurrentIsExecStation sees the robot at the schedule's station.
                            Nc.MoveToStation(CurrentScheduleStatus.TargetSchedule.StationNo);
                            CurrentScheduleStatus.TargetActionType = StationActionType.ExecPrg;
                            CurrentScheduleStatus.WaitSw.Reset();
                        }
                        else if (!CurrentScheduleStatus.WaitSw.IsRunning)
                        {
                            CurrentScheduleStatus.WaitSw.Restart();
                        }
                        else
                        {
                            // 待機時間確認
                            CheckWaitTimeout(linkInfoConfig);
                        }
                    }
                    else if (CurrentIsExecStation())
                    {
                        // The robot is at the schedule's own station. If the program has already
                        // run, it returns to a standby station; otherwise the program is started
                        // now.
                        if (ScheduleExecuted(CurrentScheduleStatus.TargetSchedule))
                        {
                            // Passing true makes CalcTargetStation choose a standby station even
                            // for a paused target, so the robot does not stay at the station it
                            // just served.
                            Nc.MoveToStation(CalcTargetStation(true));
                            CurrentScheduleStatus.TargetActionType = StationActionType.Wait;
                            // The target is not cleared on this path. CalcSchedule clears it
                            // through TargetScheduleReset once it sees CurrentExecSchedule set and
                            // the schedule executed.
                            if (CurrentScheduleStatus.TargetSchedule.IsNextMcState())
                            {
                                // 次工程状態の場合は次の工程に渡す
                                ToNextMc();
                            }
                        }
                        else
                        {
                            if (SetAndExec(CurrentScheduleStatus.TargetSchedule))
                            {
                                StyleErrorSchedule = new TransferRobotScheduleInfo();
                            }
                            else
                            {
                                // エラー
                                StyleErrorSchedule = CurrentScheduleStatus.TargetSchedule;
                            }

                            // As on the arm-only path, the schedule counts as executed even when
                            // the start failed.
                            CurrentExecSchedule = CurrentScheduleStatus.TargetSchedule;
                            StyleNoExecScheduleList.Add(CurrentScheduleStatus.TargetSchedule);
                            AddLog($"{Current.MethodName} StyleNoExecScheduleAdd={CurrentScheduleStatus.TargetSchedule.GetStopLog()}");
                        }
                    }
                    else
                    {
                        // The robot is at neither station. CalcTargetStation with false sends a
                        // paused, not yet executed target straight to its execution station, and
                        // otherwise to a standby station.
                        Nc.MoveToStation(CalcTargetStation(false));
                        CurrentScheduleStatus.TargetActionType = StationActionType.Wait;
                    }
                }
            }
            finally
            {
                // Records the target for the stability check on the next call.
                DestSchedule = CurrentScheduleStatus.TargetSchedule;
            }
        }

        /// <summary>
        /// ステニョおよびタスクを設定し動作させるメソッド
        /// </summary>
        /// <param name="info">スケジュール情報</param>
        /// <returns></returns>
        private bool SetAndExec(TransferRobotScheduleInfo info)
        {
            // Logs the stop details before the start command is sent.
            Program.AddLog(this.Method(), "Log=" + info.GetStopLog());
            // With the robot arm enabled the style number is sent, otherwise the task number. The
            // NC's result of setting and starting is returned as is.
            return Nc.EnableRobotArm ? Nc.SetStyleNoAndStart(info.StyleNo) : Nc.SetTaskAndStart(info.TaskNo);
        }

        /// <summary>
        /// 次工程状態にするメソッド
        /// </summary>
        /// <param name="manualExec">手動実行</param>
        private void ToNextMc(bool manualExec = false)
        {
            try
            {
                // 出力順制御以外はスキップ
                if (!Seq.LinkInfoConfig.RunOrderType.IsSpecifiedOrder())
                {
                    // Rotation applies only in the specified run order; in other orders LastMcId
                    // stays unchanged.
                    return;
                }

                // The ordered machine ids that take part in the fixed order.
                var mcids = Seq.LinkInfoConfig.GetValidOrderMcIds();
                var curIndex = mcids.IndexOf(LastLinkageInfo.LastMcId);
                // If LastMcId is not in the list, IndexOf gives -1 and the next index is 0, so
                // rotation restarts at the first machine.
                var nextIndex = curIndex + 1;
                // Wraps around. With three ids and the last one current, curIndex 2 gives
                // nextIndex 3, which becomes 0.
                if (nextIndex >= mcids.Count)
                {
                    nextIndex = 0;
                }

                // The new machine in turn; from now on FilterScheduleList accepts only its
                // schedules.
                LastLinkageInfo.LastMcId = mcids[nextIndex];
                AddLog($"{Current.MethodName} ToNextMcId={LastLinkageInfo.LastMcId} CurIndex={curIndex} NextIndex={nextIndex} Manual={manualExec}");

                // 停止中工程の電源off確認
                CheckErrCurMc();
            }
            catch (Exception ex)
            {
                // Any exception, including an empty id list with no index 0, goes to
                // Program.SetErr instead of reaching the caller.
                Program.SetErr(ex);
            }
        }

        /// <summary>
        /// 次工程局状態に手動でするメソッド
        /// </summary>
        public void ToNextMcManual()
        {
            // The same rotation as the automatic hand-over, logged with Manual=True.
            ToNextMc(true);
        }

        /// <summary>
        /// 停止工程のエラー確認メソッド
        /// </summary>
        internal void CheckErrCurMc()
        {
            // 出力順制御以外はスキップ
            if (!Seq.LinkInfoConfig.RunOrderType.IsSpecifiedOrder())
            {
                // Only the specified run order tracks a single machine in turn.
                return;
            }

            // Finds the live schedule of the machine now in turn. FirstOrDefault over the pairs
            // returns a default pair with a null Value when nothing matches.
            var scheduleValue = ScheduleInfos.Schedules.FirstOrDefault(x => x.Value.TargetMcId == LastLinkageInfo.LastMcId).Value;
            if (scheduleValue == null)
            {
                return;
            }

            // A down-time or exceptional setting marks the machine as powered off. This method
            // only ever sets the flag to true, never back to false.
            if (scheduleValue.OperationType == OperationType.DownTimeSet ||
                scheduleValue.OperationType == OperationType.ExceptionalSet)
            {
                CurrentMcPowerOff = true;
            }
        }

        /// <summary>
        /// 目標保留ステーションメソッド
        /// </summary>
        /// <param name="noneToWaitSt">WaitSt</param>
        /// <returns></returns>
        private int CalcTargetStation(bool noneToWaitSt)
        {
            var Ans = 0;
            // The candidates exclude every skipped and already executed schedule, so the first
            // entry in key order is the next schedule the robot could serve.
            var schedules = FilterScheduleList(ScheduleInfos.Schedules);
            var linkInfoConfig = Seq.LinkInfoConfig;
            var firstOrDefaultValue = schedules.FirstOrDefault().Value;
            // The config of the machine currently targeted; its standby station is the fallback
            // result.
            var value = linkInfoConfig.McConfigs.ValueOrDefault(CurrentScheduleStatus.TargetSchedule.TargetMcId);
            try
            {
                // While the current target has not run yet, or no other candidate is waiting, the
                // robot stays with the current machine.
                if (firstOrDefaultValue == null || !StyleNoExecScheduleList.Any(x => x.EqualsScheduleInfo(CurrentScheduleStatus.TargetSchedule)))
                {
                    AddLog($"{Current.MethodName} ToCurrent Standby={value.StandbyStationNo} Target={CurrentScheduleStatus.TargetSchedule.StationNo}");
                    // A paused target with noneToWaitSt false goes straight to its own execution
                    // station; otherwise the robot goes to the standby station.
                    if (CurrentScheduleStatus.TargetSchedule.IsPauseOrStop && !noneToWaitSt)
                    {
                        return Ans = CurrentScheduleStatus.TargetSchedule.StationNo;
                    }

                    return Ans = value.StandbyStationNo;
                }

                var mcConfig = linkInfoConfig.McConfigs.ValueOrDefault(firstOrDefaultValue.TargetMcId);
                // The current target has run and another schedule is waiting. A paused candidate
                // is served directly at its station.
                if (firstOrDefaultValue.IsPauseOrStop)
                {
                    AddLog($"{Current.MethodName} ToStopTarget Standby={value.StandbyStationNo} Target={CurrentScheduleStatus.TargetSchedule.StationNo}");
                    return Ans = firstOrDefaultValue.StationNo;
                }

                var now = DateTime.Now;
                // Minutes left until the candidate's action time, counted from when the schedule
                // list was created. Example: TimeToAction 10 with the list created 4 minutes ago
                // gives 6.
                var stopTime = firstOrDefaultValue.TimeToAction - (now - ScheduleInfos.CreateDate).TotalMinutes;
                AddLog($"{Current.MethodName}ToStandby stopTime={stopTime} PreMove={linkInfoConfig.PreMovementMinForStop} Next={mcConfig.StandbyStationNo} cur={value.StandbyStationNo}");
                // With PreMovementMinForStop 8, the example's 6 falls inside the window, so the
                // robot moves early to the candidate machine's standby station. With 5 it would
                // stay at the current one.
                if (stopTime <= linkInfoConfig.PreMovementMinForStop)
                {
                    return Ans = mcConfig.StandbyStationNo;
                }

                return Ans = value.StandbyStationNo;
            }
            catch (Exception ex)
            {
                // On any error, the current machine's standby station is returned.
                Program.SetErr(ex);
                return value.StandbyStationNo;
            }
            finally
            {
                // Ans is set inside each return expression, so this log shows the chosen station;
                // on the error path it still holds 0.
                AddLog($"{Current.MethodName} Target={Ans}");
            }
        }

        /// <summary>
        /// スケジュールリストフィルタリング処理メソッド
        /// </summary>
        /// <param name="list"></param>
        /// <param name="ignoreExecFilter">処理不可リストの無視</param>
        /// <returns></returns>
        public SortedList<int, TransferRobotScheduleInfo> FilterScheduleList(SortedList<int, TransferRobotScheduleInfo> list, bool ignoreExecFilter = false)
        {
            // Keeps the source keys, so the result stays in the same order as the input.
            var Ans = new SortedList<int, TransferRobotScheduleInfo>();
            var linkInfoConfig = Seq.LinkInfoConfig;
            foreach (var (num, item) in list)
            {
                // In the specified run order, only the machine whose turn it is can be chosen.
                if (linkInfoConfig.RunOrderType.IsSpecifiedOrder() && LastLinkageInfo.LastMcId != item.TargetMcId)
                    continue;
                // The process-skip list and the two timeout lists match by machine id, so they
                // block every schedule of that machine. The action-skip and executed lists match
                // one schedule through EqualsScheduleInfo.
                if (SkipScheduleInProcessInfo.Any(x => x.TargetMcId == item.TargetMcId))
                    continue;
                if (CurrentActionSkipList.Any(x => x.EqualsScheduleInfo(item)))
                    continue;
                // ignoreExecFilter lets callers see schedules that have already run.
                if (!ignoreExecFilter && StyleNoExecScheduleList.Any(x => x.EqualsScheduleInfo(item)))
                    continue;
                if (OtherStopSkipSchedule.Any(x => x.TargetMcId == item.TargetMcId))
                    continue;
                if (OutForecastSchedule.Any(x => x.TargetMcId == item.TargetMcId))
                    continue;

                // Only schedules that pass every filter are copied.
                Ans.Add(num, item);
            }

            return Ans;
        }

        /// <summary>
        /// スケジュール実行待機時間タイムアウトメソッド
        /// </summary>
        /// <param name="linkInfoConfig">連携情報コンフィグ</param>
        private void CheckWaitTimeout(TransferLinkInfoConfig linkInfoConfig)
        {
            // Timeouts are not applied in the specified run order, where the robot has to stay
            // with the machine in turn.
            if (linkInfoConfig.RunOrderType.IsSpecifiedOrder())
                return;
            // Minutes waited at the standby station since the stopwatch started.
            var curWaitMin = CurrentScheduleStatus.WaitSw.Elapsed.TotalMinutes;
            var now = DateTimeOffset.Now;
            // Minutes until the target's action time; the value turns negative once that time has
            // passed.
            var stopTime = CurrentScheduleStatus.TargetSchedule.TimeToAction - (now - ScheduleInfos.CreateDate).TotalMinutes;
            // Overdue minutes, never negative. TimeToAction 5 with the list created 8 minutes ago
            // gives stopTime -3 and StopOverTime 3.
            CurrentScheduleStatus.StopOverTime = Math.Max(-stopTime, 0);
            // Nothing more happens until the wait reaches at least one of the two thresholds.
            if (curWaitMin < linkInfoConfig.StandbyTimeoutMin && curWaitMin < linkInfoConfig.OutStopForecastMin)
            {
                return;
            }

            // Alternatives come from the filtered list, so skipped or executed schedules are never
            // a reason to leave.
            var schedules = FilterScheduleList(ScheduleInfos.Schedules);
            TransferRobotScheduleInfo xi;

            // The wait has passed StandbyTimeoutMin. The target is given up only if another
            // machine has a paused or stopped schedule to serve.
            if (curWaitMin > linkInfoConfig.StandbyTimeoutMin)
            {
                // 予定時間内に開始出来ない
                var list = schedules.Where(x => x.Value.IsPauseOrStop && x.Value.TargetMcId != CurrentScheduleStatus.TargetSchedule.TargetMcId).ToList();
                if (list.Count <= 0)
                    return;

                // The status is captured before the target is cleared, so the log describes what
                // was given up.
                var statusLog = GetStatusLog();
                // The target goes into OtherStopSkipSchedule, which blocks its machine in
                // FilterScheduleList until ValidateTimeoutList sees that machine paused or
                // stopped.
                OtherStopSkipSchedule.Add(CurrentScheduleStatus.TargetSchedule);
                CurrentScheduleStatus.TargetSchedule = new TransferRobotScheduleInfo();
                CurrentScheduleStatus.WaitInfoReset();

                AddLog($"{Current.MethodName} StandbyTimeoutOtherStop WaitMin={curWaitMin} Detail={statusLog}");
            }
            else if (stopTime < -linkInfoConfig.OutStopForecastMin)
            {
                // Reached when the wait is at least OutStopForecastMin without passing
                // StandbyTimeoutMin, and the action time is overdue by more than
                // OutStopForecastMin. With 3, for example, a wait of 4 minutes and a stopTime of
                // -5 qualify. Candidates are running schedules of other machines.
                var list = schedules.Where(x => x.Value.IsPauseOrStop == false && x.Value.TargetMcId != CurrentScheduleStatus.TargetSchedule.TargetMcId).ToList();
                if (list.Count <= 0)
                    return;

                var sch = new TransferRobotScheduleInfo();
                foreach (var (num, item) in list)
                {
                    xi = item;
                    // Takes the first candidate in key order whose action time is within
                    // PreMovementMinForStop.
                    if (xi.TimeToAction - (now - ScheduleInfos.CreateDate).TotalMinutes <= linkInfoConfig.PreMovementMinForStop)
                    {
                        sch = xi;
                        break;
                    }
                }

                // If no candidate is that close, the robot keeps waiting on the current target.
                if (sch.IsDefaultSchedule)
                    return;

                // 3分停止工程取得不可場合
                var statusLog = GetStatusLog();
                // The target goes into OutForecastSchedule, which ValidateTimeoutList clears again
                // when the machine is paused or stopped.
                OutForecastSchedule.Add(CurrentScheduleStatus.TargetSchedule);
                CurrentScheduleStatus.TargetSchedule = new TransferRobotScheduleInfo();
                CurrentScheduleStatus.WaitInfoReset();

                AddLog($"{Current.MethodName} OutStopForecast WaitMin={curWaitMin} Detail={statusLog}");
            }
        }

        /// <summary>
        /// 現在実行工程メソッド
        /// </summary>
        /// <returns></returns>
        private bool CurrentIsExecStation()
        {
            // Checks against the current target.
            return CurrentIsExecStation(CurrentScheduleStatus.TargetSchedule);
        }

        /// <summary>
        /// 実行工程メソッド
        /// </summary>
        /// <param name="schedule">対象スケジュール</param>
        /// <returns></returns>
        private bool CurrentIsExecStation(TransferRobotScheduleInfo schedule)
        {
            // Compares the NC's present station with the schedule's execution station.
            return Nc.CurrentStationNo == schedule.StationNo;
        }

        /// <summary>
        /// ナクスト実行工程メソッド
        /// </summary>
        /// <param name="schedule">対象スケジュール</param>
        /// <returns></returns>
        private bool NextIsExecStation(TransferRobotScheduleInfo schedule)
        {
            // Uses the station the NC is moving to, so a robot still travelling to the schedule's
            // station also counts.
            return Nc.MoveStationNo == schedule.StationNo;
        }

        /// <summary>
        /// 現在自局確認メソッド
        /// </summary>
        /// <param name="mcConfig">工程コンフィグ</param>
        /// <returns></returns>
        private bool CurrentIsWaitStation(TransferLinkMcConfig mcConfig)
        {
            // True when the robot stands at the standby station configured for the machine.
            return Nc.CurrentStationNo == mcConfig.StandbyStationNo;
        }

        /// <summary>
        /// スケジュール動作メソッド
        /// </summary>
        /// <param name="schedule">対象スケジュール</param>
        /// <returns></returns>
        private bool ScheduleExecuted(TransferRobotScheduleInfo schedule)
        {
            // A schedule counts as executed when an equal entry for the same machine is in
            // StyleNoExecScheduleList. That list is filled on every start attempt and by
            // SetRetry(false).
            var schedules = StyleNoExecScheduleList.Where(x => x.TargetMcId == schedule.TargetMcId).ToList();
            if (schedules.Count <= 0)
                return false;

            foreach (var s in schedules)
            {
                if (s.EqualsScheduleInfo(schedule))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// 充電スタイルへ移動メソッド
        /// </summary>
        public void ToChargeStation()
        {
            // Commands the move and marks charging as the intended action; StatusRefresh later
            // detects the arrival.
            Nc.MoveToStation(TransferRobotConfig.ChargeStationNo);
            CurrentScheduleStatus.TargetActionType = StationActionType.Charge;
        }

        /// <summary>
        /// 現状態リセットメソッド
        /// </summary>
        public void TargetScheduleReset()
        {
            // Read before clearing, because ToNextMc may run only when the schedule being dropped
            // was in the next-machine state. The ?. operator yields null for a null target, which
            // is not true.
            var nextFlag = CurrentScheduleStatus.TargetSchedule?.IsNextMcState();
            CurrentScheduleStatus.TargetSchedule = new TransferRobotScheduleInfo();
            // Also clears the running record, which lets CalcSchedule choose a new target on its
            // next call.
            CurrentExecSchedule = new TransferRobotScheduleInfo();
            CurrentScheduleStatus.WaitSw.Reset();
            if (nextFlag == true)
            {
                // 次工程指示
                ToNextMc();
            }
        }

        /// <summary>
        /// 状態リフレッシュメソッド
        /// </summary>
        /// <param name="linkInfoConfig">連携情報コンフィグ</param>
        public void StatusRefresh(TransferLinkInfoConfig linkInfoConfig)
        {
            // Charging takes precedence: at the charge station the current action is Charge
            // regardless of the target.
            if (Nc.EnableTransferRobot && Nc.CurrentStationNo == TransferRobotConfig.ChargeStationNo)
            {
                // 充電準備
                CurrentScheduleStatus.CurrentActionType = StationActionType.Charge;
            }
            else if (!CurrentScheduleStatus.TargetSchedule.IsDefaultSchedule)
            {
                // 工程状態
                var linkMcConfig = linkInfoConfig.McConfigs.ValueOrDefault(CurrentScheduleStatus.TargetSchedule.TargetMcId);
                if (!CurrentScheduleStatus.TargetSchedule.IsDefaultSchedule && linkMcConfig == null)
                {
                    AddLog($"{Current.MethodName} McConfigIsNone");
                    return;
                }

                // Without transfer-robot travel, the current action type is not updated here.
                if (Nc.EnableTransferRobot)
                {
                    if (CurrentIsExecStation())
                    {
                        // If the robot is at neither station, CurrentActionType keeps its previous
                        // value.
                        CurrentScheduleStatus.CurrentActionType = StationActionType.ExecPrg;
                    }
                    else if (CurrentIsWaitStation(linkMcConfig))
                    {
                        CurrentScheduleStatus.CurrentActionType = StationActionType.Wait;
                    }
                }
            }
        }

        /// <summary>
        /// 有効実行情報メソッド
        /// </summary>
        /// <param name="info">対象情報</param>
        /// <returns></returns>
        public bool ValidExecInfo(TransferRobotScheduleInfo info)
        {
            // Validity depends on the mode. With travel and an arm, station and style are checked;
            // with travel only, station and task number; without travel, the style alone.
            if (Nc.EnableTransferRobot)
            {
                if (Nc.EnableRobotArm)
                {
                    return info.IsValidStationAndStyle();
                }

                return info.IsValidStationAndTaskNo();
            }

            return info.IsValidStyle();
        }

        /// <summary>
        /// スケジュール計算メソッド
        /// </summary>
        /// <param name="linkInfoConfig">連携情報コンフィグ</param>
        public void CalcSchedule(TransferLinkInfoConfig linkInfoConfig)
        {
            // While a program is running no new target is chosen. The only work then is to clear
            // the target once the schedule shows as executed.
            if (!CurrentExecSchedule.IsDefaultSchedule)
            {
                if (ScheduleExecuted(CurrentScheduleStatus.TargetSchedule))
                {
                    // 完了時は処理対象をクリアする
                    TargetScheduleReset();
                }

                return;
            }

            var curSchedule = CurrentScheduleStatus.TargetSchedule;
            CurrentScheduleStatus.ScheduleDate = ScheduleInfos.CreateDate;
            // Timeout and executed records are pruned first, so the filtering below sees the
            // current pause state.
            ValidateTimeoutList(ScheduleInfos);
            // A requested retry takes precedence over all other selection and is used once.
            if (!RetrySchedule.IsDefaultSchedule)
            {
                CurrentScheduleStatus.TargetSchedule = RetrySchedule;
                AddLog($"CalcSchedule Retry McId={RetrySchedule.TargetMcId} Style={RetrySchedule.StyleNo} Task={RetrySchedule.TaskNo} Station={RetrySchedule.StationNo}");
                RetrySchedule = new TransferRobotScheduleInfo();
                return;
            }

            if (curSchedule.IsDefaultSchedule)
            {
                // With no schedules at all there is nothing to choose.
                if (ScheduleInfos.Schedules.Count <= 0)
                    return;

                var schedules = FilterScheduleList(ScheduleInfos.Schedules);
                // Paused or stopped schedules that are valid for this robot's mode are served
                // first.
                var filterList = schedules.Where(x => x.Value.IsPauseOrStop && ValidExecInfo(x.Value)).ToList();
                if (filterList.Any())
                {
                    // 停止工程が存在した場合
                    var order = filterList.OrderBy(x => x.Value.PauseDate).First();
                    // The earliest PauseDate wins, so the stop that has waited longest is served
                    // first.
                    var info = order.Value;
                    if (Seq.LinkInfoConfig.RunOrderType.IsSpecifiedOrder()) // 固定出力中の停止情報
                    {
                        // In the specified run order, a stop-type operation that is not a process
                        // end is held: the method returns without setting a target.
                        if (info.IsPauseOrStop && info.OperationType.IsStop() && !info.IsTypeProcessEnd)
                        {
                            return;
                        }
                    }

                    CurrentScheduleStatus.TargetSchedule = info;
                    AddLog($"CalcSchedule CurrentStop McId={info.TargetMcId} Style={info.StyleNo} Task={info.TaskNo} Station={info.StationNo} Ope={order.Value.OperationType}");
                }
                else
                {
                    // 停止工程以外
                    var stopItems = schedules.Where(x => !x.Value.IsPauseOrStop).ToList();
                    var now = DateTimeOffset.Now;
                    // Running schedules are checked in key order. The first one whose action time
                    // is within PreMovementMinForStop becomes the target, so the robot can arrive
                    // before the machine stops.
                    foreach (var (num, x) in stopItems)
                    {
                        var info = x;
                        if (info.HasOperationTypeOnly)
                        {
                            // オペレーションタイプのみは除外対象
                            continue;
                        }

                        // Example: TimeToAction 12, list created 10 minutes ago and
                        // PreMovementMinForStop 3 give stopTime 2, so this schedule is selected.
                        var stopTime = info.TimeToAction - (now - ScheduleInfos.CreateDate).TotalMinutes;
                        if (stopTime <= linkInfoConfig.PreMovementMinForStop)
                        {
                            CurrentScheduleStatus.TargetSchedule = info;
                            AddLog($"CalcSchedule ScheduleStop no={num} McId={info.TargetMcId} Style={info.StyleNo} Task={info.TaskNo} Station={info.StationNo} stopTime={stopTime} TimeToAction={info.TimeToAction}");
                            return;
                        }
                    }

                    // When the machine in turn has ProcessStopLinkEnabled false, a next-machine
                    // state is handed on at once. A machine missing from McConfigs yields null,
                    // which does not equal false, so nothing happens then.
                    if (linkInfoConfig.RunOrderType.IsSpecifiedOrder() && linkInfoConfig.McConfigs.ValueOrDefault(LastLinkageInfo.LastMcId)?.ProcessStopLinkEnabled == false)
                    {
                        var infoPair = ScheduleInfos.Schedules.FirstOrDefault(x => x.Value.TargetMcId == LastLinkageInfo.LastMcId);
                        if (infoPair.Value?.IsNextMcState() == true)
                        {
                            // 工程停止連動なしでは次移動のノンモーションは次へ渡す
                            AddLog("CalcSchedule NonProcessStopLink Next");
                            ToNextMc();
                        }
                    }
                }
            }
            else
            {
                // A target already exists, so it is checked again against the live schedule of the
                // same machine.
                var info = ScheduleInfos.Schedules.FirstOrDefault(x => x.Value.TargetMcId == curSchedule.TargetMcId);
                // The target is dropped when the machine has no schedule anymore, or when it is
                // paused with data not valid for this mode. The && binds tighter than ||.
                if (info.Value == null || info.Value.IsPauseOrStop && !ValidExecInfo(info.Value))
                {
                    CurrentScheduleStatus.TargetSchedule = new TransferRobotScheduleInfo();
                    if (info.Value == null)
                    {
                        AddLog($"CalcSchedule ScheduleReset McId={curSchedule.TargetMcId} NonMcId");
                    }
                    else
                    {
                        AddLog($"CalcSchedule ScheduleReset McId={curSchedule.TargetMcId} StopStyleNo={info.Value.StyleNo} StopTaskNo={info.Value.TaskNo} Station={info.Value.StationNo} comment={info.Value.PauseComment}");
                    }
                }
                else
                {
                    // targetInfo keeps the old target even after the reassignments below, so the
                    // later comparisons use the previous values.
                    var targetInfo = CurrentScheduleStatus.TargetSchedule;
                    // A pause that has been lifted cancels the target.
                    if (targetInfo.IsPauseOrStop && !info.Value.IsPauseOrStop)
                    {
                        // 停止解除=>処理中止
                        CurrentScheduleStatus.TargetSchedule = new TransferRobotScheduleInfo();
                        AddLog("CalcSchedule ScheduleReset StopRelease");
                        return;
                    }
                    else if (!targetInfo.IsPauseOrStop && info.Value.IsPauseOrStop)
                    {
                        // 停止工程連動
                        CurrentScheduleStatus.TargetSchedule = info.Value;
                    }

                    // Compared against the old target; a different stop program clears the target.
                    if (!targetInfo.EqualsStopPrg(info.Value))
                    {
                        CurrentScheduleStatus.TargetSchedule = new TransferRobotScheduleInfo();
                        AddLog($"CalcSchedule ScheduleReset notEqStopInfo");
                        AddLog($"CalcSchedule notEqStopInfo dest={targetInfo.GetStopLog()} cur={info.Value.GetStopLog()}");
                    }

                    // Runs after the check above. A live schedule with an earlier action time than
                    // the old target therefore becomes the target again, even when it was just
                    // cleared.
                    if (targetInfo.TimeToAction > info.Value.TimeToAction)
                    {
                        // ターゲット対象時間が、終了予定時間より後の場合対象に再セット
                        CurrentScheduleStatus.TargetSchedule = info.Value;
                    }
                }
            }
        }

        /// <summary>
        /// タイムアウトリスト確認メソッド
        /// </summary>
        /// <param name="scheduleInfos">スケジュール情報</param>
        private void ValidateTimeoutList(TransferRobotScheduleInfos scheduleInfos)
        {
            void ValidateList(List<TransferRobotScheduleInfo> list, TransferRobotScheduleInfo schedule)
            {
                // Removes every entry for the given machine, iterating over a copy.
                foreach (var dest in list.ToList())
                {
                    if (schedule.TargetMcId == dest.TargetMcId)
                    {
                        list.Remove(dest);
                    }
                }
            }

            var timeList = new List<List<TransferRobotScheduleInfo>>
                                 { OtherStopSkipSchedule, OutForecastSchedule };
            foreach (var (_, e) in scheduleInfos.Schedules)
            {
                // A machine that is running again loses its executed records, so its next pause
                // can be started anew.
                if (!e.IsPauseOrStop)
                {
                    // 停止状態でないモノは処理不可情報を除外する
                    var removeMcList = new List<string>();
                    foreach (var item in StyleNoExecScheduleList.ToList())
                    {
                        if (item.TargetMcId == e.TargetMcId)
                        {
                            StyleNoExecScheduleList.Remove(item);
                            removeMcList.Add(item.TargetMcId);
                        }
                    }

                    if (removeMcList.Count > 0)
                    {
                        // Logs each removed machine id once, cut to its first 10 characters.
                        AddLog($"Remove StyleNoExecScheduleList Ids={removeMcList.Distinct().Select(x => x.Left(10)).JoinStr(",")}");
                    }
                }
                else
                {
                    // A paused or stopped machine is released from both timeout lists, so it can
                    // be selected again.
                    foreach (var val in timeList.ToList())
                    {
                        ValidateList(val, e);
                    }
                }
            }
        }

        /// <summary>
        /// ステータスログ取得メソッド
        /// </summary>
        /// <returns></returns>
        public List<string> GetStatusLog()
        {
            // Builds the log lines used by the timeout messages. Target details are added only
            // when a LinkInfoId is set.
            var Ans = new List<string>();
            if (CurrentScheduleStatus.LinkInfoId.IsNullOrEmpty())
            {
                Ans.Add("LinkInfoId:Empty");
            }
            else
            {
                Ans.Add("LinkInfoId:" + CurrentScheduleStatus.LinkInfoId);

                var item = CurrentScheduleStatus.TargetSchedule;
                if (item.IsDefaultSchedule)
                {
                    Ans.Add("TargetSchedule Default");
                }
                else
                {
                    Ans.Add($"TargetSchedule[Station:{item.StationNo} Style:{item.StyleNo} Task:{item.TaskNo} McId={item.TargetMcId} ElapseSec={CurrentScheduleStatus.WaitSw.Elapsed.TotalSeconds} OpeType={CurrentScheduleStatus.TargetSchedule.OperationType}]");
                }
            }

            return Ans;
        }

        /// <summary>
        /// 現在の工程のスキップを行うメソッド
        /// </summary>
        public void CurrentProcessSkip()
        {
            // Runs under TryLock on this instance and does nothing without a target.
            TryLock(this, () =>
            {
                if (TargetSchedule.IsDefaultSchedule)
                {
                    return;
                }

                // 工程中エラーなのでスキップ以降行わない
                SkipScheduleInProcessInfo.Add(CurrentScheduleStatus.TargetSchedule);
                // The entry just added matches by machine id in FilterScheduleList. Every schedule
                // of this machine stays blocked until ResetFilterList or ValidateTempScheduleList
                // removes it.
                var info = CurrentScheduleStatus.TargetSchedule;
                // Recording the target as the back station makes BackStationCheck move the robot
                // off that station.
                SetBackStation(info);
                AddLog("CurrentProcessSkip");
            });
        }

        /// <summary>
        /// 現在ステーション・タスクを行うメソッド
        /// </summary>
        public void CurrentActionSkip()
        {
            TryLock(this, () =>
            {
                if (TargetSchedule.IsDefaultSchedule)
                {
                    return;
                }

                // Unlike the process skip, this entry matches only an equal schedule, so other
                // schedules of the same machine can still be selected.
                CurrentActionSkipList.Add(CurrentScheduleStatus.TargetSchedule);
                var info = CurrentScheduleStatus.TargetSchedule;
                SetBackStation(info);
                AddLog("CurrentActionSkip");
            });
        }

        /// <summary>
        /// バック局メソッド
        /// </summary>
        /// <param name="info">スケジュール情報</param>
        private void SetBackStation(TransferRobotScheduleInfo info)
        {
            // Replaces any earlier back-station record.
            BackStationSchedule = info;
        }

        /// <summary>
        /// バック局確認メソッド
        /// </summary>
        /// <param name="linkInfoConfig">連携情報コンフィグ</param>
        /// <returns></returns>
        public bool BackStationCheck(TransferLinkInfoConfig linkInfoConfig)
        {
            // No back station is pending, so nothing blocks further work.
            if (BackStationSchedule.IsDefaultSchedule)
            {
                return true;
            }

            // While the robot is at, or moving to, the skipped schedule's station, it is sent to
            // the standby station of the target's machine and false is returned.
            if (CurrentIsExecStation(BackStationSchedule) || NextIsExecStation(BackStationSchedule))
            {
                // バック局処理待ち
                var linkMcConfig = linkInfoConfig.McConfigs.ValueOrDefault(CurrentScheduleStatus.TargetSchedule.TargetMcId);
                Nc.MoveToStation(linkMcConfig.StandbyStationNo);
                CurrentScheduleStatus.TargetActionType = StationActionType.Wait;
                return false;
            }

            // バック局処理終了
            BackStationSchedule = new TransferRobotScheduleInfo();
            // Once the robot is away, the back-station record and the target are cleared;
            // TargetScheduleReset may also hand over to the next machine.
            TargetScheduleReset();
            return true;
        }

        /// <summary>
        /// 完了タスク・ステーションのリトライメソッド
        /// </summary>
        /// <param name="doRetry">リトライ設定</param>
        public void SetRetry(bool doRetry)
        {
            if (doRetry)
            {
                // The failed schedule becomes the target on a later CalcSchedule call, which reads
                // a pending retry before any other selection.
                RetrySchedule = StyleErrorSchedule;
            }
            else
            {
                // Declining the retry records the failed schedule as executed, so it is not
                // started again until ValidateTimeoutList clears it.
                StyleNoExecScheduleList.Add(StyleErrorSchedule);
            }
        }

        private void AddLog(string msg)
        {
            // Tags each message with this type's name.
            Program.AddLog(this.Method().TypeName, msg);
        }

        public void ResetOrder()
        {
        }
    }
}
