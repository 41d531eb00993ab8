namespace GalleVio.AzureDb
{
    public class ProcessEnd
    {
    }
}
