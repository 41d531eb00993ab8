namespace GalleVio.AzureDb.SearchConditions
{
    public class AnonymousCuttingConditionSearchCondition : SearchConditionBase
    {
    }
}
