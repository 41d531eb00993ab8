/*
 * Holds the state of transfer-robot linkage: the schedule being run with its target and current
 * station action, a stopwatch and overrun minutes for waiting, the last machine linked and the
 * link settings, plus a robot config whose members are all zero, empty or false.
 */
using System;
using System.Diagnostics;
using GalleVio.SqlServerModel;
using GalleVio.TransferRobots;

namespace Ralvero.VALVARIO.KMLL.TransferRobots
{
    /// <summary>
    /// 現在実行中のスケジュールの状態
    /// </summary>
    public class CurrentScheduleActionInfo
    {
        public string LinkInfoId { get; set; } = "";
        public DateTimeOffset ScheduleDate { get; set; }
        public TransferRobotScheduleInfo TargetSchedule { get; set; } = new TransferRobotScheduleInfo();
        public StationActionType TargetActionType { get; set; }
        public StationActionType CurrentActionType { get; set; }

        /// <summary>
        /// 待機時間
        /// </summary>
        public Stopwatch WaitSw { get; } = new Stopwatch();

        /// <summary>
        /// 待機の超過時間 (minutes past the machine's stop time)
        /// </summary>
        public double StopOverTime { get; set; }

        /// <summary>
        /// Stopwatch.Reset also stops the watch, so waiting is timed again only after a new Start;
        /// the overrun is cleared together so both begin the next wait at zero.
        /// </summary>
        public void WaitInfoReset()
        {
            WaitSw.Reset();
            StopOverTime = 0;
        }
    }

    /// <summary>
    /// 最後に連携した機械
    /// </summary>
    public class LastLinkageInfo
    {
        public string LastMcId { get; set; } = "";
    }

    /// <summary>
    /// 搬送ロボット連携
    /// </summary>
    public class LinkageSeq
    {
        public TransferLinkInfoConfig LinkInfoConfig { get; set; } = new TransferLinkInfoConfig();
    }

    /// <summary>
    /// 搬送ロボット/アームのアラーム
    /// </summary>
    public class LinkageAlarmInfo
    {
    }

    public class TransferRobotConfigNull : ITransferRobotConfig
    {
        public bool IsDebug => false;
        public string ConnectIp => "";
        public int ConnectPort => 0;
        public int ChargeStationNo => 0;
        public double CanOperationChargePercent => 0;
    }
}
