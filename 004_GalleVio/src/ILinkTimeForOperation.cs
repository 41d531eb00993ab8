namespace GalleVio
{
    public interface ILinkTimeForOperation
    {
    }
}
