namespace GalleVio.SqlServerModel
{
    public class WelderAbnormalPreDetConfig
    {
    }
}
