namespace GalleVio.SqlServerModel
{
    public class PartsNoFormat
    {
    }
}
