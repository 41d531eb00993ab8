namespace GalleVio.SqlServerModel
{
    public class ToolLife
    {
    }
}
