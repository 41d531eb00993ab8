namespace GalleVio.AzureDb
{
    public class AiAlarm
    {
    }
}
