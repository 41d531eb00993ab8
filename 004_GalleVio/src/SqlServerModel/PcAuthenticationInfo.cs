namespace GalleVio.SqlServerModel
{
    public class PcAuthenticationInfo
    {
    }
}
