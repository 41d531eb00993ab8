namespace GalleVio.AzureDb.SearchConditions
{
    public class MeasStartEndSearchCondition
    {
    }
}
