namespace GalleVio.ServiceArgses
{
    public class LoadViewsArgs
    {
    }
}
