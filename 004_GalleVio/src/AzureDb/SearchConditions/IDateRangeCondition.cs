namespace GalleVio.AzureDb.SearchConditions
{
    public interface IDateRangeCondition
    {
    }
}
