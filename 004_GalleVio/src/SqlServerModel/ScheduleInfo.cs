namespace GalleVio.SqlServerModel
{
    public class ScheduleInfo
    {
    }
}
