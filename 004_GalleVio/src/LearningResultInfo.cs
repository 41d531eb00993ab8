namespace GalleVio
{
    public class LearningResultInfo
    {
    }
}
