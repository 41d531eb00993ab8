namespace GalleVio.AzureDb.SearchConditions
{
    public interface ICuttingConditionSearchCondition
    {
    }
}
