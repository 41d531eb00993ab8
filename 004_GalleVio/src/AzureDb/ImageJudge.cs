namespace GalleVio.AzureDb
{
    public class ImageJudge
    {
    }
}
