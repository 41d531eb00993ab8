namespace GalleVio.AzureDb
{
    public class ProcessStop
    {
    }
}
