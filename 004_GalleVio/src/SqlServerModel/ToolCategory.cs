namespace GalleVio.SqlServerModel
{
    public class ToolCategory
    {
    }
}
