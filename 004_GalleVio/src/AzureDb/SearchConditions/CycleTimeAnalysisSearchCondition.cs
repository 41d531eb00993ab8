namespace GalleVio.AzureDb.SearchConditions
{
    public class CycleTimeAnalysisSearchCondition
    {
    }
}
