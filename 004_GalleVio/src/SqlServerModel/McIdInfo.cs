namespace GalleVio.SqlServerModel
{
    public class McIdInfo
    {
    }
}
