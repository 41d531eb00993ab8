namespace GalleVio.TransferRobots
{
    /// <summary>The stop of the machine's process model a transfer-robot schedule serves (its program, block and pause comment) and the robot's numbers for it.</summary>
    public class TransferRobotPauseModelInfo
    {
        public string Id { get; set; } = "";
        public string PrgNo { get; set; } = "";
        public int BlockNo { get; set; }
        public int ExecOrder { get; set; }
        public string PauseComment { get; set; } = "";
        public int StyleNo { get; set; } = TransferRobotScheduleInfo.InvalidNo;
        public int StationNo { get; set; } = TransferRobotScheduleInfo.InvalidNo;
        public int TaskNo { get; set; } = TransferRobotScheduleInfo.InvalidNo;
    }
}
