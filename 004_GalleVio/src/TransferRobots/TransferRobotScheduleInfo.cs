using System;
using Ralvero.VALVARIO.KMLib;

namespace GalleVio.TransferRobots
{
    /// <summary>What the transfer robot is to do at one machine: where to go (station), what to run (style or task) and why (the stop).</summary>
    public class TransferRobotScheduleInfo : PropertiesConfigBase
    {
        /// <summary>A station, style or task number that is not set.</summary>
        public const int InvalidNo = -1;

        public string TargetMcId { get; set; } = "";
        /// <summary>What the machine is expected to be doing when the robot acts.</summary>
        public Ralvero.VALVARIO.KMLib.OperationType OperationType { get; set; }
        public int StyleNo { get; set; } = InvalidNo;
        public int StationNo { get; set; } = InvalidNo;
        public int TaskNo { get; set; } = InvalidNo;
        public bool IsTypeProcessEnd { get; set; }
        public int BlockNo { get; set; }
        public string StopPrgNo { get; set; } = "";
        public string PauseComment { get; set; } = "";
        public DateTime CutBeginDate { get; set; }
        public DateTime PauseDate { get; set; }
        public string MainProgramName { get; set; } = "";
        public string PartsNum { get; set; } = "";
        public string ProcessName { get; set; } = "";
        /// <summary>Minutes until the robot has to act.</summary>
        public double TimeToAction { get; set; }
        public bool NextStopIsEnd { get; set; }
        public bool IsScheduleStop { get; set; }
        public bool IsPauseOrStop { get; set; }
        public bool HasOperationTypeOnly { get; set; }
        /// <summary>The empty schedule (no machine): what the robot has when no machine asks for it.</summary>
        public bool IsDefaultSchedule => string.IsNullOrEmpty(TargetMcId);
        public TransferRobotPauseModelInfo PauseModelInfo { get; } = new TransferRobotPauseModelInfo();

        /// <summary>The machine paused (or stopped) when the state's stop began.</summary>
        public void SetPauseDate(SqlServerModel.McStateDetail state) => PauseDate = state.StartDate;

        /// <summary>Served at the machine's process end, so the robot passes on to the next machine.</summary>
        public bool IsNextMcState() => IsTypeProcessEnd || NextStopIsEnd;

        public bool EqualsStopPrg(TransferRobotScheduleInfo other) => other != null && StopPrgNo == other.StopPrgNo && BlockNo == other.BlockNo;

        public bool IsValidStyle() => StyleNo != InvalidNo;
        public bool IsValidStationAndStyle() => StationNo != InvalidNo && IsValidStyle();
        public bool IsValidStationAndTaskNo() => StationNo != InvalidNo && TaskNo != InvalidNo;

        /// <summary>Same machine, same stop and the same station, style and task.</summary>
        public bool EqualsScheduleInfo(TransferRobotScheduleInfo other) =>
            other != null && TargetMcId == other.TargetMcId && CutBeginDate == other.CutBeginDate
            && StationNo == other.StationNo && StyleNo == other.StyleNo && TaskNo == other.TaskNo;

        public string GetStopLog() =>
            $"Station={StationNo} Style={StyleNo} Task={TaskNo} Prg={StopPrgNo} Block={BlockNo} Pause={PauseDate:yyyy/MM/dd HH:mm:ss} ProcessEnd={IsTypeProcessEnd}";
    }
}
