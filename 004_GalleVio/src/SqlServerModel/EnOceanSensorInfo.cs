namespace GalleVio.SqlServerModel
{
    public class EnOceanSensorInfo
    {
    }
}
