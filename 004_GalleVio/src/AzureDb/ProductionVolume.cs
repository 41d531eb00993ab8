namespace GalleVio.AzureDb
{
    public class ProductionVolume
    {
    }
}
