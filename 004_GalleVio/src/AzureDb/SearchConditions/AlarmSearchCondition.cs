namespace GalleVio.AzureDb.SearchConditions
{
    public class AlarmSearchCondition
    {
    }
}
