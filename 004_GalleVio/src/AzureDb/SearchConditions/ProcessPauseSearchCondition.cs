namespace GalleVio.AzureDb.SearchConditions
{
    public class ProcessPauseSearchCondition
    {
    }
}
