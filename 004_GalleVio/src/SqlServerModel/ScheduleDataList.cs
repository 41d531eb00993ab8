namespace GalleVio.SqlServerModel
{
    public class ScheduleDataList
    {
    }
}
