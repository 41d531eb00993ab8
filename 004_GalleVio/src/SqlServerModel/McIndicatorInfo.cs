namespace GalleVio.SqlServerModel
{
    public class McIndicatorInfo
    {
    }
}
