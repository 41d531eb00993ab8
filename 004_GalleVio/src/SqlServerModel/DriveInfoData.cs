namespace GalleVio.SqlServerModel
{
    public class DriveInfoData
    {
    }
}
