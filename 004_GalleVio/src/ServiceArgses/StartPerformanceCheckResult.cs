namespace GalleVio.ServiceArgses
{
    public class StartPerformanceCheckResult
    {
    }
}
