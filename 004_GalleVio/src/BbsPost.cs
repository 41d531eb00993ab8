namespace GalleVio
{
    public class BbsPost
    {
    }
}
