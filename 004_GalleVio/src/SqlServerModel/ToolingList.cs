namespace GalleVio.SqlServerModel
{
    public class ToolingList
    {
    }
}
