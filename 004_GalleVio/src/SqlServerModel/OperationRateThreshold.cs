namespace GalleVio.SqlServerModel
{
    public class OperationRateThreshold
    {
    }
}
