namespace GalleVio.SqlServerModel
{
    public class ToolManufacture
    {
    }
}
