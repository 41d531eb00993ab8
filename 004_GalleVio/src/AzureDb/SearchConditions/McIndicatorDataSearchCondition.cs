namespace GalleVio.AzureDb.SearchConditions
{
    public class McIndicatorDataSearchCondition : SearchConditionBase
    {
    }
}
