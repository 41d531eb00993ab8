namespace GalleVio.SqlServerModel
{
    public class McStateDetail
    {
    }
}
