namespace GalleVio.AzureDb.SearchConditions
{
    public class LatestCuttingConditionSearchCondition : CuttingConditionSearchCondition
    {
    }
}
