namespace GalleVio.ServiceArgses
{
    public class GetWorkIdScheduleResult
    {
    }
}
