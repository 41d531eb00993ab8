namespace GalleVio.AzureDb.SearchConditions
{
    public class ProcessEndSearchCondition
    {
    }
}
