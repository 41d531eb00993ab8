namespace GalleVio.SqlServerModel
{
    public class ServerInfo
    {
    }
}
