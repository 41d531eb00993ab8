namespace GalleVio.AzureDb
{
    public class LoggerTool
    {
    }
}
