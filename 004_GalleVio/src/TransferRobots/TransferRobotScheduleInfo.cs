namespace GalleVio.TransferRobots
{
    public class TransferRobotScheduleInfo
    {
    }
}
