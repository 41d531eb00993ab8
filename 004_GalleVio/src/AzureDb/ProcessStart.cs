namespace GalleVio.AzureDb
{
    public class ProcessStart
    {
    }
}
