namespace GalleVio.AzureDb
{
    public class MeasStartEnd
    {
    }
}
