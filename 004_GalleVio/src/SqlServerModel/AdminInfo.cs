namespace GalleVio.SqlServerModel
{
    public class AdminInfo
    {
    }
}
