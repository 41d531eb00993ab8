namespace GalleVio.AzureDb.SearchConditions
{
    public class ImageJudgeSearchCondition
    {
    }
}
