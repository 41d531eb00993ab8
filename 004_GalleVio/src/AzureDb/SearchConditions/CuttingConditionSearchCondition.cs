namespace GalleVio.AzureDb.SearchConditions
{
    public class CuttingConditionSearchCondition
    {
    }
}
