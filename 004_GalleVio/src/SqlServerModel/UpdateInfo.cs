namespace GalleVio.SqlServerModel
{
    public class UpdateInfo
    {
    }
}
