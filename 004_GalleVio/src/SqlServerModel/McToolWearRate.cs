namespace GalleVio.SqlServerModel
{
    public class McToolWearRate
    {
    }
}
