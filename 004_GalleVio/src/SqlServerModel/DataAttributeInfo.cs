namespace GalleVio.SqlServerModel
{
    public class DataAttributeInfo
    {
    }
}
