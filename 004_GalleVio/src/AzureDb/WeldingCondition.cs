namespace GalleVio.AzureDb
{
    public class WeldingCondition
    {
    }
}
