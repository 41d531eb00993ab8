namespace GalleVio.SqlServerModel
{
    public class FloorPlanInfo
    {
    }
}
