namespace GalleVio.SqlServerModel
{
    public class ProductionScheduleCsvInfo
    {
    }
}
