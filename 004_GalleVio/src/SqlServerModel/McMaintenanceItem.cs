namespace GalleVio.SqlServerModel
{
    public class McMaintenanceItem
    {
    }
}
