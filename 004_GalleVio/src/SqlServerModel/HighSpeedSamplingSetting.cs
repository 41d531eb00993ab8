namespace GalleVio.SqlServerModel
{
    public class HighSpeedSamplingSetting
    {
    }
}
