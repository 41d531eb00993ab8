namespace GalleVio.AzureDb
{
    public class McIndicatorData
    {
    }
}
