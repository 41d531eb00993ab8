namespace GalleVio.AzureDb.SearchConditions
{
    public class ProcessStopSearchCondition
    {
    }
}
