namespace GalleVio.SqlServerModel
{
    public class ToolSubstrate
    {
    }
}
