namespace GalleVio
{
    public class WorkerLinkTimeInfo
    {
    }
}
