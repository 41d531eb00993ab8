namespace GalleVio.AzureDb.SearchConditions
{
    public class AggregateSearchCondition
    {
    }
}
