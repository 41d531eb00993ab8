namespace GalleVio
{
    public class QualityDataKey
    {
    }
}
