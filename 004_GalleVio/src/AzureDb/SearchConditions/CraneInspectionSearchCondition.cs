namespace GalleVio.AzureDb.SearchConditions
{
    public class CraneInspectionSearchCondition
    {
    }
}
