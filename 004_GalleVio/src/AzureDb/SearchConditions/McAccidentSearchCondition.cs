namespace GalleVio.AzureDb.SearchConditions
{
    public class McAccidentSearchCondition
    {
    }
}
