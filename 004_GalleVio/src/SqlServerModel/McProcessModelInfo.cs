namespace GalleVio.SqlServerModel
{
    public class McProcessModelInfo
    {
    }
}
