namespace GalleVio.AzureDb
{
    public class ProcessPause
    {
    }
}
