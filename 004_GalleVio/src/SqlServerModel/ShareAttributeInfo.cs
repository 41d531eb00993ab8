namespace GalleVio.SqlServerModel
{
    public class ShareAttributeInfo
    {
    }
}
