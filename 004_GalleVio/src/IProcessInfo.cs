namespace GalleVio
{
    public interface IProcessInfo
    {
    }
}
