namespace GalleVio.SqlServerModel
{
    /// <summary>How the transfer robot serves one machine of a link: where it waits and what it runs when the machine stops.</summary>
    public class TransferLinkMcConfig : PropertiesConfigBase
    {
        public bool IsEnable { get; set; } = true;
        public int StandbyStationNo { get; set; } = TransferRobots.TransferRobotScheduleInfo.InvalidNo;
        public bool ProcessStopLinkEnabled { get; set; }
        public int ProcessStopStationNo { get; set; } = TransferRobots.TransferRobotScheduleInfo.InvalidNo;
        public int ProcessStopExecStyleNo { get; set; } = TransferRobots.TransferRobotScheduleInfo.InvalidNo;
        public int ProcessStopExecTaskNo { get; set; } = TransferRobots.TransferRobotScheduleInfo.InvalidNo;
    }
}
