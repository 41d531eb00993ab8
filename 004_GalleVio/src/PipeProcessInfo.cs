namespace GalleVio
{
    public class PipeProcessInfo
    {
    }
}
