namespace GalleVio.SqlServerModel
{
    public class BbsPost
    {
    }
}
