namespace GalleVio.ServiceArgses
{
    public class GetImageAiAlarmResultResult
    {
    }
}
