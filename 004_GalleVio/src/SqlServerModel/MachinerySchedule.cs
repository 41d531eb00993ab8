namespace GalleVio.SqlServerModel
{
    public class MachinerySchedule
    {
    }
}
