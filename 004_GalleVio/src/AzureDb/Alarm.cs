namespace GalleVio.AzureDb
{
    public class Alarm
    {
    }
}
