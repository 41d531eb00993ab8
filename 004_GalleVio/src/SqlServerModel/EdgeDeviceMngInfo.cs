namespace GalleVio.SqlServerModel
{
    public class EdgeDeviceMngInfo
    {
    }
}
