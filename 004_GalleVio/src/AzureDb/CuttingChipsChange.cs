namespace GalleVio.AzureDb
{
    public class CuttingChipsChange
    {
    }
}
