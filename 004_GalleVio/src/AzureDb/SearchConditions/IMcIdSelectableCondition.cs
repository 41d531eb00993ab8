namespace GalleVio.AzureDb.SearchConditions
{
    public interface IMcIdSelectableCondition
    {
    }
}
