using System;
using System.Collections.Generic;

namespace GalleVio.TransferRobots
{
    public class TransferRobotScheduleInfo
    {
        public static string InvalidNo { get; set; }
        public string TargetMcId { get; set; }
        public string OperationType { get; set; }
        public string StyleNo { get; set; }
        public string StationNo { get; set; }
        public string TaskNo { get; set; }
        public bool IsTypeProcessEnd { get; set; }
        public string BlockNo { get; set; }
        public string StopPrgNo { get; set; }
        public string PauseComment { get; set; }
        public DateTime CutBeginDate { get; set; }
        public string MainProgramName { get; set; }
        public int PartsNum { get; set; }
        public string ProcessName { get; set; }
        public string TimeToAction { get; set; }
        public DateTime NextStopIsEnd { get; set; }
        public bool IsScheduleStop { get; set; }
        public string PauseModelInfo { get; set; }
        public bool IsPauseOrStop { get; set; }
        public bool HasOperationTypeOnly { get; set; }
        public bool IsDefaultSchedule { get; set; }
    }
}
