namespace GalleVio.AzureDb
{
    public class AnonymousCuttingCondition
    {
    }
}
