namespace GalleVio.AzureDb.SearchConditions
{
    public class AiAlarmSearchCondition
    {
    }
}
