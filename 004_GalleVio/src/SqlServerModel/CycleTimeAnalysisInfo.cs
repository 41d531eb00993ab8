namespace GalleVio.SqlServerModel
{
    public class CycleTimeAnalysisInfo
    {
    }
}
