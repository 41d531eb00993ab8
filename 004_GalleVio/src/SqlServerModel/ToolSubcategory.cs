namespace GalleVio.SqlServerModel
{
    public class ToolSubcategory
    {
    }
}
