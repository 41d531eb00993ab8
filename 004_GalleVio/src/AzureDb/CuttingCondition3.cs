namespace GalleVio.AzureDb
{
    public class CuttingCondition3
    {
    }
}
