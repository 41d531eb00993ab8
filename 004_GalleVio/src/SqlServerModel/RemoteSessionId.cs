namespace GalleVio.SqlServerModel
{
    public class RemoteSessionId
    {
    }
}
